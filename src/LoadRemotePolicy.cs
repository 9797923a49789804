/*
 * Fetches a plain-text settings string from LinkServer at start, then a second one from
 * LinkServerForEnd about three seconds later. It passes the parts to this object's fields and to
 * the LoadXmlImage and LoadAdsInApp components on the object named LoadAdsApp. Each reply is a
 * list of fields split on '|', each field written as key=value, and the value used is the second
 * piece of the split on '='. The object survives scene loads, so later screens can read loadTime,
 * showTime, caseToUse and the two show flags.
 */
using UnityEngine;
using System.Collections;

public class LoadRemotePolicy : MonoBehaviour {

	public enum ParentsControl{Off=0,On=1}

	public string LinkServer ;
	public string LinkServerForEnd;
	string StringDataJson ;
	
	public ParentsControl BtPrivacyShow ;
	
	public enum PolicyControl{Off=0,On=1}
	public PolicyControl PolicyShow = PolicyControl.On;

	bool CountTime=false;


	// wait for load interstitial time
	public int loadTime=5;

	// wait for show interstitial time
	public int showTime=2;

	public int caseToUse=2;
	// Use this for initialization
	void Awake () {

		DontDestroyOnLoad (gameObject);

	}


	
	void Start () {

		RequestFromServer ();

		// The first call fires after three seconds, and CancelInvoke inside it stops the repeat,
		// so the end request runs once.
		InvokeRepeating ("delayEndDownload", 3, 3);

	}

	void delayEndDownload(){
	CancelInvoke ();
		RequestFromServer2 ();
		Debug.Log ("DOWNLOAD END");
	}

	public void RequestFromServer2()
	{
		WWW www = new WWW(LinkServerForEnd);
		StartCoroutine(WaitForRequestData2(www));
	}
	
	IEnumerator WaitForRequestData2(WWW www)
	{
		yield return www;
		
		if (www.error == null) {
			StringDataJson = www.text;
			ParseDataServerEnd (StringDataJson);
		}
	}
	
	void ParseDataServerEnd(string data){
		// Expects at least four fields: 0 and 1 go to LoadAdsInApp, and 3 then 2 go to
		// LoadXmlImage.
		string[] fields = data.Split ('|');
		
		string[] imagePair2 = fields [2].Split ('=');

		string[] imagePair1 = fields [3].Split ('=');
		GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().ParseDataServerEnd( imagePair1[1], imagePair2[1]);

		string[] adsPair1 = fields [0].Split ('=');
		string[] adsPair2 = fields [1].Split ('=');
		GameObject.Find("LoadAdsApp").GetComponent<LoadAdsInApp>().ParseDataServerEnd( adsPair1[1], adsPair2[1]);
	}
	
	
	public void RequestFromServer()
	{
		WWW www = new WWW(LinkServer) ;
		StartCoroutine(WaitForRequestData(www));
	}
	
	IEnumerator WaitForRequestData(WWW www)
	{
		yield return www;
		
		if (www.error == null) {
			StringDataJson = www.text;
			ParseDataServer (StringDataJson);
		}
	}
	
	void ParseDataServer(string data){
		
		// Needs at least nine fields: 0 privacy, 1 policy, 2 case, 3 load time, 4 show time, 5 and
		// 6 ads, and 8 then 7 images; the three numbers go through int.Parse.
		string[] fields = data.Split ('|');
		
		string[] privacyPair = fields [0].Split ('=');
		
		
		string[] policyPair = fields[1].Split('=');
		
		
		string[] loadPair = fields [3].Split ('=');
		
		string[] showPair =fields[4].Split('=');
		
		string[] casePair = fields [2].Split ('=');
		
		caseToUse = int.Parse (casePair [1]);
		
		loadTime = int.Parse (loadPair [1]);
		
		showTime = int.Parse (showPair [1]);


		string[] imagePair2 = fields [7].Split ('=');
		string[] imagePair1 = fields [8].Split ('=');
		

		GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().ParseDataServer( imagePair1[1], imagePair2[1]);


		string[] adsPair1 = fields [5].Split ('=');
		string[] adsPair2 = fields [6].Split ('=');
		
		GameObject.Find("LoadAdsApp").GetComponent<LoadAdsInApp>().ParseDataServer( adsPair1[1], adsPair2[1]);
		
		// Only the exact lowercase "on" turns a flag On; any other value turns it Off.
		if (privacyPair [1].Equals ("on")) {
			BtPrivacyShow = ParentsControl.On;
		} else {
			BtPrivacyShow = ParentsControl.Off;
		}


		if (policyPair [1].Equals ("on")) {

			PolicyShow = PolicyControl.On;


		} else {

			PolicyShow = PolicyControl.Off;


		}
		
	}



	// Update is called once per frame
	void Update () {

		


	}
}

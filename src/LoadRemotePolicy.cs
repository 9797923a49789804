using UnityEngine;
using System.Collections;

/// <summary>
/// Survives scene loads and fetches '|'-separated key=value settings from LinkServer, then a second
/// set from LinkServerForEnd.
/// </summary>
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

		// Runs once after 3 seconds, because delayEndDownload cancels the repeat on its first
		// call.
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
		
		// On a failed request every setting keeps its Inspector or default value.
		if (www.error == null) {
			StringDataJson = www.text.ToString();
			ParseDataServerEnd (StringDataJson);
		}
	}
	
	void ParseDataServerEnd(string data){
		// Fields are read by position, not by key: 0 and 1 go to LoadAdsInApp, 2 and 3 go to
		// LoadXmlImage.
		string[] ss2 = data.Split ('|');
		
		string[] ss3 = ss2 [2].Split ('=');

		string[] ss5 = ss2 [3].Split ('=');
		GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().ParseDataServerEnd( ss5[1], ss3[1]);

		string[] ss12 = ss2 [0].Split ('=');
		string[] ss13 = ss2 [1].Split ('=');
		GameObject.Find("LoadAdsApp").GetComponent<LoadAdsInApp>().ParseDataServerEnd( ss12[1], ss13[1]);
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
			StringDataJson = www.text.ToString();
			ParseDataServer (StringDataJson);
		}
	}
	
	void ParseDataServer(string data){
		
		// Needs at least 9 fields, each with '='; fewer fields, or a field without '=', throw and
		// stop the parse.
		string[] ss = data.Split ('|');
		
		string[] ss6 = ss [0].Split ('=');
		
		
		string[] ss7 = ss[1].Split('=');
		
		
		string en = "on";
		
		string[] sstest4 = ss [3].Split ('=');
		
		string[] ss10 =ss[4].Split('=');
		
		string[] ssSubscribe = ss [2].Split ('=');
		
		// int.Parse throws on text that is not a number, leaving the rest unset.
		caseToUse = int.Parse (ssSubscribe [1]);
		
		loadTime = int.Parse (sstest4 [1]);
		
		showTime = int.Parse (ss10 [1]);


		string[] ss11 = ss [7].Split ('=');
		string[] ss12 = ss [8].Split ('=');
		

		GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().ParseDataServer( ss12[1], ss11[1]);


		string[] ss13 = ss [5].Split ('=');
		string[] ss14 = ss [6].Split ('=');
		
		GameObject.Find("LoadAdsApp").GetComponent<LoadAdsInApp>().ParseDataServer( ss13[1], ss14[1]);
		
		// Only the exact lower-case "on" turns a flag on; any other value turns it off.
		if (ss6 [1].Equals (en)) {
			BtPrivacyShow = ParentsControl.On;
		} else {
			BtPrivacyShow = ParentsControl.Off;
		}


		if (ss7 [1].Equals (en)) {

			PolicyShow = PolicyControl.On;


		} else {

			PolicyShow = PolicyControl.Off;


		}
		
	}



	// Update is called once per frame
	void Update () {

		


	}
}

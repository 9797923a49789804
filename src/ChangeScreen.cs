/*
 * On click, this normally stores screenName in Loading.name and opens the AdmobLoading scene. With
 * isEnd set, the first click instead clears isEnd. When a connected TestConnect is found, it hides
 * the banner and shows menu1 and menu2, and showEndOnce keeps that from repeating.
 */
using UnityEngine;

public class ChangeScreen : MonoBehaviour
{
	public string screenName;
	public static  int dem;
	public bool isEnd;
	public GameObject menu1;
	public GameObject menu2;
	
	TestConnect Connect;
	
	bool showEndOnce=true;

	void Awake()
	{
	}
	// Use this for initialization
	void Start ()
	{
	}
	void Update ()
	{
	
					
	}
	void OnMouseDown ()
	{
					// Because isEnd is cleared here, a later click takes the scene-change branch.
					if (isEnd) {
							isEnd = false;
							Debug.Log ("aaa");
							if (showEndOnce) {
				
				
									showEndOnce = false;
									// Without an object named "LoadAdsApp" that has a TestConnect
									// component, the game counts as not connected.
									if (GameObject.Find ("LoadAdsApp") != null) {
											Connect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect> ();
									}
					
									if (Connect != null && Connect.Connected) {
						
											MyAdsManager.HideBanner ();
											GameObject.Find ("Main Camera").GetComponent<FullScreen> ().EnableBanner = false;
											menu1.SetActive (true);
											menu2.SetActive (true);
									}
							}
					} else {	
							Loading.name = screenName;
							Application.LoadLevel ("AdmobLoading");
					}
					
		
	}
	
}

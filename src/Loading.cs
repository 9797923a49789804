/*
 * Runs the loading screen between scenes. It reads timing and mode from the LoadRemotePolicy on
 * LoadAdsApp when that object is present. Then, by caseToUse, it combines a possible interstitial
 * with a progress animation before loading the scene held in the static name. Case 1 may show the
 * ad first, case 2 counts seconds and may show the ad at showTime, and case 3 tries the ad and
 * loads at once; any other value loads nothing.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class Loading : MonoBehaviour {

	// name scene next to load
	public static String name;


	GameObject canvasPause;

	int loadTime = 5;
	int showTime = 2;
	int caseToUse = 2;

	int timeSpend = -1;
	// Use this for initialization
	void Start () {

		MyAdsManager.HideBanner();

		// Without LoadAdsApp the screen keeps its own timings.
		if (GameObject.Find ("LoadAdsApp") != null) {
			loadTime = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy> ().loadTime;
			showTime = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy> ().showTime;
			caseToUse = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy> ().caseToUse;
		}

		GameObject.Find("ImageLoad").GetComponent<Animator> ().enabled = false;
		switch (caseToUse) {
		case 1:
		          timeSpend = 0;
				docase1 ();
				break;
		case 2:

                        // Starting at -1 lets the direct doLoadingCount call in docase2 bring it
                        // to 0 before the one-second ticks begin.
                        timeSpend = -1;
				docase2 ();
				break;
		case 3:

                        timeSpend = -1;
				docase3 ();
				break;
		default:
			break;

		}

	}

	void loadingCase(){
	
		timeSpend++;
		Debug.Log ("timer " + timeSpend);
		if (timeSpend >= loadTime) {
			
			
			CancelInvoke ();
			Next ();
		}
	}

	public void startCaseone(){
	
		canvasPause.SetActive (true);

		// loadTime 5 gives an animator speed of 0.4, and loadTime 1 gives 2.
		float animationShow=2.0f/loadTime;
		
		
		Debug.Log ("animationShow "+animationShow);

		GameObject.Find("ImageLoad").GetComponent<Animator> ().speed = animationShow;

		GameObject.Find("ImageLoad").GetComponent<Animator> ().enabled = true;


		
		InvokeRepeating ("loadingCase", 1, 1);
		
	}

	void docase1(){
		canvasPause = GameObject.Find ("Canvas");

		canvasPause.SetActive (false);

		if (MyAdsManager.GetNumAdsShow () < 4) {
			Debug.Log ("MyAdsManager.interstitial.IsLoaded()  " + MyAdsManager.interstitial.IsLoaded ());
			if (MyAdsManager.interstitial.IsLoaded ()) {
				// With an ad loaded, startCaseone waits half a second behind the interstitial;
				// otherwise it starts at once. Counting starts from 0, so with loadTime 5 the
				// scene loads on the fifth one-second tick.
				Invoke ("startCaseone", 0.5f);
				MyAdsManager.ShowInterStitial ();

			} else {

				startCaseone ();

			}

		} else {

			startCaseone ();


		}

	}

	void docase2(){
	
		float animationShow=2.0f/loadTime;



		GameObject.Find("ImageLoad").GetComponent<Animator> ().speed = animationShow;

		GameObject.Find("ImageLoad").GetComponent<Animator> ().enabled = true;

		doLoadingCount ();

		if (loadTime == 0) {

			if (MyAdsManager.GetNumAdsShow () < 4) {
				if (MyAdsManager.interstitial.IsLoaded ()) {
					CancelInvoke ();
					MyAdsManager.ShowInterStitial ();

				} else {

					Next ();
				}
			} else {

				Next ();
			}
		} else {
			InvokeRepeating ("doLoadingCount", 1, 1);
		}
		
	}

	void docase3(){
	
		GameObject.Find("Canvas").SetActive (false);

		if (MyAdsManager.GetNumAdsShow () < 4) {
			if (MyAdsManager.interstitial.IsLoaded ()) {
				MyAdsManager.ShowInterStitial ();
			} else {
			}
		} else {
		}

		Next ();
	}

	void ShowInterStitial(){
		

		if (MyAdsManager.GetNumAdsShow () < 4 && MyAdsManager.interstitial.IsLoaded ()) {
			// The level load is requested before the ad is shown, in the same call.
			this.CancelInvoke();
			
			Next();
			MyAdsManager.ShowInterStitial ();
		}

	}
	// Update is called once per frame
	void Update () {

	}

	void doLoadingCount(){

		timeSpend ++;
		if (timeSpend >= loadTime) {
		
				Debug.Log("Done Loading");
				CancelInvoke();
				Next();
		}

		// With loadTime 5 and showTime 2, the ticks give 0 at once, then 1 and 2; at 2 an
		// eligible, loaded ad stops the counting and loads the scene, otherwise counting goes on
		// to 5 and Next runs.
		if (timeSpend >= showTime) {
			ShowInterStitial();
		
		}
	
	}
	public void Next () {
		
		Application.LoadLevel (name);
	}

	void OnDestroy(){

	}






}

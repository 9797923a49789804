/*
 * Holds the ad objects in static fields shared by every instance and by static callers such as
 * Loading. The first Awake builds a top banner and an interstitial and requests both; later
 * instances find the banner already built and skip this. Closing an interstitial replaces it with
 * a fresh one that is loaded at once, so IsLoaded checks refer to the newest ad. ShowBanner,
 * HideBanner and ShowInterStitial do nothing in the editor.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class MyAdsManager : MonoBehaviour {
	private static string BANNERID = "YOUR_BANNER_AD_UNIT_ID";
	private static string INTERSTITITALID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	
	public static string myURL = "market://search?q=pub:Example+Studio";

	private static  BannerView bannerView;
	private static AdRequest request;
	public static InterstitialAd interstitial;
	
	/// <summary>
	/// Counts the interstitials shown; every caller treats 4 or more as the limit.
	/// </summary>
	static int numAdsShow;
	public static bool firstPlay;
	
	static bool created = false;

	public static int GetNumAdsShow(){
		return numAdsShow;
	}
	
	public static void ShowMoreGame(){
		Application.OpenURL(myURL);
	}

	void Awake () {

		if (bannerView != null) {
			return;
		}

		bannerView = new BannerView( BANNERID, AdSize.SmartBanner, AdPosition.Top);
		request = new AdRequest.Builder ().Build ();
		bannerView.LoadAd (request);

		interstitial = new InterstitialAd (INTERSTITITALID);
		interstitial.OnAdClosed += HandleInterstitialClosed;
		AdRequest interstitialRequest = new AdRequest.Builder().Build();
		interstitial.LoadAd(interstitialRequest);
	}
	
	// Use this for initialization
	void Start () {
		HideBanner ();
		
		
		
	}
	

	void NextScreen(){
		Application.LoadLevel ("Home");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public static void ShowBanner(){

		if (Application.isEditor) {
			return;
		}
		bannerView.Show ();
	}
	
	public static void HideBanner(){
		if (Application.isEditor) {
			return;
		}
		bannerView.Hide ();
	}
	
	public static   void ShowInterStitial(){
		if (Application.isEditor) {
			return;
		}
		// The count rises only when an ad is actually shown, so attempts while nothing is loaded
		// do not use up the limit.
		if (numAdsShow < 4) {
		
			
			if (interstitial.IsLoaded ()) {
				interstitial.Show ();
				numAdsShow++;

			}
			
		}

	}

	public void HandleInterstitialClosed (object sender, EventArgs args){
		interstitial = new InterstitialAd (INTERSTITITALID);
		interstitial.OnAdClosed += HandleInterstitialClosed;
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
		Debug.Log ("close called");
		}

	void OnDestroy(){
		if (Application.isEditor) {
			return;
		}
	}
}

/*
 * Drives the ad flow through GameManager, ShowFullBanner, MyAdsManager, Ads and MoreGame, and
 * reads the results back from Player's recorded levels and opened URLs and from the banner's shown
 * flag. Each test first steps frames so the scripts' start-up code runs, then acts and checks.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// J6: the banner, the interstitial under its limit, the full-screen step, the house ad and the store.
public class AdsTests : Play
{
	[Fact]
	public void BannerAndInterstitialFollowTheScreensCalls ()
	{
		GameManager gm = Game ();
		ShowFullBanner full = Add<ShowFullBanner> ("Full");
		full.gameObj = Sprite ("Cover");
		Frames (1);
		// A second MyAdsManager added later must not replace the interstitial the first one
		// created, so the same instance is expected afterwards.
		InterstitialAd interstitial = MyAdsManager.interstitial;
		Add<MyAdsManager> ("MoreAds");
		Frames (1);
		Assert.Same (interstitial, MyAdsManager.interstitial);
		Assert.False (BannerShown);
		gm.ShowBanner ();
		Assert.True (BannerShown);
		gm.HideBanner ();
		Assert.False (BannerShown);

		full.showFull ();
		Assert.True (MyAdsManager.interstitial.showing);
		Loading.name = "Home";
		full.nextScreen ();
		Frames (1);
		Assert.Equal ("Home", Player.levels [0]);
		// A destroyed object compares equal to null, so this checks that the full-screen step was
		// removed by the load.
		Assert.True (full == null);
	}

	[Fact]
	public void AtMostFourInterstitialsAreShownAndEachClosedOneIsReplaced ()
	{
		Game ();
		Frames (1);
		// Each round asks twice while an interstitial is already showing and then closes it, so
		// the count reaches four and a fifth request shows nothing.
		for (int i = 0; i < 4; i++) {
			MyAdsManager.ShowInterStitial ();
			MyAdsManager.ShowInterStitial ();
			MyAdsManager.interstitial.Close ();
		}
		Assert.Equal (4, MyAdsManager.GetNumAdsShow ());
		Assert.True (MyAdsManager.interstitial.IsLoaded ());
		MyAdsManager.ShowInterStitial ();
		Assert.False (MyAdsManager.interstitial.showing);
	}

	[Fact]
	public void TheHouseAdChangesOnEscapeAndOpensItsPicturesUrl ()
	{
		Ads ads = Sprite<Ads> ("HouseAd", -3, 0);
		ads.sprites = Sprites (6);
		ads.url = new [] { "u0", "u1", "u2", "u3", "u4", "u5" };
		Sprite<MoreGame> ("More", 3, 0);
		Frames (1);
		Sprite shown = ads.GetComponent<SpriteRenderer> ().sprite;
		Key ();
		Assert.NotEqual (shown, ads.GetComponent<SpriteRenderer> ().sprite);
		Tap (ads);
		// The opened URL must match the sprite shown at the moment of the tap: if sprite 2 is
		// showing, "u2" is opened.
		Assert.Equal ("u" + Array.IndexOf (ads.sprites, ads.GetComponent<SpriteRenderer> ().sprite), Player.urls [0]);
		Tap (GameObject.Find ("More").transform);
		Assert.StartsWith ("https://play.google.com/store", Player.urls [1]);
	}
}

/*
 * Wires each screen-changing script to a target, keeps them across loads, fires them in turn and
 * checks the scenes recorded in Player.levels and the name left in Loading.name. The end button
 * test varies whether LoadAdsApp exists and whether its connection check can read its file.
 */
using UnityEngine;
using Xunit;

// J5: every way of moving between screens loads its scene, with the target handed on to Loading.name.
public class ScreenChangeTests : Play
{
	[Fact]
	public void EachMoveLoadsItsScene ()
	{
		nextScene special = Add<nextScene> ("Special");
		special.isSpecialNext = true;
		special.nameLever = "Wash";
		nextScene plain = Add<nextScene> ("Plain");
		plain.nameLever = "Fold";
		plain.gameObj = Obj ("Old");
		Sprite<next> ("Next", 3, 0).screenName = "Dress";
		ChangeScreen change = Sprite<ChangeScreen> ("Change", -3, 0);
		change.screenName = "Sort";
		WaitingControl waiting = Add<WaitingControl> ("Waiting");
		waiting.time = 1;
		waiting.nameScene = "Line";
		PlayerPrefs.SetInt ("Level", 2);
		// Kept across loads so that later moves still run after earlier ones load a scene.
		foreach (Component kept in new Component[] { special, plain, change, waiting, GameObject.Find ("Next").transform })
			Object.DontDestroyOnLoad (kept);
		Frames (1);

		special.next ();
		Assert.Equal ("Wash", Loading.name);
		plain.next ();
		Tap (GameObject.Find ("Next").transform);
		Assert.Null (GameObject.Find ("Old"));
		Tap (change);
		Assert.Equal ("Sort", Loading.name);
		GameManager.loadScreen ("Zoom");
		Assert.Equal ("Zoom", Loading.name);
		// Special, Change and loadScreen load AdmobLoading or Loading with the target in
		// Loading.name, while plain and next load Fold and Dress directly.
		Assert.Equal (new [] { "AdmobLoading", "Fold", "Dress", "AdmobLoading", "Loading" }, Player.levels);
		Frames (60);
		// WaitingControl with time 1 must load Line within 60 frames and raise Level from 2 to 3.
		Assert.Equal ("Line", Player.levels [5]);
		Assert.Equal (3, PlayerPrefs.GetInt ("Level"));
	}

	[Theory]
	[InlineData ("LinkServer.txt", true)]
	[InlineData ("missing.txt", false)]
	[InlineData (null, false)]
	public void TheEndButtonShowsTheMenusOnceAndOnlyWhenConnected (string connectUrl, bool connected)
	{
		// null leaves out LoadAdsApp entirely; missing.txt keeps it while its connection check
		// fails.
		if (connectUrl != null)
			LoadAdsApp ("LinkServer.txt", connectUrl);
		Game ();
		FullScreen full = GameObject.Find ("Main Camera").AddComponent<FullScreen> ();
		ChangeScreen end = Sprite<ChangeScreen> ("End");
		end.isEnd = true;
		end.menu1 = Obj ("Menu1");
		end.menu2 = Obj ("Menu2");
		end.menu1.SetActive (false);
		end.menu2.SetActive (false);
		Frames (2);
		MyAdsManager.ShowBanner ();
		Tap (end);
		Assert.Equal (connected, end.menu1.activeSelf && end.menu2.activeSelf);
		Assert.Equal (!connected, full.EnableBanner && BannerShown);
		// The end button shows the menus or the banner but loads no scene.
		Assert.Empty (Player.levels);
	}
}

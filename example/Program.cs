// The start: the game's opening played on the stand-in engine. This does the host's part only:
// it builds each screen as its scene would, taps, and steps frames.
using System.IO;
using UnityEngine;

/// <summary>
/// Plays the opening from start to "Home": it reads settings from local files, accepts the terms
/// with a simulated tap, hands on to the loading screen, then waits for "Home" and prints the
/// settings, the interstitial count and the scenes loaded.
/// </summary>
static class Program
{
	static string Settings (string file)
	{
		return new System.Uri (Path.Combine (System.AppContext.BaseDirectory, "settings", file)).AbsoluteUri;
	}

	static void Main ()
	{
		// The opening screen.
		Player.Open ();
		GameObject camera = new GameObject ("Main Camera");
		camera.transform.position = new Vector3 (0, 0, -10);
		// Camera.main is needed later for the tap position, and DontDestroyOnLoad keeps the camera
		// when a scene load clears the other objects.
		Object.DontDestroyOnLoad (camera.AddComponent<Camera> ());
		GameObject app = new GameObject ("LoadAdsApp");
		LoadRemotePolicy policy = app.AddComponent<LoadRemotePolicy> ();
		policy.LinkServer = Settings ("LinkServer.txt");
		policy.LinkServerForEnd = Settings ("LinkServerForEnd.txt");
		// TestConnect polls the same settings address, so Connected follows whether that file can
		// be read.
		app.AddComponent<TestConnect> ().url = policy.LinkServer;
		LoadXmlImage image = app.AddComponent<LoadXmlImage> ();
		LoadAdsInApp ads = app.AddComponent<LoadAdsInApp> ();
		new GameObject ("Ads").AddComponent<MyAdsManager> ();
		new GameObject ("GameManager").AddComponent<GameManager> ();
		GameObject intro = new GameObject ("TermsIntro");
		new GameObject ("Main").AddComponent<CheckRun> ().intro = intro;
		GameObject ok = new GameObject ("Ok");
		ok.transform.parent = intro.transform;
		ok.AddComponent<BoxCollider2D> ();
		ok.AddComponent<TermsOfUse> ().ok = true;
		Player.Step (2);
		System.Console.WriteLine ("Settings: privacy button {0}, policy popup {1}, case {2}, load {3} s, show {4} s, ads in app {5} {6}, image {7} {8}",
			policy.BtPrivacyShow, policy.PolicyShow, policy.caseToUse, policy.loadTime, policy.showTime,
			ads.dataServer1, ads.dataServer2, image.dataServer1, image.dataServer2);

		// The player taps "ok".
		Player.MoveMouse (Camera.main.WorldToScreenPoint (ok.transform.position));
		// Press, release and the frames between them come on separate steps, so each input state
		// is seen on its own frame.
		Player.Press ();
		Player.Step ();
		Player.Release ();
		Player.Step ();
		System.Console.WriteLine ("Terms accepted: " + PlayerPrefs.GetInt ("CheckTermsOfUse"));

		// The next scene is handed on as a nextScene with isSpecialNext does it.
		nextScene toHome = new GameObject ("Next").AddComponent<nextScene> ();
		toHome.isSpecialNext = true;
		toHome.nameLever = "Home";
		toHome.next ();
		Player.Step ();

		// The "AdmobLoading" screen.
		Player.Open ();
		new GameObject ("ImageLoad").AddComponent<Animator> ();
		new GameObject ("Canvas");
		new GameObject ("AdmobLoading").AddComponent<Loading> ();
		// The frame cap ends the run even if "Home" is never loaded.
		while (!Player.levels.Contains ("Home") && Player.frame < 3600)
			Player.Step ();
		System.Console.WriteLine ("End settings: ads in app {0} {1}, image {2} {3}", ads.dataServerEnd1, ads.dataServerEnd2, image.dataServerEnd1, image.dataServerEnd2);
		System.Console.WriteLine ("Interstitials shown: " + MyAdsManager.GetNumAdsShow ());
		System.Console.WriteLine ("Scenes loaded: " + string.Join (", ", Player.levels));
	}
}

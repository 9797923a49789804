/*
 * Each test derives from Play: the constructor resets Player, clears MyAdsManager's static ad
 * fields and opens a scene with a main camera kept across loads, and Dispose checks Player's
 * errors. The helpers build objects at world positions, and input goes through that camera: Mouse
 * maps world points to screen points, while Tap, Drag and Key press, move and release over whole
 * frames.
 */
using System;
using System.IO;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test builds the objects its screen needs, as a scene would, and plays them on the stand-in
// engine with taps, drags and frames. No script may throw.
public abstract class Play : IDisposable
{
	protected Play ()
	{
		Player.Reset ();
		// The game starts afresh: no ads created or counted yet.
		typeof (MyAdsManager).GetField ("bannerView", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		typeof (MyAdsManager).GetField ("numAdsShow", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, 0);
		Player.Open ();
		// The camera survives scene loads, so Mouse still works after a test loads a level.
		UnityEngine.Object.DontDestroyOnLoad (Obj ("Main Camera", 0, 0, -10).AddComponent<Camera> ());
	}

	public void Dispose () { Assert.Empty (Player.errors); }

	/// <summary>
	/// Before any MyAdsManager has created the banner the field is null, and reading shown then
	/// throws.
	/// </summary>
	protected static bool BannerShown
	{
		get { return ((BannerView)typeof (MyAdsManager).GetField ("bannerView", BindingFlags.NonPublic | BindingFlags.Static).GetValue (null)).shown; }
	}

	protected static GameObject Obj (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject gameObject = new GameObject (name);
		gameObject.transform.position = new Vector3 (x, y, z);
		if (parent != null)
			gameObject.transform.parent = parent.transform;
		return gameObject;
	}

	protected static T Add<T> (string name, float x = 0, float y = 0) where T : Component, new ()
	{
		return Obj (name, x, y).AddComponent<T> ();
	}

	// A sprite with a box collider, which the mouse reaches.
	protected static GameObject Sprite (string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject gameObject = Obj (name, x, y, 0, parent);
		gameObject.AddComponent<SpriteRenderer> ().sprite = new Sprite ();
		gameObject.AddComponent<BoxCollider2D> ();
		return gameObject;
	}

	protected static T Sprite<T> (string name, float x = 0, float y = 0) where T : Component, new ()
	{
		return Sprite (name, x, y).AddComponent<T> ();
	}

	protected static Sprite[] Sprites (int count)
	{
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++)
			sprites [i] = new Sprite ();
		return sprites;
	}

	protected static ChangeSprite Shown (string name, int count, float x = 0, float y = 0)
	{
		ChangeSprite shown = Sprite<ChangeSprite> (name, x, y);
		shown.sprites = Sprites (count);
		return shown;
	}

	protected static Animator Animated (string name, float x = 0, float y = 0)
	{
		GameObject gameObject = Obj (name, x, y);
		gameObject.AddComponent<SpriteRenderer> ();
		return gameObject.AddComponent<Animator> ();
	}

	protected static void Frames (int count) { Player.Step (count); }

	protected static void Mouse (float x, float y) { Player.MoveMouse (Camera.main.WorldToScreenPoint (new Vector3 (x, y, 0))); }

	/// <summary>
	/// Press and release fall on separate frames, so scripts see the button down in one frame and
	/// up in the next.
	/// </summary>
	protected static void Tap (Component target)
	{
		Mouse (target.transform.position.x, target.transform.position.y);
		Player.Press ();
		Frames (1);
		Player.Release ();
		Frames (1);
	}

	// Press at (fromX, fromY), move in steps to (x, y), then release there.
	protected static void Drag (float fromX, float fromY, float x, float y)
	{
		Mouse (fromX, fromY);
		Player.Press ();
		// Five frames at 0, 1/4 up to 4/4 of the way: from (-4, 0) to (0, -3) the x values are -4,
		// -3, -2, -1 and 0; the frame after lets the piece follow the last point before release.
		for (int i = 0; i <= 4; i++) {
			Frames (1);
			Mouse (fromX + (x - fromX) * i / 4, fromY + (y - fromY) * i / 4);
		}
		Frames (1);
		Player.Release ();
		Frames (1);
	}

	protected static void Drag (Component piece, float x, float y)
	{
		Drag (piece.transform.position.x, piece.transform.position.y, x, y);
	}

	protected static void Key ()
	{
		Player.PressKey (KeyCode.Escape);
		Frames (1);
	}

	protected static string Settings (string file)
	{
		// A file URI, which WWW reads from disk, for a file in the settings folder beside the test
		// binaries.
		return new Uri (Path.Combine (AppContext.BaseDirectory, "settings", file)).AbsoluteUri;
	}

	// The persistent "LoadAdsApp" object as the first screen holds it.
	protected static LoadRemotePolicy LoadAdsApp (string linkServer = "LinkServer.txt", string connectUrl = "LinkServer.txt")
	{
		GameObject app = Obj ("LoadAdsApp");
		LoadRemotePolicy policy = app.AddComponent<LoadRemotePolicy> ();
		policy.LinkServer = Settings (linkServer);
		policy.LinkServerForEnd = Settings ("LinkServerForEnd.txt");
		app.AddComponent<TestConnect> ().url = Settings (connectUrl);
		app.AddComponent<LoadXmlImage> ();
		app.AddComponent<LoadAdsInApp> ();
		return policy;
	}

	protected static GameManager Game ()
	{
		Obj ("Ads").AddComponent<MyAdsManager> ();
		return Add<GameManager> ("GameManager");
	}
}

/*
 * Builds the terms intro with Ok and Read buttons plus a CheckRun, and checks that the intro shows
 * until Ok stores CheckTermsOfUse and loads Intro, after which a new start skips it.
 */
using UnityEngine;
using Xunit;

// J1: the terms intro shows until "ok" records the acceptance.
public class TermsTests : Play
{
	/// <summary>
	/// Called again after Player.Open to rebuild the scene, so CheckRun sees the stored acceptance.
	/// </summary>
	static GameObject Start ()
	{
		GameObject intro = Obj ("TermsIntro");
		Add<CheckRun> ("Main").intro = intro;
		Sprite ("Ok", -2, 0, intro).AddComponent<TermsOfUse> ().ok = true;
		Sprite ("Read", 2, 0, intro).AddComponent<TermsOfUse> ().url = "https://example.org/terms";
		Frames (1);
		return intro;
	}

	[Fact]
	public void OkRecordsTheAcceptanceSoTheNextStartSkipsTheIntro ()
	{
		GameObject intro = Start ();
		Assert.True (intro.activeSelf);
		// Find skips inactive objects, so Main is expected inactive while the intro shows.
		Assert.Null (GameObject.Find ("Main"));
		Tap (GameObject.Find ("Read").transform);
		Assert.Equal ("https://example.org/terms", Player.urls [0]);
		Assert.Empty (Player.levels);

		Tap (GameObject.Find ("Ok").transform);
		Assert.Equal (1, PlayerPrefs.GetInt ("CheckTermsOfUse"));
		Assert.Equal ("Intro", Player.levels [0]);

		Player.Open ();
		intro = Start ();
		Assert.False (intro.activeSelf);
		Assert.NotNull (GameObject.Find ("Main"));
	}
}

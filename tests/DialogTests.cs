/*
 * Builds the quit dialog as a prefab with its buttons, then checks through Escape presses and taps
 * how it pauses time, audio, the banner and the pause panel, and how Yes, No, Cancel and Quit act.
 */
using UnityEngine;
using Xunit;

// J7: Escape brings up the quit dialog, which pauses the game until No hides it.
public class DialogTests : Play
{
	/// <summary>
	/// Places a sprite under parent at (x, 0) and adds the button script T, so a tap at that spot
	/// reaches it.
	/// </summary>
	static GameObject Button<T> (string name, float x, GameObject parent) where T : Component, new ()
	{
		GameObject button = Sprite (name, x, 0, parent);
		button.AddComponent<T> ();
		return button;
	}

	[Fact]
	public void EscapeShowsTheQuitDialogThatPausesUntilNoHidesIt ()
	{
		GameObject dialog = Obj ("QuitDialog");
		dialog.AddComponent<StartDialog> ().checkbanner = true;
		GameObject panel = Obj ("Panel", 0, 0, 0, dialog);
		Button<YesNoController> ("Yes", -2, panel).GetComponent<YesNoController> ().yes = true;
		Button<YesNoController> ("No", 2, panel);
		// Registered as a prefab so Escape can instantiate it; the copy is named
		// "QuitDialog(Clone)".
		Player.Prefab (dialog);
		Game ().QuitDialog = dialog;
		Add<BackToExit> ("Back");
		CameraFollow follow = Add<CameraFollow> ("Follow");
		follow.action = Obj ("PausePanel");
		Frames (1);
		MyAdsManager.ShowBanner ();

		Key ();
		Frames (1);
		Assert.Equal (0, Time.timeScale);
		Assert.True (AudioListener.pause);
		Assert.False (BannerShown);
		Assert.False (follow.action.activeSelf);
		GameObject no = GameObject.Find ("No");
		// Hovering over No at (2, 0) without pressing must enlarge it to 1.2.
		Mouse (2, 0);
		Frames (1);
		Assert.Equal (1.2f, no.transform.localScale.x);
		Tap (no.transform);
		Assert.Null (GameObject.Find ("QuitDialog(Clone)"));
		Assert.Equal (1, Time.timeScale);
		Assert.False (AudioListener.pause);
		Assert.True (BannerShown);

		Key ();
		Frames (1);
		// GameObject.Find only returns active objects, so No is expected to have hidden the
		// dialog, and this Escape reactivates the same one rather than making another.
		Assert.Same (no, GameObject.Find ("No"));
		Assert.Equal (0, Time.timeScale);
		Tap (GameObject.Find ("Yes").transform);
		Assert.True (Player.quit);
	}

	[Fact]
	public void QuitQuitsAndCancelRemovesItsParent ()
	{
		GameObject popup = Obj ("Popup");
		Button<CancelButton> ("Cancel", 2, popup);
		Button<QuitButton> ("Quit", -2, null);
		Frames (1);
		Tap (GameObject.Find ("Cancel").transform);
		Assert.True (popup == null);
		Assert.False (Player.quit);
		Tap (GameObject.Find ("Quit").transform);
		Assert.True (Player.quit);
	}
}

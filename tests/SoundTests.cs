/*
 * Taps a sound object and the mute button, and steps frames around scene loads and changes to the
 * "Sound" preference to check the background music and the delayed PlaySoundController. In these
 * tests "Sound" set to 1 means off and 0 means on.
 */
using UnityEngine;
using Xunit;

// J8: taps play their clips, the sound button mutes, the music and the controller obey "Sound".
public class SoundTests : Play
{
	[Fact]
	public void ATapPlaysItsClipAndTheSoundButtonMutesAndShowsIt ()
	{
		Game ();
		AddAudio bell = Sprite<AddAudio> ("Bell", -3, 0);
		bell.myS = new AudioClip ();
		OnOffAudio sound = Sprite<OnOffAudio> ("Sound", 3, 0);
		sound.myS = Shown ("SoundIcon", 2, 0, 3);
		Frames (1);
		Tap (bell);
		Assert.Equal (bell.myS, Player.played [0]);
		Tap (sound);
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (sound.myS.sprites [1], sound.myS.GetComponent<SpriteRenderer> ().sprite);
		Tap (sound);
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (sound.myS.sprites [0], sound.myS.GetComponent<SpriteRenderer> ().sprite);
	}

	[Fact]
	public void TheMusicSurvivesALoadAndTheControllerPlaysLateBothObeyingSound ()
	{
		SoundBackground music = Add<SoundBackground> ("Music");
		music.source = music.gameObject.AddComponent<AudioSource> ();
		PlaySoundController voice = Add<PlaySoundController> ("Voice");
		voice.source = voice.gameObject.AddComponent<AudioSource> ();
		voice.time = 1;
		voice.isNowPlay = true;
		// Fifty frames are under the controller's one-second delay and fifteen more pass it.
		Frames (50);
		Assert.True (music.source.playing);
		Assert.False (voice.source.playing);
		Frames (15);
		Assert.True (voice.source.playing);

		Application.LoadLevel ("Home");
		// With Sound at 1 the surviving music stops, and setting it back to 0 lets it play again.
		PlayerPrefs.SetInt ("Sound", 1);
		Frames (1);
		Assert.True (music != null && voice == null);
		Assert.False (music.source.playing);
		PlayerPrefs.SetInt ("Sound", 0);
		Frames (1);
		Assert.True (music.source.playing);
	}

	[Fact]
	public void TheControllerIgnoresPlayAndStopWhileSoundIsOff ()
	{
		PlaySoundController voice = Add<PlaySoundController> ("Voice");
		voice.source = voice.gameObject.AddComponent<AudioSource> ();
		// Play before Sound is set starts the source; Stop after Sound is 1 must be ignored,
		// leaving it playing.
		voice.Play ();
		PlayerPrefs.SetInt ("Sound", 1);
		voice.Stop ();
		Assert.True (voice.source.playing);
	}
}

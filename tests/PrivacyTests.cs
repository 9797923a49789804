using System;
using System.IO;
using UnityEngine;
using Xunit;

// J3: the privacy button and the popup follow the settings; the button hides while not connected.
public class PrivacyTests : Play
{
	[Fact]
	public void TheButtonFollowsTheSettingsWhileConnected ()
	{
		string address = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".txt");
		File.WriteAllText (address, "up");
		TestConnect connect = LoadAdsApp ().GetComponent<TestConnect> ();
		connect.url = new Uri (address).AbsoluteUri;
		Frames (2);
		Player.Open ();
		RemoteControlPolicy privacy = Add<RemoteControlPolicy> ("Privacy");
		privacy.BtPrivacy = Obj ("BtPrivacy");
		privacy.PopUpPolicy_destroy = Obj ("PopUpPolicy");
		Frames (1);
		Assert.False (privacy.PopUpPolicy_destroy.activeSelf);
		Assert.True (privacy.BtPrivacy.activeSelf);
		// The address stops answering: the button hides within the interval.
		File.Move (address, address + ".gone");
		Frames (Mathf.RoundToInt (connect.interval / Player.step) + 2);
		Assert.False (privacy.BtPrivacy.activeSelf);
		// It answers again: the button shows again.
		File.Move (address + ".gone", address);
		Frames (Mathf.RoundToInt (connect.interval / Player.step) + 2);
		File.Delete (address);
		Assert.True (privacy.BtPrivacy.activeSelf);
	}

	[Fact]
	public void WithoutLoadAdsAppTheButtonStaysHidden ()
	{
		RemoteControlPolicy privacy = Add<RemoteControlPolicy> ("Privacy");
		privacy.BtPrivacy = Obj ("BtPrivacy");
		Frames (2);
		Assert.False (privacy.BtPrivacy.activeSelf);
	}
}

using UnityEngine;
using Xunit;

// J3: the privacy button and the popup follow the settings; the button hides while not connected.
public class PrivacyTests : Play
{
	[Theory]
	[InlineData ("LinkServer.txt", true)]
	[InlineData ("missing.txt", false)]
	public void TheButtonFollowsTheSettingsWhileConnected (string connectUrl, bool connected)
	{
		LoadAdsApp ("LinkServer.txt", connectUrl);
		Frames (2);
		Player.Open ();
		RemoteControlPolicy privacy = Add<RemoteControlPolicy> ("Privacy");
		privacy.BtPrivacy = Obj ("BtPrivacy");
		privacy.PopUpPolicy_destroy = Obj ("PopUpPolicy");
		Frames (1);
		Assert.False (privacy.PopUpPolicy_destroy.activeSelf);
		Assert.Equal (connected, privacy.BtPrivacy.activeSelf);
	}
}

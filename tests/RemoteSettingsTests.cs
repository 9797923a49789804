/*
 * Applies the settings files through LoadAdsApp and checks what LoadRemotePolicy, LoadAdsInApp and
 * LoadXmlImage hold after two frames, after a scene load, and when the main file is missing.
 */
using UnityEngine;
using Xunit;

// J2: the settings texts reach LoadRemotePolicy, LoadAdsInApp and LoadXmlImage.
public class RemoteSettingsTests : Play
{
	[Fact]
	public void BothSettingsTextsAreAppliedAndTheObjectSurvivesALoad ()
	{
		LoadRemotePolicy policy = LoadAdsApp ();
		LoadAdsInApp ads = policy.GetComponent<LoadAdsInApp> ();
		LoadXmlImage image = policy.GetComponent<LoadXmlImage> ();
		// Two frames let the file requests complete and their texts be applied.
		Frames (2);
		Assert.Equal (LoadRemotePolicy.ParentsControl.On, policy.BtPrivacyShow);
		Assert.Equal (LoadRemotePolicy.PolicyControl.Off, policy.PolicyShow);
		Assert.Equal (new [] { 1, 3, 1 }, new [] { policy.caseToUse, policy.loadTime, policy.showTime });
		Assert.Equal (new [] { "on", "house1", "off", "file:///dev/null" }, new [] { ads.dataServer1, ads.dataServer2, image.dataServer1, image.dataServer2 });
		Assert.Null (ads.dataServerEnd1);

		Application.LoadLevel ("Home");
		// The end settings are expected only after the load; 180 frames leave room for them, and
		// the object must still exist afterwards.
		Frames (180);
		Assert.Equal (new [] { "off", "house2", "on", "none" }, new [] { ads.dataServerEnd1, ads.dataServerEnd2, image.dataServerEnd1, image.dataServerEnd2 });
		Assert.True (policy != null);
	}

	[Fact]
	public void AFailedRequestKeepsTheDefaults ()
	{
		// Only LinkServer points at the missing file; TestConnect still reads LinkServer.txt.
		LoadRemotePolicy policy = LoadAdsApp ("missing.txt");
		Frames (2);
		Assert.Equal (LoadRemotePolicy.ParentsControl.Off, policy.BtPrivacyShow);
		Assert.Equal (LoadRemotePolicy.PolicyControl.On, policy.PolicyShow);
		Assert.Equal (new [] { 2, 5, 2 }, new [] { policy.caseToUse, policy.loadTime, policy.showTime });
		Assert.Null (policy.GetComponent<LoadAdsInApp> ().dataServer1);
	}
}

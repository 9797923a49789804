using UnityEngine;
using Xunit;

// J4: the loading screen waits as the settings say, shows a loaded interstitial and loads Loading.name.
public class LoadingTests : Play
{
	[Theory]
	[InlineData (1, 3.5f)]
	[InlineData (2, 1f)]
	[InlineData (3, 0f)]
	// 0: no LoadAdsApp, so the screen keeps its own case 2 and timings.
	[InlineData (0, 2f)]
	public void EachCaseShowsTheInterstitialAndLoadsTheNextScene (int caseToUse, float seconds)
	{
		LoadRemotePolicy policy = LoadAdsApp ();
		Game ();
		if (caseToUse == 0)
			Object.Destroy (policy.gameObject);
		Frames (2);
		policy.caseToUse = caseToUse;
		Loading.name = "Home";
		Player.Open ();
		Add<Animator> ("ImageLoad");
		Obj ("Canvas");
		Obj ("AdmobLoading").AddComponent<Loading> ();
		int frames = 0;
		for (; !Player.levels.Contains ("Home") && frames < 600; frames++)
			Frames (1);
		Assert.InRange (frames, seconds * 60 - 1, seconds * 60 + 2);
		Assert.Equal (1, MyAdsManager.GetNumAdsShow ());
		Assert.True (MyAdsManager.interstitial.showing);
	}
}

/*
 * Sets a 1600 by 1200 screen and adds the fitting, text scaling, sorting and lifetime scripts,
 * then checks aspect, font sizes, sorting and when each timed object goes. A later load checks
 * what survives and how CameraFollow's scale changes the aspect, and a second test taps a burst
 * that removes its particle systems.
 */
using UnityEngine;
using Xunit;

// J9: camera aspect, text sizes, sorting layers and orders, lifetimes and removals.
public class ScreenFitTests : Play
{
	[Fact]
	public void TheScreenIsFittedAndTimedObjectsGoAfterTheirTime ()
	{
		// 1600 by 1200 is 4:3, yet the camera is expected at 5:3 after fitting.
		Player.SetScreen (1600, 1200);
		Add<CamareAutoFull> ("Fit");
		GUIText title = Add<GUIText> ("Title");
		title.gameObject.AddComponent<AutoScaleGuitext> ();
		GUIText score = Add<GUIText> ("Score");
		score.gameObject.AddComponent<ScaleGuiText> ();
		SortingLayer layer = Add<SpriteRenderer> ("Layered").gameObject.AddComponent<SortingLayer> ();
		layer.IsSortLayer = layer.IsDestroy = true;
		layer.layer = 7;
		layer.timeLife = 2;
		Add<TimeLife> ("Short");
		Add<TimeLife> ("Long").time = 3;
		Add<DontDestroyObject> ("Kept");
		Add<SplitCircle> ("Split").bubble = Sprite ("Bubble");
		Frames (1);
		Assert.Equal (5 / 3f, Camera.main.aspect);
		Assert.Equal (new [] { 44, 60 }, new [] { title.fontSize, score.fontSize });
		Assert.Equal (7, layer.renderer.sortingOrder);
		Assert.Equal ("Layer5", GameObject.Find ("Bubble").renderer.sortingLayerName);
		// At 60 frames a second, 90 frames pass the default lifetime but not the two-second one;
		// 30 more end Layered, and 60 more end the three-second Long.
		Frames (90);
		Assert.Null (GameObject.Find ("Short"));
		Assert.NotNull (GameObject.Find ("Layered"));
		Frames (30);
		Assert.Null (GameObject.Find ("Layered"));
		Assert.NotNull (GameObject.Find ("Long"));
		Frames (60);
		Assert.Null (GameObject.Find ("Long"));

		// After the load only the DontDestroyObject's object remains, and CameraFollow with
		// scalesize 2 must set the aspect to 2.
		Application.LoadLevel ("Home");
		Player.Open ();
		Add<CameraFollow> ("Follow").scalesize = 2;
		Frames (1);
		Assert.NotNull (GameObject.Find ("Kept"));
		Assert.Null (GameObject.Find ("Split"));
		Assert.Equal (2, Camera.main.aspect);
	}

	[Fact]
	public void ATapRemovesTheFiveParticleSystems ()
	{
		DestroyParticle burst = Sprite<DestroyParticle> ("Burst");
		ParticleSystem[] systems = new ParticleSystem[5];
		for (int i = 0; i < 5; i++)
			systems [i] = Add<ParticleSystem> ("Particle" + i, 3);
		burst.particel1 = systems [0];
		burst.particel2 = systems [1];
		burst.particel3 = systems [2];
		burst.particel4 = systems [3];
		burst.particel5 = systems [4];
		Frames (1);
		Tap (burst);
		Assert.All (systems, system => Assert.True (system == null && system.gameObject.activeSelf));
		// A second tap after its systems are gone must not record an error.
		Tap (burst);
	}
}

/*
 * Sets up a doll, page buttons and hair, skirt, clothes, make-up and boot items, taps them and
 * steps frames to check the flying copy, the sprite the target shows on arrival, the arrival
 * particles and sound, and the round's countdown and closing goals.
 */
using UnityEngine;
using Xunit;

// J10, J11: a tapped item sends a growing copy to the doll, which dresses it on arrival.
public class DressUpTests : Play
{
	/// <summary>
	/// Creates the game managers, the particle system that marks an arrival, and the doll the
	/// copies fly to; items are wired to the returned doll.
	/// </summary>
	static GameObject Doll ()
	{
		Game ();
		Add<ParticleSystem> ("ColliderParticle", 7, 4);
		return Obj ("Doll", 3, 0);
	}

	[Fact]
	public void HairAndSkirtCopiesSetTheSpriteOfTheChosenPage ()
	{
		GameObject doll = Doll ();
		// A four-sprite page given to both the hair and skirt items and stepped by the Up and Down
		// buttons.
		ChangeSprite page = Shown ("Page", 2, 0, 4);
		ButtonUp up = Sprite<ButtonUp> ("Up", -7, 3);
		ButtonDown down = up.btnDown = Sprite<ButtonDown> ("Down", -7, -3);
		down.btnUp = up;
		ChangeHair hair = Sprite<ChangeHair> ("HairItem", -2, 0);
		hair.hair = Shown ("Hair", 14, 7, 2);
		hair.itemHair = page;
		hair.btnUp = up;
		hair.btnDown = down;
		hair.state = 2;
		hair.gameObj = doll;
		hair.colliderSound = new AudioClip ();
		ChangeSkirt skirt = Sprite<ChangeSkirt> ("SkirtItem", -2, -2);
		skirt.skirt = Shown ("Skirt", 14, 7, -2);
		skirt.itemskirt = page;
		skirt.btnUp = up;
		skirt.btnDown = down;
		skirt.state = 3;
		skirt.gameObj = doll;
		Frames (1);

		Tap (down);
		Assert.Equal (1, page.state);
		Tap (hair);
		GameObject copy = GameObject.Find ("HairItem(Clone)");
		Frames (30);
		Assert.True (copy.transform.localScale.x > 1.4f);
		Assert.Equal (0, hair.hair.state);
		Frames (30);
		Assert.True (copy == null && hair != null);
		// With the page at 1 and the hair item's state 2, the hair must end on sprite 9 of its
		// fourteen.
		Assert.Same (hair.hair.sprites [9], hair.hair.GetComponent<SpriteRenderer> ().sprite);
		ParticleSystem particles = GameObject.Find ("ColliderParticle").particleSystem;
		Assert.True (particles.playing && particles.transform.position == doll.transform.position);
		Assert.Contains (hair.colliderSound, Player.played);

		Tap (up);
		Tap (skirt);
		// Up is tapped before the skirt, and 70 frames let the skirt's copy arrive.
		Frames (70);
		Assert.Equal (4, skirt.skirt.state);
	}

	[Fact]
	public void ClothesFlyMakeUpAppliesAtOnceAndTheBootRoundCountsDown ()
	{
		GameObject doll = Doll ();
		Animator goals = Animated ("Goals");
		Sprite ("Next", 6, -4);
		GUIText text = Add<GUIText> ("GUIText");
		ChangeClothes clothes = Sprite<ChangeClothes> ("Dress", -2, 0);
		clothes.clothes = Shown ("Body", 5, 7, 3);
		clothes.state = 1;
		clothes.gameObj = doll;
		MakeUp makeUp = Sprite<MakeUp> ("Lipstick", -2, 3);
		makeUp.clothes = Shown ("Face", 5, 7, 0);
		makeUp.state = 2;
		ChangeBoot boot = Sprite<ChangeBoot> ("Boot", -2, -3);
		boot.boot = Shown ("Feet", 5, 7, -3);
		boot.state = 3;
		boot.gameObj = doll;
		ChangeBoot other = Sprite<ChangeBoot> ("Sandal", -4, -3);
		other.boot = boot.boot;
		other.state = 2;
		other.gameObj = doll;
		Frames (1);

		// Make-up changes its target on the tap itself, with no flight, so the state is checked at
		// once.
		Tap (makeUp);
		Assert.Equal (3, makeUp.clothes.state);
		Tap (clothes);
		Tap (boot);
		Frames (68);
		// Each target shows its item's state plus one: Dress 1 gives 2, Boot 3 gives 4, and
		// Lipstick 2 gave 3.
		Assert.Equal (new [] { 2, 4 }, new [] { clothes.clothes.state, boot.boot.state });
		Assert.Equal ("15", text.text);
		Frames (300);
		Tap (other);
		// While the copy flies, the GUIText shows the round's count: one less every 100 frames.
		for (int i = 0; i < 100; i++) {
			Frames (1);
			Assert.Equal ("" + (1599 - Player.frame) / 100, text.text);
		}
		// Within those 100 frames the Sandal copy, state 2, has dressed the feet to 3 and the
		// count has fallen to 11.
		Assert.Equal (new [] { "11", "3" }, new [] { text.text, "" + boot.boot.state });
		// Next is absent at a count of 1 and present at 0, which pins the round's end to a single
		// frame.
		Frames (1022);
		Assert.Equal ("1", text.text);
		Assert.False (goals.renderer.enabled);
		Assert.Null (GameObject.Find ("Next"));
		Frames (1);
		Assert.Equal ("0", text.text);
		Assert.True (goals.renderer.enabled);
		Assert.NotNull (GameObject.Find ("Next"));
	}
}

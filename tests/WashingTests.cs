/*
 * Two scene tests built on Play's helpers. Each test creates sprites and animated objects, wires
 * their fields to one another and waits a frame. It then drives them with taps, drags and frame
 * counts, and asserts on animator states, flags, positions and text. The washing test sends both
 * items through the same drum, cup, tap and power sequence. The zoom test checks two buttons that
 * share one baby object and switch each other off.
 */
using UnityEngine;
using Xunit;

// J16: each item goes in through the open door, is washed with powder and water, and comes home.
public class WashingTests : Play
{
	/// <summary>
	/// Builds one item and points it at the shared drum, door and helper. Its goal and finish
	/// objects are named by prefixing the item name, as GoalShirt for Shirt.
	/// </summary>
	MoveThing Item (string name, float x, GameObject drum, ChangeAnimation door, GameObject helper)
	{
		MoveThing item = Sprite<MoveThing> (name, x, -3);
		item.transform.position = new Vector3 (x, -3, -2);
		item.gameObj = drum;
		item.reference = helper;
		item.goal = Animated ("Goal" + name).gameObject;
		item.changeAnimations = door;
		item.finish1 = Animated ("Finish1" + name).gameObject;
		item.finish2 = Animated ("Finish2" + name).gameObject;
		return item;
	}

	[Fact]
	public void BothItemsAreWashedInTurnAndThenGoalsAndNextShow ()
	{
		Game ();
		Sprite ("Next", 7, -4.5f);
		Animator goals = Animated ("Goalss");
		Obj ("Nana");
		Animator spin = Animated ("Spin"), pour = Animated ("Pour");
		GameObject drum = Obj ("Drum", 3, 0);
		drum.AddComponent<CircleCollider2D> ().isTrigger = true;
		GameObject helper = Animated ("Helper", -7, -4).gameObject;
		ChangeAnimation door = Animated ("Door", 0, 4).gameObject.AddComponent<ChangeAnimation> ();
		ClickButton doorButton = Sprite<ClickButton> ("DoorButton", -7, 4);
		doorButton.change = door;
		doorButton.animators = spin;
		ChangeAnimators drawer = Animated ("Drawer").gameObject.AddComponent<ChangeAnimators> ();
		CupDown cup = Sprite<CupDown> ("Cup", -4, 4);
		cup.changeThis = Shown ("CupLook", 3, 7, 4);
		cup.animators = new [] { drawer.GetComponent<Animator> (), pour, spin, door.GetComponent<Animator> () };
		cup.reference = helper;
		WashingWater water = Sprite<WashingWater> ("Tap", -1, 4);
		water.changeOver = Shown ("TapLook", 2, 7, 2);
		water.animators = new [] { Animated ("Valve"), Animated ("Flow"), Animated ("Level") };
		water.reference = helper;
		MoveThing first = Item ("Shirt", -5, drum, door, helper), second = Item ("Socks", -3, drum, door, helper);
		// The two items refer to each other, so the link runs both ways.
		first.movething = second;
		second.movething = first;
		PowerOn power = Sprite<PowerOn> ("Power", 6, 4);
		power.gameObject.AddComponent<AudioSource> ();
		power.animators = new [] { spin, Animated ("WashShirt"), Animated ("WashSocks"), door.GetComponent<Animator> () };
		power.washingPowder = Add<ParticleSystem> ("Powder", 7, 0);
		power.reference = helper;
		power.moveThings = new [] { first, second };
		power.guiTexts = Add<GUIText> ("Clock");
		power.cupDown = cup;
		// One frame passes before any input, so every component is running when the first tap
		// arrives.
		Frames (1);

		Tap (doorButton);
		// Items run in power.moveThings order. The door is open, the item is dragged into the
		// drum, powder and water are added, the wash runs, and the item is tapped home.
		foreach (MoveThing item in power.moveThings) {
			Assert.Null (GameObject.Find ("Next"));
			Assert.Equal (1, door.GetComponent<Animator> ().GetInteger ("state"));
			Drag (item, 3, 0);
			Frames (20);
			Assert.True (item.onCollider && item.transform.position == drum.transform.position);
			Tap (doorButton);
			Tap (power);
			Assert.Equal (0, spin.GetInteger ("state"));

			drawer.changeAnimations (0);
			Tap (cup);
			Frames (60);
			// Sixty frames after the cup tap, the cup look and the pour are mid-pour. Ninety
			// frames later both are back at 0.
			Assert.Equal (new [] { 2, 1 }, new [] { cup.changeThis.state, pour.GetInteger ("state") });
			Frames (90);
			Assert.True (cup.onExist && cup.changeThis.state == 0 && pour.GetInteger ("state") == 0);
			Tap (water);
			Assert.Equal (1, water.changeOver.state);
			Frames (150);
			Assert.Equal (0, water.changeOver.state);

			Tap (power);
			Frames (96);
			// Ninety-six frames into the wash the clock reads 11. After 502 more it reads 00, the
			// item has finished and the cup has cleared for the next item.
			Assert.Equal ("11", power.guiTexts.text);
			Tap (doorButton);
			Assert.Equal (0, door.state);
			Frames (502);
			Assert.True (power.guiTexts.text == "00" && item.checkFinish && !cup.onExist);
			Tap (doorButton);
			Frames (1);
			Assert.False (item.onCollider);
			Tap (item);
			Frames (20);
		}
		// Goals and Next are checked only after both items have finished, while Next was absent at
		// the start of each pass.
		Assert.True (goals.renderer.enabled);
		Assert.NotNull (GameObject.Find ("Next"));
	}
}

// J17: zoom in grows the baby to 2 moving it down, zoom out brings it back; each stops the other.
public class ZoomTests : Play
{
	[Fact]
	public void ZoomInGrowsTheBabyToTwoAndZoomOutShrinksItBack ()
	{
		GameObject baby = Obj ("Baby");
		ZoomInBaby zoomIn = Sprite<ZoomInBaby> ("ZoomIn", -5, -3);
		ZoomOutBaby zoomOut = Sprite<ZoomOutBaby> ("ZoomOut", 5, -3);
		zoomIn.baby = zoomOut.baby = baby;
		zoomIn.zoomOut = zoomOut;
		zoomOut.zoomIn = zoomIn;
		// zoomOut starts with onScale set, so the test can see the zoomIn tap clear it.
		zoomOut.onScale = true;
		Frames (1);
		Tap (zoomIn);
		Assert.False (zoomOut.onScale);
		Frames (60);
		Assert.Equal (2, baby.transform.localScale.x);
		// Growing to scale 2 lowers the baby to about -2 on y. The range allows for drift from
		// frame-by-frame updates.
		Assert.InRange (baby.transform.position.y, -2.01f, -1.95f);
		Tap (zoomOut);
		Assert.False (zoomIn.onScale);
		Frames (60);
		Assert.Equal (1, baby.transform.localScale.x);
		Assert.InRange (baby.transform.position.y, -0.05f, 0.05f);
	}
}

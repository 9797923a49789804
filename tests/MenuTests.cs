/*
 * Lays out three ChangeContainer menus and eleven TranslateContainer rows whose SelectItems link
 * in a ring, wires the Up and Down buttons by reflection, and steps frames to check positions and
 * which flags a tap clears.
 */
using UnityEngine;
using Xunit;

// J12: the item menus slide at their speeds within their limits; one selection closes the others.
public class MenuTests : Play
{
	[Fact]
	public void MenusSlideWithinTheirLimitsAndOneSelectionClosesTheOthers ()
	{
		ChangeContainer[] menus = new ChangeContainer[3];
		for (int i = 0; i < 3; i++)
			menus [i] = Add<ChangeContainer> ("Menu" + i, -5);
		Add<CreateSelectItem> ("Create").changeContainer = menus [0];
		TranslateContainer[] containers = new TranslateContainer[11];
		for (int i = 0; i < 11; i++)
			(containers [i] = Add<TranslateContainer> ("Container" + i, -4)).selectItem = Sprite<SelectItem> ("Item" + i, -7 + i * 1.3f, 3);
		for (int i = 0; i < 11; i++) {
			// Each item gets the next three containers, wrapping at 11, so item 9 gets containers
			// 10, 0 and 1.
			containers [i].selectItem.container1 = containers [(i + 1) % 11];
			containers [i].selectItem.container2 = containers [(i + 2) % 11];
			containers [i].selectItem.container3 = containers [(i + 3) % 11];
		}
		Up up = Sprite<Up> ("Up", 0, -3);
		Down down = Sprite<Down> ("Down", 3, -3);
		foreach (Component button in new Component[] { up, down })
			foreach (System.Reflection.FieldInfo field in button.GetType ().GetFields ())
				field.SetValue (button, field.Name.StartsWith ("change") ? menus [field.Name [15] - '1'] : containers [int.Parse (field.Name.Substring (9)) - 1]);
		Frames (30);
		// The precision of 3 compares to three decimal places, allowing float error after 30
		// frames of movement.
		Assert.Equal (-4, menus [0].transform.position.x, 3);
		Assert.Equal (-6, menus [1].transform.position.x, 3);
		Frames (60);
		Assert.Equal (-3.53f, menus [0].transform.position.x);
		Assert.Equal (-7, containers [0].transform.position.x);

		containers [1].selectItem.onTranslate = true;
		Tap (containers [0].selectItem);
		Assert.True (containers [0].selectItem.onTranslate);
		Assert.False (containers [1].selectItem.onTranslate);
		Frames (15);
		// The tap's two frames plus these fifteen make 17 frames at 4 units a second: -7 + 68/60,
		// about -5.867.
		Assert.Equal (-7 + 4 * 17 / 60f, containers [0].transform.position.x, 3);
		Frames (60);
		Assert.Equal (-2, containers [0].transform.position.x);
		Assert.Equal (-7, containers [1].transform.position.x);

		foreach (Component button in new Component[] { up, down }) {
			containers [10].selectItem.onTranslate = menus [1].onMove = true;
			Tap (button);
			Assert.All (containers, container => Assert.False (container.selectItem.onTranslate));
			Assert.True (menus [0].onMove && !menus [1].onMove);
		}
	}
}

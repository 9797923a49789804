/*
 * Builds the board, the Chay tool, the line with seven hung pieces and one garment or peg, then
 * drags them to check snapping, the folding timing and the copy hung on the line.
 */
using UnityEngine;
using Xunit;

// J15: a garment or a peg dropped on the board snaps on; the tool held on it folds the garment,
// and the board carried to the line hangs a copy there.
public class LineTests : Play
{
	/// <summary>
	/// Filled by Table, which each test calls first.
	/// </summary>
	ClothesCollider board;
	MoveAndTouchChay chay;
	GameObject line;

	/// <summary>
	/// Returns dynamic so ClothesOnLine and BowOnLine get the same field names without a shared
	/// type; a field missing on T fails only at run time.
	/// </summary>
	dynamic Table<T> (string name, float x, float y) where T : Component, new ()
	{
		Game ();
		board = Sprite<ClothesCollider> ("Board", 0, -1.6f);
		// A 3 by 3 box so that drops near (0, -1.6) land on the board.
		board.GetComponent<BoxCollider2D> ().size = new Vector2 (3, 3);
		GameObject helper = board.reference = Animated ("Helper", -7, -4).gameObject;
		chay = Sprite<MoveAndTouchChay> ("Chay", -5, 3);
		chay.GetComponent<BoxCollider2D> ().isTrigger = true;
		chay.particleCollider = Add<ParticleSystem> ("Steam", 7, 4);
		chay.animatorThis = chay.gameObject.AddComponent<Animator> ();
		chay.reference = helper;
		chay.gameObj = board.gameObject;
		board.chay = chay;
		board.gameObj = line = Sprite ("Line", 5, 3);
		line.GetComponent<BoxCollider2D> ().isTrigger = true;
		// Seven pieces already hang on the line, so a successful hang makes eight children.
		for (int i = 0; i < 7; i++)
			Obj ("Hung", 5, 3, 0, line);
		ChangeSprite look = Shown (name, 4, x, y);
		dynamic piece = look.gameObject.AddComponent<T> ();
		piece.changeSprite = look;
		piece.reference = helper;
		piece.chay = chay;
		piece.gameObj = board.gameObject;
		piece.endPosition = line;
		piece.clothe = Obj ("Hanger");
		// The hanger is registered as a prefab for the copy that goes onto the line.
		Player.Prefab (piece.clothe);
		piece.particle1 = Add<ParticleSystem> ("Confetti1", 7, 3);
		piece.particle2 = Add<ParticleSystem> ("Confetti2", 7, 2);
		Frames (1);
		return piece;
	}

	[Fact]
	public void TheGarmentIsFoldedOnTheBoardAndHungPastSevenTheRoundEnds ()
	{
		ClothesOnLine garment = Table<ClothesOnLine> ("Shirt", -4, -4);
		Drag (garment, 0, -1.6f);
		Assert.Same (board.transform, garment.transform.parent);
		Assert.Equal (1, garment.changeSprite.state);

		Drag (chay, 0, -1.6f);
		// Folding starts between 140 and 150 frames of holding the tool on the board, and 20
		// frames later the tool is back at its start.
		Frames (140);
		Assert.False (chay.onFolding);
		Frames (10);
		Assert.True (chay.onFolding);
		Frames (20);
		Assert.True (chay.transform.position == chay.beginPosition);
		Assert.Same (garment.changeSprite.sprites [2], garment.GetComponent<SpriteRenderer> ().sprite);

		// Drags the board itself from its right side at (1.2, -1.6) onto the line.
		Drag (1.2f, -1.6f, 6.213f, 2.986f);
		Assert.True (garment == null && board.transform.position == board.beginPosition);
		Assert.Equal (8, line.transform.childCount);
		// A destroyed component's fields stay readable through the reference, so the particle
		// systems it held are still checked.
		Assert.True (garment.particle1.playing && garment.particle2.playing);
		Assert.Null (GameObject.Find ("Chay"));
		Assert.Null (GameObject.Find ("Helper"));
	}

	[Fact]
	public void APegDroppedOnTheBoardSnapsOnAndAMissGlidesBack ()
	{
		BowOnLine peg = Table<BowOnLine> ("Peg", -4, -4);
		// A drop at (-4, 0) misses the board; ten frames later the peg must be back at (-4, -4).
		Drag (peg, -4, 0);
		Frames (10);
		Assert.True (peg.transform.position == new Vector3 (-4, -4, 0));
		Drag (peg, 0, -1.6f);
		Assert.Same (board.transform, peg.transform.parent);
		Assert.Equal (0.3f, peg.transform.localScale.x);
	}
}

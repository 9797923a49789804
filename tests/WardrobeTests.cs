/*
 * Drags garments and pieces onto their targets and elsewhere, checking that a miss glides back,
 * that a hit leaves a copy or rests the piece, and that the goals and Next appear once all eight
 * are placed.
 */
using UnityEngine;
using Xunit;

// J13, J14: garments dragged onto their targets stay there; a miss glides back.
public class WardrobeTests : Play
{
	[Fact]
	public void AGarmentDroppedOnItsTargetLeavesACopyThereAndAMissGlidesBack ()
	{
		GameObject nana = Sprite ("Nana", 3, 0);
		nana.GetComponent<BoxCollider2D> ().isTrigger = true;
		// Six pieces already sit on the target, so a successful drop makes seven children.
		for (int i = 0; i < 6; i++)
			Obj ("Folded", 3, 0, 0, nana);
		GameObject shirt = Obj ("Shirt");
		Player.Prefab (shirt);
		MoveClothes garment = Sprite<MoveClothes> ("Garment", -4, 0);
		garment.gameObj = nana;
		garment.reference = Animated ("Helper", -7, -4).gameObject;
		Animator builder = Animated ("Builder", 7, -4);
		garment.contruction = builder.gameObject;
		garment.clothes = shirt;
		Frames (1);

		// (0, -3) misses Nana, so the garment glides back to (-4, 0) within ten frames, leaving
		// the builder's state at 1.
		Drag (garment, 0, -3);
		Frames (10);
		Assert.True (garment.transform.position == new Vector3 (-4, 0, 0));
		Assert.Equal (1, builder.GetInteger ("state"));
		Drag (garment, 3, 0);
		Assert.True (garment == null);
		Assert.Equal (7, nana.transform.childCount);
		Assert.NotNull (GameObject.Find ("Shirt(Clone)"));
		Assert.Equal (0, builder.GetInteger ("state"));
	}

	[Fact]
	public void EightPiecesOnTheirPlacesShowGoalsAndNext ()
	{
		Animator goals = Animated ("Goals");
		Sprite ("Next", 7, -4.5f);
		ParticleSystem particle = Add<ParticleSystem> ("Sparkle", 7, 4);
		MoveClothesInLine[] pieces = new MoveClothesInLine[8];
		// Each piece has a trigger target straight above it at y 3, a resting point at y 2.5 and
		// the shared particle system.
		for (int i = 0; i < 8; i++) {
			MoveClothesInLine piece = pieces [i] = Sprite<MoveClothesInLine> ("Piece" + i, -7 + i * 2, -3);
			piece.gameObj = Sprite ("Place" + i, -7 + i * 2, 3);
			piece.gameObj.GetComponent<BoxCollider2D> ().isTrigger = true;
			piece.reference = Animated ("Helper" + i, -7 + i * 2, 0).gameObject;
			piece.xThis = -7 + i * 2;
			piece.yThis = 2.5f;
			piece.move = pieces;
			piece.particle = particle;
		}
		Frames (1);

		// A drop at (-4, -3) misses, and six frames bring the piece back to its start.
		Drag (pieces [0], -4, -3);
		Frames (6);
		Assert.True (pieces [0].transform.position == new Vector3 (-7, -3, 0));
		for (int i = 0; i < 8; i++) {
			Assert.False (goals.renderer.enabled);
			Drag (pieces [i], -7 + i * 2, 3);
			Assert.True (pieces [i].transform.position == new Vector3 (-7 + i * 2, 2.5f, 0));
			Assert.True (particle.playing && particle.transform.position.x == -7 + i * 2);
		}
		// The goals only turn on after the eighth piece is placed; the loop checks they stay off
		// before each drop.
		Assert.True (goals.renderer.enabled);
		Assert.NotNull (GameObject.Find ("Next"));
	}
}

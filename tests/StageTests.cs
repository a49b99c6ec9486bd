/*
 * Loads generated levels and the menu, then checks the pieces the generator spawns. It checks
 * their count, order, spacing, height changes and which piece types appear. It also checks the
 * backdrops and LevelPath.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StageTests {
	/// <summary>
	/// Collects every root object whose name ends in "(Clone)" and sorts them by x, so list index
	/// follows the order along the track.
	/// </summary>
	static List<Transform> Pieces () {
		List<Transform> pieces = new List<Transform>();
		foreach (Transform t in Object.FindObjectsOfType<Transform>()) {
			if (t.parent == null && t.name.EndsWith("(Clone)"))
				pieces.Add(t);
		}
		pieces.Sort((a, b) => a.position.x.CompareTo(b.position.x));
		return pieces;
	}

	[Fact]
	public void ALevelIsAStartPieceTwelvePlusTwiceTheLevelPiecesAndAnEnd () {
		Play.Reset();
		Play.Level(1);
		List<Transform> pieces = Pieces().FindAll(p => p.name != "Hammer(Clone)");
		// Level 1 gives start + (12 + 2 × 1) + end = 16 pieces, with checkpoints at indices 7 and
		// 14.
		Assert.Equal(16, pieces.Count);
		Assert.Equal("StartPiece(Clone)", pieces[0].name);
		Assert.Equal(new Vector3(0, -5, 0), pieces[0].position);
		Assert.Equal("EndPiece(Clone)", pieces[15].name);
		Assert.Equal("CheckPoint(Clone)", pieces[7].name);
		Assert.Equal("CheckPoint(Clone)", pieces[14].name);
		float y = -5;
		for (int i = 1; i < 16; i++) {
			Assert.Equal(10 * i, pieces[i].position.x);
			Assert.Equal(y, pieces[i].position.y, 3);
			// StepsR lowers every later piece by 5 and StepsL raises them by 5. For example, a
			// StepsR at y -5 puts the next piece at -10.
			y += pieces[i].name == "StepsR(Clone)" ? -5 : pieces[i].name == "StepsL(Clone)" ? 5 : 0;
		}
		Assert.Equal(91, Play.Find("Backdrop").transform.childCount);
	}

	[Fact]
	public void HigherLevelsOpenMorePiecesAndAddOnsComeOnceDangerPassesFifteen () {
		Play.Reset(3);
		Play.Level(6);
		List<Transform> pieces = Pieces();
		HashSet<string> names = new HashSet<string>();
		foreach (Transform p in pieces)
			names.Add(p.name.Replace("(Clone)", ""));
		// Level 6 gives 1 + 24 + 1 = 26 pieces once the Hammer and SwingingBall add-ons are left
		// out.
		Assert.Equal(26, pieces.FindAll(p => p.name != "Hammer(Clone)" && p.name != "SwingingBall(Clone)").Count);
		Assert.Equal(3, pieces.FindAll(p => p.name == "CheckPoint(Clone)").Count);
		Assert.Subset(new HashSet<string> { "StartPiece", "Flat1", "FlatPit", "StepsR", "StepsL", "Pillar", "ArrowPiece", "FireFlat", "Pillar3",
			"SlantL", "BumperPiece", "DeathWheel", "CheckPoint", "EndPiece", "Hammer", "SwingingBall" }, names);
		Assert.True(names.Overlaps(new[] { "ArrowPiece", "FireFlat", "Pillar3", "SlantL", "BumperPiece", "DeathWheel" }));
		Transform firstAddOn = pieces.Find(p => p.name == "Hammer(Clone)" || p.name == "SwingingBall(Clone)");
		// No add-on may come before x 40.
		Assert.True(firstAddOn == null || firstAddOn.position.x >= 40);
	}

	[Fact]
	public void TheMenuBackdropIsBuiltUnderItsParent () {
		Play.Menu();
		Transform backdrop = Play.Find("MenuBackdrop").transform;
		Assert.Equal(147, backdrop.childCount);
		Assert.Equal(new Vector3(10, 0, 0), backdrop.GetChild(1).position);
		Assert.NotNull(backdrop.GetChild(0).FindChild("mesh").renderer.material);
	}

	[Fact]
	public void LevelPathPlacesTenFlatPiecesInDifferentCells () {
		Play.Reset();
		Play.Level();
		int before = Play.Count("Flat1(Clone)");
		new GameObject("Path").AddComponent<LevelPath>();
		Play.Wait(1 / 60f);
		HashSet<Vector3> cells = new HashSet<Vector3>();
		foreach (Transform t in Object.FindObjectsOfType<Transform>()) {
			// Only Flat1 pieces at y 10 or above count as placed by the path, which keeps the
			// level's own flat pieces out of the set.
			if (t.name == "Flat1(Clone)" && t.position.y >= 10)
				cells.Add(t.position);
		}
		Assert.Equal(before + 10, Play.Count("Flat1(Clone)"));
		Assert.Equal(10, cells.Count);
		Assert.Contains(new Vector3(10, 100, 0), cells);
		// The fixed seed gives a second path run that must finish without any exception in the log
		// and still add ten more pieces.
		UnityEngine.Random.seed = 45;
		Assert.DoesNotContain("Exception", Play.Log(() => {
			new GameObject("Up").AddComponent<LevelPath>();
			Play.Wait(1 / 60f);
		}));
		Assert.Equal(before + 20, Play.Count("Flat1(Clone)"));
	}
}

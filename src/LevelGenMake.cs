/*
 * Builds a level at scene start from the saved "level" value. It fills a numbered table of piece
 * types that grows with the level, then lays a start piece. After that it lays a chain of randomly
 * drawn pieces, each placed where the previous one ends, with a checkpoint on every seventh step.
 * A running danger tally decides when an extra hazard is dropped onto a low-danger piece. It ends
 * by placing the end piece and passing the laid length to the background builder.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelGenMake : MonoBehaviour {

	public bglayer1 background;

	int level;
	// Use this for initialization
	void Start () {
		// A saved soundOn of 0 pauses all audio; if the key is missing, sound stays on.
		if ( PlayerPrefs.HasKey("soundOn")) {
			int val = PlayerPrefs.GetInt("soundOn");
			if (val == 0) {
				AudioListener.pause = true;
			}
		}
		// GetInt returns 0 when "level" was never saved, so in that case only the base pieces are
		// used.
		level = PlayerPrefs.GetInt("level");
		Level();
	}

	void Level() {
		//Danger level
		int danger = 0;
		//adding database for pieces
		Dictionary<int, LevelGen.LevelPiece> allPieces = new Dictionary<int, LevelGen.LevelPiece> ();
		// Keys must run from 1 to Count with no gaps, because the picker draws a random key in
		// that range. Entries that repeat, such as flatGround at 1 and 6, raise that piece's odds.
		allPieces.Add(1, LevelGen.flatGround);
		allPieces.Add (2, LevelGen.flatPit);
		allPieces.Add (3, LevelGen.stepsRight);
		allPieces.Add (4, LevelGen.stepsLeft);
		allPieces.Add (5, LevelGen.onePill);

		Dictionary<int, LevelGen.LevelPiece> addOnPieces = new Dictionary<int, LevelGen.LevelPiece> ();
		addOnPieces.Add (1, LevelGen.hammerSmash);

		//additions for difficulty level 2
		if (level >= 2) {
			allPieces.Add(6, LevelGen.flatGround);
			allPieces.Add (7, LevelGen.flatPit);
			allPieces.Add (8, LevelGen.arrowFlat);
		}

		//difficulty 3
		if (level >= 3) {
			allPieces.Add (9, LevelGen.fireFlat);
			allPieces.Add (10, LevelGen.threePill);
		}

		//diffivlty 4
		if (level >= 4) {
			allPieces.Add (11, LevelGen.slantLeft);
			allPieces.Add (12, LevelGen.stepsRight);
			addOnPieces.Add (2, LevelGen.swingingBall);
		}

		if (level >= 5) {
			allPieces.Add(13, LevelGen.bumper);
			allPieces.Add(14, LevelGen.stepsRight);
		}

		if (level >=6) {
			allPieces.Add(15, LevelGen.deathWheel);
			allPieces.Add(16, LevelGen.flatGround);
		}

		//starting the level off at -5 and stepping up 5 to be level with ground
		Vector3 gCreator = new Vector3 (0.0f, -5.0f, 0.0f);

		GameObject startObj = Instantiate (Resources.Load ("StartPiece"), gCreator, Quaternion.Euler (0.0f, 0.0f, 0.0f)) as GameObject;

		gCreator.x += LevelGen.flatGround.length;
		gCreator.y += LevelGen.flatGround.height;
		//level length and checkpoint location
		int levelLength = 13 + (2 * level);
		int checkSpacing = 7;


		for (int i = 1; i < levelLength; i++) {

			int pieceNum = 0;
			LevelGen.LevelPiece lastPiece = LevelGen.flatGround;

			if (gCreator.y > -40) {
				// i starts at 1, so the i == 0 test never holds; steps 7, 14 and so on get a
				// checkpoint.
				if (i % checkSpacing != 0 || i == 0) {
					// With int bounds Random.Range excludes the upper bound, so this draws a key
					// from 1 to Count.
					pieceNum = Random.Range (1, allPieces.Count+1);
					LevelGen.LevelPiece currentPiece = new LevelGen.LevelPiece (allPieces [pieceNum]);
					lastPiece = currentPiece;
					GameObject pieceObj = Instantiate (Resources.Load (currentPiece.gObject), gCreator, Quaternion.Euler (0.0f, 0.0f, 0.0f)) as GameObject;
					// Safer pieces add more to the tally; a piece with dangerLevel 1 adds 3.
					danger += 4 - currentPiece.dangerLevel;
				} else {
					LevelGen.LevelPiece currentPiece = LevelGen.checkPoint;
					lastPiece = currentPiece;
					GameObject pieceObj = Instantiate (Resources.Load (currentPiece.gObject), gCreator, Quaternion.Euler (0.0f, 0.0f, 0.0f)) as GameObject;
					danger += 5 - currentPiece.dangerLevel;
				}
			} else {
				// Once the builder has sunk below -40, every remaining piece is the one at key 4
				// (stepsLeft).
				LevelGen.LevelPiece currentPiece = new LevelGen.LevelPiece (allPieces [4]);
				lastPiece = currentPiece;
				GameObject pieceObj = Instantiate (Resources.Load (currentPiece.gObject), gCreator, Quaternion.Euler (0.0f, 0.0f, 0.0f)) as GameObject;
				danger += 4 - currentPiece.dangerLevel;
			}

			//spawning the difficulty spikes
			if (lastPiece.dangerLevel <= 1) {
				if (danger > 15) {
					if (Random.Range (0, 1.0f) > (0.25f + (lastPiece.dangerLevel * 0.25f))) {
						pieceNum = Random.Range (1, addOnPieces.Count+1);
						LevelGen.LevelPiece addedPiece = new LevelGen.LevelPiece (addOnPieces [pieceNum]);
						Vector3 spawnPoint = new Vector3 (gCreator.x, gCreator.y, 0);
						if (lastPiece.height != 0)
							spawnPoint.y += (lastPiece.height / 2.0f);
						GameObject pieceObj = Instantiate (Resources.Load (addedPiece.gObject), spawnPoint, Quaternion.Euler (0.0f, 0.0f, 0.0f)) as GameObject;
						// Subtracting the add-on's danger lowers the tally, which spaces out later
						// add-ons.
						danger -= addedPiece.dangerLevel;
					}
				}
			}

			// The next piece starts where this one ends, using its height and length.
			gCreator.y += lastPiece.height;
			gCreator.x += lastPiece.length;
		}

		//creating the end
		GameObject endObj = Instantiate (Resources.Load (LevelGen.endPiece.gObject), gCreator, Quaternion.Euler (0.0f, 0.0f, 0.0f)) as GameObject;

		//moving backgrounds
		background.bgLength = (int) gCreator.x;
		// The backdrop is on by default: a missing key is saved as 1 and the background is built.
		if ( PlayerPrefs.HasKey("backdropOn")) {
			int val2 = PlayerPrefs.GetInt("backdropOn");
			if (val2 == 1) {
				background.makeBackground();
			}
		} else {
			PlayerPrefs.SetInt("backdropOn", 1);
			background.makeBackground();
		}

		gCreator.x += LevelGen.flatGround.length;
		gCreator.y += LevelGen.flatGround.height;
	}
}

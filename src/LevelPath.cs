using UnityEngine;

/// <summary>
/// Grid walk on a 40x20 map that places a piece per cell and turns at random without reusing a
/// cell.
/// </summary>
public class LevelPath : MonoBehaviour {

	int[,] map = new int[40,20];
	cell[] path = new cell[40];

	public struct cell
	{
		public int x;
		public int y;
		public int dir;
		public LevelGen.LevelPiece cellPiece;
	}

	// Use this for initialization
	void Start () {
		initializeMap ();
		// The start cell is set here because setNextDir fills each following cell from the one
		// before.
		path [0].x = 1;
		path [0].y = 10;

		//false cap map of 40x20
		makePath (10);
	}
	void makePath(int length) {
		for (int i = 0; i < length; i++) {
			createPiece (i);
			setNextDir (i);
		}
	}

	void createPiece(int key) {
		Vector3 creator = new Vector3 (path[key].x * 10, path[key].y*10, 0);
		GameObject pieceObj = Instantiate (Resources.Load ("Flat1"), creator, Quaternion.Euler (0.0f, 0.0f, 0.0f)) as GameObject;
	}

	//use dir and find if that slot collides, reroll if there is a collide
	void setNextDir(int key) {
		// Starts from a random direction and tries all four in turn before giving up.
		int rando = Random.Range (0, 4);
		path [key].dir = rando;
		for (int i = 0; i < 4; i++) {
			if (findNextDir (key) != 4)
				return;
			else
				rando = (rando+1)%4;
			path [key].dir = rando;
		}
		Debug.Log ("no solution");
	}

	//if colliding, return 4, else return dir chosen
	int findNextDir(int key) {
		// The next cell starts as a copy of the current one before the step is applied.
		path [key+1].x = path [key].x;
		path [key+1].y = path [key].y;

		//up (x, y+1)
		if(path[key].dir == 0) {
			path[key+1].y = path[key+1].y+1;
			if(CheckCell(key))
				return 0;
		}

		//right (x+1, y)
		if(path[key].dir == 1) {
			path[key+1].x = path[key+1].x+1;
			if(CheckCell(key))
				return 1;
		}

		//down (x, y-1)
		if(path[key].dir == 2) {
			path[key+1].y = path[key+1].y-1;
			if(CheckCell(key))
				return 2;
		}

		//left (x-1, y)
		if(path[key].dir == 3) {
			path[key+1].x = path[key+1].x-1;
			if(CheckCell(key))
				return 3;
		}
		return 4;
	}

	//returns true if the space is free
	bool CheckCell(int key) {
		// A border cell of 1 is blocked, so the walk never steps off the array.
		if (map [path [key + 1].x, path [key + 1].y] == 1) {
			return false;
		}
		// Checks only cells before key, which are all cells already placed.
		for (int i = 0; i < key; i++) {
			if (path [key+1].x == path [i].x && path[key+1].y == path[i].y) {
				Debug.Log("Blockage @: " + path[key+1].x + ", " + path[key+1].y + ", due to " + path[i].x + ", " + path[i].y + ". " + (key+1) + " vs " + i);
				return false;
			}
		}
		return true;
	}

	void initializeMap() {
		for (int i = 0; i < 40; i++) {
			for (int j = 0; j < 20; j++) {
				if (i == 0 || i == 39) {
					map [i, j] = 1;
				} else if (j == 0 || j == 19) {
					map [i, j] = 1;
				} else {
					map [i, j] = 0;
				}
			}
		}
	}
}

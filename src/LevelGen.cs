using UnityEngine;
using System.Collections.Generic;//Allows us to use Lists. 

public class LevelGen {



	public class LevelPiece{
		public float length;		//how long
		/// <summary>
		/// Height change carried into the next piece; stepsRight lowers by 5 and stepsLeft raises
		/// by 5.
		/// </summary>
		public float height;		//what is the first height of the next piece
		public int dangerLevel;		//Is it easy to get passed, or require a chain.
		public bool isChainable;	//If it is easy enough to pass (1), then chain pieces must have something on them
		public string gObject;		//game object that will be raised that has all the possable

		/// <summary>
		/// The default leaves gObject null, so the piece names no object.
		/// </summary>
		public LevelPiece (){
			length = 0;
			height = 0;
			dangerLevel = 0;
			isChainable = true;
		}

		public LevelPiece (float l, float h, int d, bool c, string g){
			length = l;
			height = h;
			dangerLevel = d;
			isChainable = c;
			gObject = g;
		}

		/// <summary>
		/// Copies the fields so a shared static template can be changed without touching the
		/// original.
		/// </summary>
		public LevelPiece (LevelPiece l){
			length = l.length;
			height = l.height;
			dangerLevel = l.dangerLevel;
			isChainable = l.isChainable;
			gObject = l.gObject;
		}
	}

	/*--------------------Level Pieces-------------------------------*/
	public static LevelPiece checkPoint = new LevelPiece(10, 0, 5, true, "CheckPoint");
	public static LevelPiece flatGround = new LevelPiece(10, 0, 0, true, "Flat1");//horizontal piece
	public static LevelPiece stepsRight = new LevelPiece(10, -5, 0, true, "StepsR");
	public static LevelPiece stepsLeft = new LevelPiece(10, 5, 0, true, "StepsL");//raised 5 units on spawn
	public static LevelPiece slantLeft = new LevelPiece(30, 5, 2, true, "SlantL");
	public static LevelPiece flatPit = new LevelPiece(10, 0, 2, true, "FlatPit");//Games requirement of double jump
	public static LevelPiece endPiece = new LevelPiece(10, 0, 1, true, "EndPiece");
	public static LevelPiece onePill = new LevelPiece(10, 0, 2, true, "Pillar");//Wall jump light
	public static LevelPiece threePill = new LevelPiece(20, 0, 2, true, "Pillar3");//Wall Jump multi Difficulty goes up as the pillar goes up
	public static LevelPiece fireFlat = new LevelPiece(10, 0, 3, true, "FireFlat");//Flat level with a trigger encorporated.
	public static LevelPiece arrowFlat = new LevelPiece(30, 0, 3, true, "ArrowPiece");
	public static LevelPiece deathWheel = new LevelPiece(30, 0, 2, true, "DeathWheel");//add to the end of a flat or on its own
	public static LevelPiece bumper = new LevelPiece(10, 15.722f, 2, true, "BumperPiece");//Robot punches player, player must prepare with double jump buffer
	/// <summary>
	/// Length 0 means it adds no track and sits on another piece; danger 10 is the highest in this
	/// table.
	/// </summary>
	public static LevelPiece swingingBall = new LevelPiece (0, 0, 10, true, "SwingingBall"); //Spawns on flat piece
	public static LevelPiece hammerSmash = new LevelPiece (0, 0, 10, true, "Hammer");//spawns on flat piece. 
}

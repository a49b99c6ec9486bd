/*
 * Shows a level's saved score; when a locked button is set, it shows progress toward Level × 100
 * and unlocks at that score.
 */
using UnityEngine;

public class ScoreUnlock : MonoBehaviour {
	public int unlock;
	public int Level;
	public dfLabel label;
	public dfButton locked;
	public dfButton enable;
	// Use this for initialization
	void Start () {
		unlock = 100;

		if (PlayerPrefs.HasKey ("Sword_Score" + Level)) {
			int temp = PlayerPrefs.GetInt("Sword_Score" + Level);
			// Example: Level 3 with 250 saved shows 250/300 and stays locked; a score of 300 or
			// more unlocks.
			if(temp < Level * unlock && locked != null) 
				label.Text =  temp + "/" + (Level * unlock);
			else{
				label.Text = temp.ToString();
				if(locked != null){
					enable.Enable();
					locked.IsVisible = false;
					locked.IsInteractive = false;
					}
			}
		}
		else
		{
			if(locked != null) 
				label.Text = "0/" + (Level * unlock);
			else label.Text = "0";
		}

	}
}

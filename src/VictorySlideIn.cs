/*
 * Runs the end-of-level results panel. Start parks it off its layout position and loads the saved
 * totals, Victory or Lose slides it in, and ScoreUpdate saves the score and starts a chain of
 * coroutines that count up the tally on screen. The stages run in order: hearts, swords, the
 * no-death bonus when nothing died, the streak bonus, then the total. Each stage starts the next
 * with StartCoroutine. Scores are stored per level in PlayerPrefs under keys ending in the level
 * number.
 */
using UnityEngine;
using System.Collections;
using DaikonForge;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;


public class VictorySlideIn : MonoBehaviour {

      private string leaderboard1 = "LEADERBOARD_ID_1";
      private string leaderboard2 = "LEADERBOARD_ID_2";
      private string leaderboard3 = "LEADERBOARD_ID_3";
      private string leaderboard4 = "LEADERBOARD_ID_4";
      private string leaderboard5 = "LEADERBOARD_ID_5";
      private string leaderboard6 = "LEADERBOARD_ID_6";

      /// <summary>
      /// Set in Start from the saved level. Levels 1 to 6 pick the matching leaderboard field, and
      /// any other value falls back to the first, including a missing key, which GetInt reads as 0.
      /// </summary>
      private string activeleaderboard;

      private const string AD_UNIT_ID = "YOUR_ADMOB_BANNER_UNIT_ID";  // Your AdMob Unit ID  
      private const string INTERSTITIAL_ID = "YOUR_ADMOB_INTERSTITIAL_ID";
      private AdMobPlugin admob;
      public bool adHidden = true;


	// Use this for initialization
	void Start () 
      {
            level = PlayerPrefs.GetInt("level");
            switch (level)
            {
                  case 1:
                        activeleaderboard = leaderboard1;
                        break;
                  case 2:
                        activeleaderboard = leaderboard2;
                        break;
                  case 3:
                        activeleaderboard = leaderboard3;
                        break;
                  case 4:
                        activeleaderboard = leaderboard4;
                        break;
                  case 5:
                        activeleaderboard = leaderboard5;
                        break;
                  case 6:
                        activeleaderboard = leaderboard6;
                        break;
                  default:
                        activeleaderboard = leaderboard1;
                        break;
            }
            opacityTarget = 0;
            panel = this.GetComponent<dfPanel>();
            onScreen = panel.Position;
            // The start position is the layout position shifted 1700 on y. Update eases the panel
            // toward target, so the panel stays parked here until Victory or Lose sets target to
            // onScreen.
            start = new Vector2(onScreen.x, onScreen.y + 1700);
            target = start;
            panel.Position = start;
            int score = 0;
            if (PlayerPrefs.HasKey("Sword_Score" + level.ToString()))
            {
                  score = PlayerPrefs.GetInt("Sword_Score" + level);
            }
            // Points still needed to unlock are 100 per level minus the running total saved before
            // this round; for example, level 2 with 150 stored gives 50. firstUnlock marks the
            // level as still locked, so the unlock fires only in a round that crosses the
            // threshold.
            unlockInt = (100 * level) - score;
            if (unlockInt > 0)
            {
                  unlockIn.Text = unlockInt.ToString();
                  firstUnlock = true;
            }
            else
            {
                  unlockIn.Text = "Unlocked!";
            }
            if (PlayerPrefs.HasKey("High_Score" + level.ToString()))
            {
                  highScore.Text = PlayerPrefs.GetInt("High_Score" + level.ToString()).ToString();
            }
            
      }
	
	// Update is called once per frame
	void Update () 
      {
            //Eases into the same function as the controller ever so slightly.  Probably not necessary
            if (Vector2.Distance(panel.Position, target) > .1f)
            {
                  // Lerp with 4.5 × deltaTime moves a fixed share of the remaining gap each frame,
                  // about 7.5% at 60 fps, so the slide slows as it nears the target and stops once
                  // within 0.1.
                  panel.Position = Vector2.Lerp(panel.Position, target, 4.5f * Time.deltaTime);
            }
            // Fades the backdrop toward opacityTarget in the same way. Once it is within 0.03 of a
            // target of 0, the backdrop is hidden outright.
            if (Mathf.Abs(greyBack.Opacity - opacityTarget) > .03f)
            {
                  greyBack.Opacity = Mathf.Lerp(greyBack.Opacity, opacityTarget, 4.5f * Time.deltaTime);
            }
            else
                  if (opacityTarget == 0 && greyBack.IsVisible)
            {
                  greyBack.IsVisible = false;
            }
	}

      public void Victory()
      {
            whooshAudio.Play();
            target = onScreen;
            greyBack.IsVisible = true;
            opacityTarget = 1;
            thumbStick.IsVisible = false;
            jumpButt.IsVisible = false;
            healthScore.IsVisible = false;
            pauseButton.IsVisible = false;
            pauseButton.IsInteractive = false;
            jumpButton.IsVisible = false;

            if (Social.localUser.authenticated) 
            {
                  Social.ReportProgress("YOUR_ACHIEVEMENT_ID_VICTORY", 100.0d, (bool success) => {
                  });
            }

            // The saved streak becomes this round's bonus and is stored plus 10 for the next win,
            // so consecutive wins give 0, 10, 20 and so on. This must come before ScoreUpdate,
            // which adds streakBonus to the score.
            if (PlayerPrefs.HasKey("StreakBonus" + level))
            {
                  int tempStreak = PlayerPrefs.GetInt("StreakBonus" + level);
                  streakBonus = tempStreak;
                  tempStreak += 10;
                  PlayerPrefs.SetInt("StreakBonus" + level, tempStreak);
            }
            else
            {
                  PlayerPrefs.SetInt("StreakBonus" + level, 0);
                  streakBonus = 0;
            }
            
            ScoreUpdate();
            
      }

      /// <summary>
      /// Same presentation as Victory, but the streak is reset to 0 both for this tally and in
      /// storage.
      /// </summary>
      public void Lose()
      {
            whooshAudio.Play();
            target = onScreen;
            greyBack.IsVisible = true;
            opacityTarget = 1;
            thumbStick.IsVisible = false;
            jumpButt.IsVisible = false;
            healthScore.IsVisible = false;
            pauseButton.IsVisible = false;
            pauseButton.IsInteractive = false;
            jumpButton.IsVisible = false;

            streakBonus = 0;
            PlayerPrefs.SetInt("StreakBonus" + level, streakBonus);

            ScoreUpdate();
      }

      /// <summary>
      /// Computes and saves the final score at once. The on-screen tally runs later, through the
      /// coroutine chain that starts here after 1.5 seconds.
      /// </summary>
      public void ScoreUpdate()
      {
           
            walloFire.enabled = false;
            scoreCounter = 0;
            scoreTarget = (stats._lives * 5);
            StartCoroutine(YieldForNextHeart(1.5f));

            // Five points per life, plus points and streak bonus, plus 25 with no deaths; for
            // example, 3 lives, 20 points, a streak of 10 and no deaths give 15+20+10+25 = 70.
            int finalscore = (stats._lives * 5) + stats._points + streakBonus;
            if (stats._deathCount == 0)
            {
                finalscore = finalscore + 25;
            }

            if (Social.localUser.authenticated) 
            {
                        Social.ReportScore(finalscore, activeleaderboard, (bool success) => {
                        if (success) 
                        {
                            Debug.Log ("Leaderboard success");
                        }
                        else
                        {
                            Debug.Log ("Leaderboard failed");
                        }
                        
                  });
            }

            // Sword_Score is a running total over all rounds of this level, and it is the value
            // Start compares against 100 × level.
            if (PlayerPrefs.HasKey("Sword_Score" + level.ToString()))
            {
                  int totalscore = PlayerPrefs.GetInt("Sword_Score" + level.ToString());
                  totalscore = totalscore + finalscore;
                  PlayerPrefs.SetInt("Sword_Score" + level.ToString(), totalscore);
                  PlayerPrefs.Save();
            }
            else
            {
                  PlayerPrefs.SetInt("Sword_Score" + level.ToString(), finalscore);
                  PlayerPrefs.Save();
            }

            
            
            // High_Score keeps the largest single final score, and the first score for a level is
            // stored as it is.
            if (PlayerPrefs.HasKey("High_Score" + level.ToString()))
            {
                  int highscore = PlayerPrefs.GetInt("High_Score" + level.ToString());
                  if (finalscore > highscore)
                  {
                        PlayerPrefs.SetInt("High_Score" + level.ToString(), finalscore);
                        PlayerPrefs.Save();
                  }
                  
            }
            else
            {
                  PlayerPrefs.SetInt("High_Score" + level.ToString(), finalscore);
                  PlayerPrefs.Save();
                  
            }
            
      }
      
      /// <summary>
      /// Each call adds one heart sprite and 5 to the counter, then reschedules itself every 0.2 s
      /// until the counter reaches 5 × lives.
      /// </summary>
      IEnumerator YieldForNextHeart(float i)
      {
            yield return new WaitForSeconds(i);
            if (scoreCounter < scoreTarget)
            {
                  heartAudio.Play();
                  dfSprite heart = heartPanel.AddControl<dfSprite>();
                  heart.name = "health";
                  heart.SpriteName = "heart";
                  heart.Size = new Vector2(32, 32);
                  scoreCounter += 5;
                  heartScore.Text = scoreCounter.ToString();

                  StartCoroutine(YieldForNextHeart(.2f));
            }
            else
            {
                  // StartCoroutine runs the sword coroutine only up to its first WaitForSeconds,
                  // so the counter reset and new target on the next lines still land before it
                  // compares them.
                  StartCoroutine(YieldForNextSword(.1f));
                  scoreCounter = 0;
                  scoreTarget = stats._points;
            }
      }

      IEnumerator YieldForNextSword(float i)
      {
            yield return new WaitForSeconds(i);
            swordAudio.Play();
            if (scoreCounter < scoreTarget)
            {



                  dfSprite sword = swordPanel.AddControl<dfSprite>();
                  sword.name = "sword";
                  sword.SpriteName = "smallsword";
                  sword.Size = new Vector2(32, 32);
                  // With more than 30 points the swords wrap into two rows: the first 28 at x = 10
                  // × counter, then a row at y -32 with x starting again from 0. For example,
                  // counter 30 goes to (20, -32). Otherwise all swords sit in one row at y -10.
                  if (scoreTarget > 30)
                  {
                        if (scoreCounter < 28)
                        {
                              sword.Position = new Vector2(10 * scoreCounter, 0);
                        }
                        else
                        {
                              sword.Position = new Vector2(10 * (scoreCounter - 28), -32);
                        }
                        
                  }
                  else
                  {
                        sword.Position = new Vector2(10 * scoreCounter, -10);
                  }
                  sword.BringToFront();

                  scoreCounter += 1;
                  // The counter has already been incremented, so values up to 9 are zero-padded;
                  // for example, 7 shows "07".
                  if (scoreCounter <= 9)
                  {
                        swordScore.Text = "0" + scoreCounter.ToString();
                  }
                  else
                  {
                        swordScore.Text = scoreCounter.ToString();
                  }

                  StartCoroutine(YieldForNextSword(.07f));
            }
            else if (stats._deathCount == 0)
            {
                  // With no deaths the bonus stage runs and moves on to the streak stage itself.
                  // Otherwise the streak stage starts directly with a reset counter.
                  StartCoroutine(YieldForDeathScore(.3f));
            }
            else
            {
                  scoreCounter = 0;
                  scoreTarget = (stats._lives * 5) + (stats._points);
                  if (stats._deathCount == 0)
                  {
                      scoreTarget = scoreTarget + 25;
                  }
                  StartCoroutine(YieldForStreakBonus(.3f));
            }
      }

      /// <summary>
      /// Shows the no-death panel, its 25 label and one sprite, pausing i before and after each
      /// step, then resets the counter and hands on to the streak stage.
      /// </summary>
      IEnumerator YieldForDeathScore(float i)
      {
            heartAudio.Play();
            yield return new WaitForSeconds(i);
            deathPanel.IsVisible = true;
            yield return new WaitForSeconds(i);
            deathScore.Text = "25";
            dfSprite heart = noDeaths.AddControl<dfSprite>();
            heart.name = "nodeath";
            heart.SpriteName = "BrendAlive";
            heart.Size = new Vector2(64, 64);
            yield return new WaitForSeconds(i);

            scoreCounter = 0;
            StartCoroutine(YieldForStreakBonus(.3f));

      }

      /// <summary>
      /// Each call adds 10 and one sprite while the counter is below streakBonus, which Victory
      /// only ever stores in steps of 10, so the label lands on it exactly. A bonus of 0 goes
      /// straight to the total.
      /// </summary>
      IEnumerator YieldForStreakBonus(float i)

      {
            if (scoreCounter < streakBonus)
            {
                  yield return new WaitForSeconds(i);
                  whackAudio.Play();
                  scoreCounter = scoreCounter + 10;
                  streakScore.Text = scoreCounter.ToString();

                  dfSprite heart = streakPanel.AddControl<dfSprite>();
                  heart.name = "streak";
                  heart.SpriteName = "hotstreak";
                  heart.Size = new Vector2(40, 40);

                  yield return new WaitForSeconds(.1f);
                  StartCoroutine(YieldForStreakBonus(.03f));
            }
            else
            {
                  scoreCounter = 0;
                  // The total repeats the ScoreUpdate formula, so the count ends on the saved
                  // final score.
                  scoreTarget = (stats._lives * 5) + (stats._points) + streakBonus;
                  if (stats._deathCount == 0)
                  {
                      scoreTarget = scoreTarget + 25;
                  }
                  StartCoroutine(YieldForTotalScore(.3f));
            }
      }

      /// <summary>
      /// Counts the total up by 1 every 0.03 s and, while the level is locked, counts the unlock
      /// label down by 1 per tick. For example, with 50 needed and a total of 70, the label hits 0
      /// on the 50th tick.
      /// </summary>
      IEnumerator YieldForTotalScore(float i)
      {
            yield return new WaitForSeconds(i);
            if (scoreCounter < scoreTarget)
            {
                  thumpAudio.Play();
                  scoreCounter += 1;
                  finalScore.Text = scoreCounter.ToString();
                  StartCoroutine(YieldForTotalScore(.03f));
                  if (unlockInt > 0)
                  {
                        unlockInt -= 1;
                        unlockIn.Text = unlockInt.ToString();
                  }
                  

            }
            else
                  if (firstUnlock && unlockInt <= 0 && level < 6)
            {
                  // When counting ends, a level that was locked at Start and below 6 and has now
                  // reached the threshold shows the unlock panel after 1 s.
                  StartCoroutine(YieldForUnlock(1f));
          
                 
                  {
                        // For a signed-in user, levels 1 to 5 each report full progress on one
                        // achievement; only the first two log from their callbacks.
                        if (Social.localUser.authenticated)
                        {
                              if (level == 1)
                              {
                                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_LEVEL_2", 100.0d, (bool success) =>
                                    {
                                          Debug.Log("Level 2 unlocked achev");
                                    });
                              }
                              if (level == 2)
                              {
                                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_LEVEL_3", 100.0d, (bool success) =>
                                    {
                                          Debug.Log("Level 3 unlocked achev");
                                    });
                              }
                              if (level == 3)
                              {
                                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_LEVEL_4", 100.0d, (bool success) =>
                                    {
                                    });
                              }
                              if (level == 4)
                              {
                                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_LEVEL_5", 100.0d, (bool success) =>
                                    {
                                    });
                              }
                              if (level == 5)
                              {
                                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_LEVEL_6", 100.0d, (bool success) =>
                                    {
                                    });
                              }
                        }
                  }
            }
      }

      IEnumerator YieldForUnlock(float i)
      {
            yield return new WaitForSeconds(i);
            slamAudio.Play();
            levelUnlocked.IsVisible = true;
            levelUnlocked.IsInteractive = true;
      }

      private dfPanel panel;

      public dfPanel greyBack;
      public dfPanel thumbStick;
      public dfSprite jumpButt;
      public dfButton jumpButton;
      public dfButton pauseButton;
      public dfPanel healthScore;
      public dfPanel levelUnlocked;
      public StatTracker stats;

      public AudioSource whooshAudio;
      public AudioSource heartAudio;
      public AudioSource swordAudio;
      public AudioSource slamAudio;
      public AudioSource thumpAudio;
      public AudioSource whackAudio;
      public WalloFire walloFire;

      public dfScrollPanel heartPanel;
      public dfScrollPanel swordPanel;
      public dfScrollPanel noDeaths;
      public dfScrollPanel streakPanel;
      public dfLabel heartScore;
      public dfLabel swordScore;
      public dfLabel deathScore;
      public dfLabel streakScore;
      public dfLabel finalScore;
      public dfPanel deathPanel;
      public dfLabel unlockIn;
      public dfLabel highScore;

      private Vector2 onScreen;
      private Vector2 start;
      private Vector2 target;

      private float opacityTarget;

      private int streakBonus;

      private int unlockInt;
      private int scoreCounter;
      private int scoreTarget;

      private int level;
      private bool firstUnlock;

}

/*
 * When the attached button is clicked, starts Play Games sign-in and colours the button green if
 * it succeeds or red if it fails.
 */
using UnityEngine;
using DaikonForge;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class googleplaysignintest : MonoBehaviour {

	private dfButton thisbutton;

      public googleplaysignintest() 
      {
            
      }

      
      
      /// <summary>
      /// Must run before any click, since the sign-in callback colours the button cached here.
      /// </summary>
      public void Start () 
      {
            thisbutton = this.GetComponent<dfButton>();
      }

      public void OnMouseUp(dfControl source, dfMouseEventArgs args) 
      {
           
            
            // Activates the Play Games platform as Unity's Social implementation on each click,
            // before authenticating through Social.localUser.
            PlayGamesPlatform.Activate();

            Social.localUser.Authenticate((bool success) => 
            {
                  if (success)
                  {
                        thisbutton.NormalBackgroundColor = Color.green;
                        thisbutton.FocusBackgroundColor = Color.green;
                  }
                  else
                  {
                        thisbutton.NormalBackgroundColor = Color.red;
                        thisbutton.FocusBackgroundColor = Color.red;
                  }

            });
      }//end OnMouseUp
}

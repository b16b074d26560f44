/*
 * Runs the main menu: ad setup, a looping bird animation, an Escape-triggered quit confirmation
 * and buttons that open other scenes. The isQuit flag stops Escape from reopening the quit dialog
 * while it is showing, and noBtn clears it again. Start parks the quit dialog at a side position
 * and hides its yes/no buttons; Update and noBtn move it in and out. Play runs as a chain of
 * iTween callbacks: playBtnPressed moves the logo, its completion calls PlayAction, and that
 * punch's completion calls nextScene to load scene 2.
 */
using UnityEngine;
using System.Collections;

public class IC_Mainmenu : MonoBehaviour
{
		bool isSoundClick;
		/// <summary>
		/// True while the quit dialog is open; it blocks repeated Escape handling.
		/// </summary>
		bool isQuit;
	
		void Start ()
		{	
				isQuit = false;
				GSSdk.Instance.LogScreen("inside mainmenu");
				// Ads show when REMOVEAD_LOCKED is true or was never stored. Otherwise the banner
				// is hidden, but only if admobBanner is set.
				if(PlayerPrefsX.GetBool("REMOVEAD_LOCKED",true))
				{
						GSSdk.Instance.ShowBanner();
						GSSdk.Instance.ShowSequence(0);
				}
				else
				{
					if(GSSdk.Instance.admobBanner)
					{
			GSSdk.Instance.HideBanner();
					}
					Debug.Log("hide admob");
				}
				GameManager.Instance.sceneNo = 0;
				// The restore button starts invisible and disabled, and nothing in this class
				// re-enables it.
				GameObject.Find("sprRestoreBtn").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
				GameObject.Find("sprRestoreBtn").GetComponent<tk2dButton>().enabled = false;
				buttonsDisabled();
				GameObject.Find("blacksheet").renderer.enabled = false;
				// The quit dialog waits at this parked x position. Update moves it to near x 0,
				// and noBtn puts it back here.
				GameObject.Find("quitDialog").transform.position = new Vector3 (-7.818308f, 0.1365304f, 10);
				// Raises the star particles' sorting order so they draw above renderers with a
				// lower order.
				GameObject.Find("stars1").particleSystem.renderer.sortingOrder = 13;
				birdAnim();
         StartCoroutine(ShowRateUsDialog());
        }
	
		/// <summary>
		/// Resets the birds to the left x and tweens them linearly to x 5.54 over 20.1 s. The
		/// onComplete callback calls birdAnim again, so the flight loops for as long as the scene
		/// runs.
		/// </summary>
		void birdAnim(){
				GameObject.Find("birds").transform.position=new Vector2(-5.48f,0.8958024f);
				iTween.MoveTo(GameObject.Find("birds"),iTween.Hash("x",5.54f,"time",20.1f,"easeType",iTween.EaseType.linear,"onComplete","birdAnim","oncompletetarget",gameObject));
		}
	
    IEnumerator ShowRateUsDialog(){
        // This check also requires isRatingFirstTime, which defaults to false. On a first
        // main-menu visit nothing is shown and the flag is set, so the dialog can appear from the
        // next visit on, or after the final scene has run.
        if (PlayerPrefsX.GetBool("RatingDialogs")==false && PlayerPrefsX.GetBool("isRatingFirstTime")==true) {
            yield return new WaitForSeconds(1.0f);
            iTween.MoveTo(GameObject.Find("RatingDialog"),iTween.Hash("position",new Vector3(0,0,0),"easeType",iTween.EaseType.easeOutBounce,"time",1.0f, "oncompletetarget",gameObject));
        }
        PlayerPrefsX.SetBool ("isRatingFirstTime", true);
    }
		
		
		void Update ()
		{
				// GetKeyDown fires once per press, so holding Escape does not repeat this block.
				if (Input.GetKeyDown(KeyCode.Escape) && !isQuit) {
						isQuit = true;
						GameObject.Find("blacksheet").renderer.enabled = true;
						GameObject.Find("nobtn").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
						GameObject.Find("yesBtn").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
						GameObject.Find("nobtn").GetComponent<tk2dButton>().enabled = true;
						GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled = true;
						// The menu buttons move down to a low y while the dialog shows; noBtn
						// restores them.
						GameObject.Find("menuButtons").transform.position = new Vector2 (-0.2f, -6.01f);
						GameObject.Find("quitDialog").transform.position = new Vector3 (-0.03446198f, 0.1365304f, 10);
			
				}
		}
	
		public void chAction(){
				}
		public void playBtnPressed(){
						GSSdk.Instance.LogScreen("play button pressed");
						GameObject.Find("sprPlayBtn").GetComponent<tk2dButton>().enabled = false;
						GameObject.Find("sprMoreFunBtn").GetComponent<tk2dButton>().enabled = false;
						GameObject.Find("menuButtons").transform.position=new Vector2(-0.2f,-6.01f);
						GameObject.Find("sprPlayBtn").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
						GameObject.Find("sprMoreFunBtn").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
						// The chain continues in PlayAction once the logo reaches its target.
						iTween.MoveTo(GameObject.Find("sprLogo"),iTween.Hash("x",0.2079583f,"y",-0.05142111f,"easeType",iTween.EaseType.easeInOutBack,"time",1,"onComplete","PlayAction","oncompletetarget",gameObject));
				}
	
	public void PlayAction(){
		// The punch lasts 3.7 s, and its completion loads the next scene through nextScene.
		iTween.PunchScale(GameObject.Find("sprLogo"),iTween.Hash("x",0.3,"y",0.3,"time",3.7,"onComplete","nextScene","oncompletetarget",gameObject));
			 GameObject.Find("button Click").audio.Play();
	}	
		public void nextScene(){
			Application.LoadLevel(2);
			 GameObject.Find("button Click").audio.Play();
		}
		public void storeBtnPressed(){
			GSSdk.Instance.LogScreen("store button pressed");
			Application.LoadLevel(10);
		}
		public void removeAdBtnPressed(){
		}
		
		public void morefunBtnPressed(){
				GSSdk.Instance.LogScreen("morefun button pressed");	
				Application.OpenURL(GSSdk.Instance.gpMoreFunURL);
				GameObject.Find("button Click").audio.Play();
		}
		public void soundBtnPressed(){
			 GameObject.Find("button Click").audio.Play();
			GSSdk.Instance.LogScreen("sound button pressed");	
		}
		public void customAdmobPressed(){
		}
	  public void yesBtn(){
		Application.Quit();	
		GameObject.Find("button Click").audio.Play();
	  }
	  /// <summary>
	  /// Undoes the Escape handling in Update: it hides the sheet, parks the dialog, returns the
	  /// menu buttons and hides yes/no. It then resets isQuit so Escape works again.
	  /// </summary>
	  public void noBtn(){
			 GameObject.Find("button Click").audio.Play();
		GameObject.Find("blacksheet").renderer.enabled = false;
		GameObject.Find("quitDialog").transform.position = new Vector3 (-7.818308f, 0.1365304f, 10);
		GameObject.Find("menuButtons").transform.position = new Vector2 (-0.07f, -1.52f);
				buttonsDisabled ();
				isQuit = false;
	  }
	  void restoreBtnPressed(){
	  }
		
		/// <summary>
		/// Hides the quit yes/no buttons with alpha 0 and disables their input. Object names are
		/// matched exactly, including the lowercase "nobtn".
		/// </summary>
		void buttonsDisabled(){
				GameObject.Find("nobtn").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
				GameObject.Find("yesBtn").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
				GameObject.Find("nobtn").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled = false;
		}
}

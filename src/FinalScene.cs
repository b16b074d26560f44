/*
 * Builds the finished ice cream on the last scene from the choices held in the GameManager
 * singleton, then offers home and replay navigation. Start first hides the replay confirmation
 * dialog and makes every topping sprite fully transparent. It then re-shows only the toppings
 * whose selected flag is set, naming each sprite by a prefix plus the stored number.
 * replayBtnPressed dims the screen, disables the four main buttons and raises a yes/no dialog.
 * replayYes and replayNo both undo that dialog state, but only replayYes goes on to load scene 2.
 */
using UnityEngine;
using System.Collections;

public class FinalScene : MonoBehaviour
{
         void Start ()
		{

				Debug.Log("in finaaaaaaal scene");
				GSSdk.Instance.LogScreen("inside finalscene");

				// PlayerPrefsX returns the default true when the key was never stored, so the ad
				// sequence plays unless the flag was saved as false.
				if(PlayerPrefsX.GetBool("REMOVEAD_LOCKED",true))
				{
					GSSdk.Instance.ShowSequence(3);
				}
				// The dialog and its buttons start hidden and unclickable; replayBtnPressed turns
				// them back on.
				GameObject.Find("replayDialog").renderer.enabled=false;
				GameObject.Find("noBtn").renderer.enabled=false;
				GameObject.Find("yesBtn").renderer.enabled=false;
				GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("blackSheet").renderer.enabled=false;
				// Alpha 0 hides every topping first; each branch below restores alpha 1 only for a
				// chosen topping, so unchosen ones stay invisible.
				GameObject.Find("buntyObj").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				GameObject.Find("cookieObj").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				GameObject.Find("fruitObj").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				GameObject.Find("choclateObj").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				GameObject.Find("faceObj").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				// The sprite name is the flavor number followed by a fixed suffix, e.g.
				// selectedFlavor 2 gives "2Anim4".
				GameObject.Find("iceCreamFlavor").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor+"Anim4");
				if(GameManager.Instance.isbuntySelected){
						// For example, buntySelectedno 3 selects the sprite "bunty3".
						GameObject.Find("buntyObj").GetComponent<tk2dSprite>().SetSprite("bunty"+GameManager.Instance.buntySelectedno);
						GameObject.Find("buntyObj").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
				}
				if(GameManager.Instance.iscookieSelected){
						GameObject.Find("cookieObj").GetComponent<tk2dSprite>().SetSprite("cookie"+GameManager.Instance.cookieSelectedno);
						GameObject.Find("cookieObj").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
						// The cookie is moved to the stored position only when isCookie is also
						// set; otherwise it keeps its scene position. Assigning a Vector2 sets z
						// to 0.
						if(GameManager.Instance.isCookie){
								GameObject.Find("cookieObj").transform.position=new Vector2(GameManager.Instance.initialPosFinalCookie.x,GameManager.Instance.initialPosFinalCookie.y);
						}
				}
				if(GameManager.Instance.isfruitSelected){
						GameObject.Find("fruitObj").GetComponent<tk2dSprite>().SetSprite("fruit"+GameManager.Instance.fruitSelectedno);
						GameObject.Find("fruitObj").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
						if(GameManager.Instance.isFruit){
								GameObject.Find("fruitObj").transform.position=new Vector2(GameManager.Instance.initialPosFinalFruit.x,GameManager.Instance.initialPosFinalFruit.y);
						}
				}
				if(GameManager.Instance.ischoclateSelected){
						// The chocolate choice uses the "syrup" prefix, not the object's own name.
						GameObject.Find("choclateObj").GetComponent<tk2dSprite>().SetSprite("syrup"+GameManager.Instance.choclateSelectedno);
						GameObject.Find("choclateObj").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
				}
				if(GameManager.Instance.isfaceSelected){
						GameObject.Find("faceObj").GetComponent<tk2dSprite>().SetSprite("face"+GameManager.Instance.faceSelectedno);
						GameObject.Find("faceObj").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
				}
				StartCoroutine(ShowRateUsDialog());

		}
	
	/// <summary>
	/// Slides RatingDialog to the origin with a bounce after one second, unless RatingDialogs is
	/// true. Either way it then sets isRatingFirstTime, which the main menu requires before it
	/// shows its own rating dialog.
	/// </summary>
	IEnumerator ShowRateUsDialog(){
		if (PlayerPrefsX.GetBool("RatingDialogs")==false) {
			yield return new WaitForSeconds(1.0f);
			iTween.MoveTo(GameObject.Find("RatingDialog"),iTween.Hash("position",new Vector3(0,0,0),"easeType",iTween.EaseType.easeOutBounce,"time",1.0f, "oncompletetarget",gameObject));
		}
		PlayerPrefsX.SetBool ("isRatingFirstTime", true);
	}
	
		
		
	void Update ()
		{
			
		}
	
		/// <summary>
		/// Clears every selection flag and the flavor before loading scene 1, so a later visit here
		/// shows only toppings chosen afresh.
		/// </summary>
		public void homeBtnPressed(){
				GSSdk.Instance.LogScreen("Home Button Clicked");
				Debug.Log("homeBtnPressed");
				GameObject.Find("button Click").audio.Play();	
				GameManager.Instance.isbuntySelected=false;
				GameManager.Instance.isfruitSelected=false;
				GameManager.Instance.isfaceSelected=false;
				GameManager.Instance.ischoclateSelected=false;
				GameManager.Instance.iscookieSelected=false;
				GameManager.Instance.selectedFlavor=0;
				Application.LoadLevel(1);	
		}
	
		/// <summary>
		/// The selections are cleared as soon as the dialog opens, whichever answer follows.
		/// </summary>
		public void replayBtnPressed(){
			GameObject.Find("button Click").audio.Play();
				GameManager.Instance.isbuntySelected=false;
				GameManager.Instance.isfruitSelected=false;
				GameManager.Instance.isfaceSelected=false;
				GameManager.Instance.ischoclateSelected=false;
				GameManager.Instance.iscookieSelected=false;
				GameManager.Instance.selectedFlavor=0;
				Debug.Log("replayBtnPressed");
				// The black sheet and the disabled main buttons keep input on the dialog until yes
				// or no is chosen.
				GameObject.Find("blackSheet").renderer.enabled=true;
				GameObject.Find("Btn_camera").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("Btn_facebook").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("Btn_Home").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("Btn_replay").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("replayDialog").renderer.enabled=true;
				GameObject.Find("noBtn").renderer.enabled=true;
				GameObject.Find("yesBtn").renderer.enabled=true;
				iTween.PunchScale(GameObject.Find("replayDialog"),iTween.Hash( "x",0.3,"y",0.3, "time",1,"oncompletetarget",gameObject));
				GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled=true;
		}
		/// <summary>
		/// Reverses the dialog setup of replayBtnPressed, re-enabling the four main buttons and
		/// hiding the sheet, then loads scene 2.
		/// </summary>
		private void replayYes(){
			GameObject.Find("button Click").audio.Play();
		GSSdk.Instance.LogScreen("Replay Button Clicked");
				GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("noBtn").renderer.enabled=false;
				GameObject.Find("yesBtn").renderer.enabled=false;
				GameObject.Find("replayDialog").renderer.enabled=false;
				GameObject.Find("Btn_camera").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("Btn_facebook").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("Btn_Home").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("Btn_replay").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("blackSheet").renderer.enabled=false;
				Application.LoadLevel(2);
		}
		/// <summary>
		/// Performs the same teardown as replayYes without logging or loading a scene, so the
		/// player stays on the final scene.
		/// </summary>
		private void replayNo(){
			GameObject.Find("button Click").audio.Play();
				GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("noBtn").renderer.enabled=false;
				GameObject.Find("yesBtn").renderer.enabled=false;
				GameObject.Find("replayDialog").renderer.enabled=false;
				GameObject.Find("Btn_camera").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("Btn_facebook").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("Btn_Home").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("Btn_replay").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("blackSheet").renderer.enabled=false;
		}
}

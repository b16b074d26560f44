/*
 * Runs the store scene. It logs the screen and slides Content out to x = -22.55 and back to about
 * -0.33 through actionCompleted. Each buy button purchases one entry of SoomlaTest.goods, indexes
 * 0 to 3. The back button returns to the recorded scene.
 */
using UnityEngine;
using Soomla.Store;
using Soomla;
public class SSTouchScript : MonoBehaviour
{

	GameObject bgSoundObject;
	private bool isfirst = false;
	private float speed = 10;

	private bool isDragble = true;
	// Use this for initialization
	void Start ()
	{
		GSSdk.Instance.LogScreen("store scene");

		GSSdk.Instance.LogScreen("inside storescene");
		// GetBool defaults to true, so a missing key counts as still locked and the sequence is
		// shown.
		if(PlayerPrefsX.GetBool("REMOVEAD_LOCKED",true)){
			GSSdk.Instance.ShowSequence(4);
		}

		iTween.MoveTo (GameObject.Find ("Content"), iTween.Hash ("x",-22.55f, "easeType", iTween.EaseType.linear, "time", 0.6f,
			"oncomplete","actionCompleted", "oncompletetarget", gameObject));
	}

	void actionCompleted(){
		// Second half of the opening slide, started by the first tween's oncomplete.
		iTween.MoveTo (GameObject.Find ("Content"), iTween.Hash ("x",-0.3345349f, "easeType", iTween.EaseType.linear, "time", 0.6f, 
			"oncomplete",string.Empty, "oncompletetarget", gameObject));
	}

	public void Buy_remove_Ads_ButtonClick() {

		
		// Buys by the item id at a fixed index, so the order of SoomlaTest.goods decides which
		// product each button buys.
		StoreInventory.BuyItem(SoomlaTest.goods[0].ItemId);
	}
	
	public void Buy_waffle_ButtonClick() {
		
		StoreInventory.BuyItem(SoomlaTest.goods[1].ItemId);
	}

	public void Buy_adson_ButtonClick() {
		
		StoreInventory.BuyItem(SoomlaTest.goods[2].ItemId);
	}

	public void Buy_flavours_ButtonClick() {

		StoreInventory.BuyItem(SoomlaTest.goods[3].ItemId);
	}
	
	public void backButton() {
		
		GameObject.Find("button Click").audio.Play();

		// Scenes 8, 3 and 7 are returned to directly. Any other recorded sceneNo goes to scene 1.
		if (GameManager.Instance.sceneNo == 8) {
			Application.LoadLevel(GameManager.Instance.sceneNo);
				} else if (GameManager.Instance.sceneNo == 3) {
			Application.LoadLevel(GameManager.Instance.sceneNo);
				} else if(GameManager.Instance.sceneNo == 7){
					Application.LoadLevel(GameManager.Instance.sceneNo);
					} else {
			Application.LoadLevel(1);
		}
	}
}

/*
 * Runs the topping screen, scene 8. It shows the flavour and cone chosen earlier from GameManager,
 * hides the five topping slots and the next button, and slides the Content panel up and back down.
 * Each topping button stores its tk2dUIItem tag in GameManager and shows the matching sprite, and
 * picking a face is what reveals and enables next.
 */
using UnityEngine;

public class addson : MonoBehaviour {

	public tk2dSpriteCollectionData collection;
	// Use this for initialization
	void Start () 
	{
		GameManager.Instance.sceneNo=8;
		GameObject.Find("stars").particleSystem.renderer.sortingOrder=13;

		// Sprite names are built from GameManager state, e.g. cone 2 shows "cone2"; each name must
		// exist in the sprite collection.
		GameObject.Find("iceCreamFlavor").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor+"Anim4");
		GameObject.Find("iceCreamCover").GetComponent<tk2dSprite>().SetSprite("cone" + GameManager.Instance.SelectedCone);
		// Alpha 0 hides these objects without deactivating them, so GameObject.Find, which sees
		// only active objects, still finds them in the handlers.
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("buntyObj").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
        GameObject.Find("cookieObj").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
        GameObject.Find("fruitObj").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
        GameObject.Find("choclateObj").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
        GameObject.Find("faceObj").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		// Moves Content to local y 11.49 over 1.6 s, then calls actionCompleted on this object,
		// which brings it back to y 0 in 0.6 s.
		iTween.MoveTo(GameObject.Find("Content"),iTween.Hash("y",11.49f,"easeType",iTween.EaseType.linear,"islocal" , true,"time" ,1.6f,"oncomplete" , "actionCompleted"  ,  "oncompletetarget" , gameObject));	
	}
	void actionCompleted()
	{
		iTween.MoveTo(GameObject.Find("Content"),iTween.Hash("y",0f,"easeType", iTween.EaseType.linear, "islocal" , true,"time" , 0.6f,"oncomplete" ,  string.Empty,"oncompletetarget" , gameObject));	
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void backBtnPressed()
	{
		GameObject.Find("button Click").audio.Play();
		// Back goes to scene index 7 and next to 9.
		Application.LoadLevel(7);
	}
	
	void nextBtnPressed()
	{
		GameObject.Find("button Click").audio.Play();
		Application.LoadLevel(9);
	}
	
	/// <summary>
	/// The tag is both stored and appended to "bunty" to pick the sprite, so tag "1" shows
	/// "bunty1"; the slot is then made opaque. The other topping handlers follow this pattern.
	/// </summary>
	public void buntyBtnPressed(tk2dUIItem item)
	{
		GameManager.Instance.isbuntySelected=true;
		GameManager.Instance.buntySelectedno =item.tag;
		GameObject.Find("buntyObj").GetComponent<tk2dSprite>().SetSprite("bunty"+item.tag);
		GameObject.Find("buntyObj").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	public void cookieBtnPressed(tk2dUIItem item)
	{
		GameManager.Instance.cookieSelectedno =item.tag;
		GameManager.Instance.iscookieSelected=true;
		Debug.Log("cookie tagno:"+item.tag);
		GameObject.Find("cookieObj").GetComponent<tk2dSprite>().SetSprite("cookie"+item.tag);
		GameObject.Find("cookieObj").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	public void fruitBtnPressed(tk2dUIItem item)
	{
		GameManager.Instance.fruitSelectedno =item.tag;
		GameManager.Instance.isfruitSelected=true;
		GameObject.Find("fruitObj").GetComponent<tk2dSprite>().SetSprite("fruit"+item.tag);
		GameObject.Find("fruitObj").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	public void choclateBtnPressed(tk2dUIItem item)
	{
		GameManager.Instance.choclateSelectedno =item.tag;
		GameManager.Instance.ischoclateSelected=true;
		GameObject.Find("choclateObj").GetComponent<tk2dSprite>().SetSprite("syrup"+ item.tag);
		GameObject.Find("choclateObj").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	/// <summary>
	/// Only this handler turns the next button on, so the player moves on once a face is chosen,
	/// whatever else is picked.
	/// </summary>
	public void faceBtnPressed(tk2dUIItem item)
	{
		GameManager.Instance.faceSelectedno =item.tag;
		GameManager.Instance.isfaceSelected=true;
		GameObject.Find("faceObj").GetComponent<tk2dSprite>().SetSprite("face"+item.tag);
		GameObject.Find("faceObj").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=true;

	}
}

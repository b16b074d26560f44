/*
 * Builds a picker dialog of dress-up items at runtime from tk2d sprites in one collection, and
 * handles taps on it. Update polls a GameManager flag and calls loadDialog, which reads
 * GameManager.Instance.s_DialogObjectName to choose a sprite-name prefix, grid origin and spacing.
 * It then spawns the background, the close cross and ten item sprites as children of this object
 * and lays the items out row by row. A tap on an item goes to clickOnItem, which either passes the
 * item number to mainScript or, when that item's PlayerPrefsX lock flag is set, clears state and
 * loads another level. Closing ends in destroyChilds, which removes the children and re-enables
 * the buttons cached in Start.
 */
using UnityEngine;
using System.Collections;

public class toppingsDialogScene : MonoBehaviour {

	/// <summary>
	/// Every sprite this dialog creates takes this collection, and sprites are looked up in it by
	/// name.
	/// </summary>
	public tk2dSpriteCollectionData collection;

	private tk2dSprite bgSprite;
	private tk2dSprite crossSprite;

	private string gameObjName;
	private GameObject dialogBgGO, dialogCrossGO;

	private GameObject lockObj;
	
	private GameObject smile;
	/// <summary>
	/// Base sorting order: items draw at sortOrder, the cross one below it and the background two
	/// below, so items end up on top.
	/// </summary>
	public int sortOrder;
	private float startX, startY, horPad, verPad;
	private int rows; 
	private int cols ;
	/// <summary>
	/// Holds the item tk2dSprites in creation order, so index k is item k+1; the layout loop
	/// positions items through it.
	/// </summary>
	private ArrayList ItemList;
	/// <summary>
	/// Incremented once per item created in loadDialog; the layout loop stops placing items at this
	/// count.
	/// </summary>
	private int numberofElements;
	private bool itemsFinished = false;
	private float xIncrement;

	private GameObject mParentGm;

	public toppings mainScript;

	private GameObject buttonClickSoundObject;

	GameObject BtnCandle;
	GameObject BtnSideorder;
	GameObject Btntooping;

	private GameObject itemGO;

	// Use this for initialization
	void Start () {
		Debug.Log ("HERE");
		// EnableButtons, run from destroyChilds, re-enables each child of this object, so
		// destroyChilds must not run before Start.
		GameManager.Instance.buttonsDressup = GameObject.Find ("buttons");
		mainScript = new toppings ();
	}

	/// <summary>
	/// num is the 1-based item number used in the lock key; tapping item 3 under Mask reads
	/// MASK_3_LOCKED. Mask, Cloth, Hat and stethoscope count as unlocked when no flag is stored,
	/// while both bandage kinds count as locked, matching the lock overlays drawn in loadDialog. A
	/// locked tap destroys the vegetableList objects and this dialog's children before loading
	/// another scene. An unlocked tap hands num to mainScript and closes the dialog. The plain
	/// bandage category has no branch here.
	/// </summary>
	private void clickOnItem(int num) {
		if (GameManager.Instance.s_DialogObjectName.Equals ("Mask")) {

			if(PlayerPrefsX.GetBool ("MASK_"+num+"_LOCKED", false)){
				DestroyMainObject();
				destroyChilds();
				Application.LoadLevel(7);
			}else{	
				mainScript.addSelectedItem (num);
				destroyChilds ();
			}
		
		} else if (GameManager.Instance.s_DialogObjectName.Equals ("fingerbandages")) {
			if(PlayerPrefsX.GetBool ("FINGERBANDAGE_"+num+"_LOCKED", true)){
				DestroyMainObject();
				destroyChilds();
				Application.LoadLevel(6);
			}else{
				mainScript.addSelectedItem (num);
				destroyChilds ();
			}

		} else if (GameManager.Instance.s_DialogObjectName.Equals ("thumbbandages")) {
			if(PlayerPrefsX.GetBool ("BANDAGE_"+num+"_LOCKED", true)){
				DestroyMainObject();
				destroyChilds();
				Application.LoadLevel(6);
			}else{
				mainScript.addSelectedItem (num);
				destroyChilds ();
			}
			
		} else if (GameManager.Instance.s_DialogObjectName.Equals ("Cloth")) {
			if(PlayerPrefsX.GetBool ("CLOTH_"+num+"_LOCKED", false)){
				DestroyMainObject();
				destroyChilds();
				Application.LoadLevel(7);
			}else{
				mainScript.addSelectedItem (num);
				destroyChilds ();
			}
			
		} else if (GameManager.Instance.s_DialogObjectName.Equals ("Hat")) {
			if(PlayerPrefsX.GetBool ("HAT_"+num+"_LOCKED", false)){
				DestroyMainObject();
				destroyChilds();
				Application.LoadLevel(7);
			}else{
				mainScript.addSelectedItem (num);
				destroyChilds ();
			}
			
		} else if (GameManager.Instance.s_DialogObjectName.Equals ("stethoscope")) {
			if(PlayerPrefsX.GetBool ("STETHOSCOP_"+num+"_LOCKED", false)){
				DestroyMainObject();
				destroyChilds();
				Application.LoadLevel(7);
			}else{
				mainScript.addSelectedItem (num);
				destroyChilds ();
			}
			
		}

	} 

	private void crossButtonClicked() {
		// 1080 degrees is three full turns, so the dialog spins and lands at the same visual
		// orientation while it shrinks to zero over 0.2 seconds; destroyChilds runs on this object
		// once the scale tween completes.
		iTween.RotateTo (GameObject.Find ("dialog"), iTween.Hash ("z", 1080, "time", .2f));

		iTween.ScaleTo(GameObject.Find("dialog"), iTween.Hash("x", 0, "y", 0, "oncomplete", "destroyChilds", "oncompletetarget", gameObject, "time", 0.2F));
	

	}

	// Update is called once per frame
	void Update () {
		// The flag is cleared before loading, so the dialog is built once per request and not on
		// every frame.
		if (GameManager.Instance.b_IsDialogClicked) {
			GameManager.Instance.b_IsDialogClicked=false;
			Debug.Log("HERE");
			loadDialog();
		}
	
	}
	public void loadDialog() {
		dialogBgGO = new GameObject ("bgDialog");
		dialogCrossGO = new GameObject ("crossDialog");

		dialogBgGO.transform.parent = gameObject.transform;
		dialogCrossGO.transform.parent = gameObject.transform;
		dialogBgGO.AddComponent<BoxCollider> ();
		dialogBgGO.GetComponent<BoxCollider> ().center = new Vector3(0,0,-5);
		dialogBgGO.GetComponent<BoxCollider> ().size = new Vector3(8,7,0);



		bgSprite = dialogBgGO.AddComponent<tk2dSprite> ();
		crossSprite = dialogCrossGO.AddComponent<tk2dSprite>();


		bgSprite.Collection = collection;
		crossSprite.Collection = collection;



		// This numeric id is replaced by the name lookup in SetSprite below.
		crossSprite.spriteId = 25;


		bgSprite.SetSprite (bgSprite.Collection.GetSpriteIdByName ("dlg box"));










		crossSprite.SetSprite (crossSprite.Collection.GetSpriteIdByName ("cross"));


		Dialogbtn btnScriptAdd = (Dialogbtn)dialogCrossGO.AddComponent ("Dialogbtn");

		



		// Tapping the cross starts the closing animation in crossButtonClicked.
		btnScriptAdd.TouchDown_Click_Event += crossButtonClicked;





		bgSprite.scale = new Vector3 (1.1f, 1.1f, 1.1f);











		bgSprite.SortingOrder = sortOrder - 2;
		crossSprite.SortingOrder = sortOrder - 1;


		bgSprite.transform.position = new Vector3 (0f,  0);
		crossSprite.transform.position = new Vector3 (-0.02097893f,  2.965449f);

		
		//load bandage dialog


		if (GameManager.Instance.s_DialogObjectName.Equals ("bandage")) {




			
			
			// Each branch sets the sprite-name prefix, the top-left item position and the gaps
			// between items, and every category uses 5 rows of 2. If no name matches, the values
			// left from the previous load are used.
			gameObjName="bandd_";
			
			startX = -1.2f;
			startY = 0.4f;
			horPad = 0.833227f;
			verPad = 0.3f;
			
			
			rows = 5;
			cols = 2;
			

		} else if (GameManager.Instance.s_DialogObjectName.Equals ("Mask")) {
			




			gameObjName="maskd_";
			startX = -0.7f;
			startY = 1.6f;
			horPad = 0.233227f;
			verPad = 0.35f;
			
			
			rows = 5;
			cols = 2;

						
		} else if (GameManager.Instance.s_DialogObjectName.Equals ("fingerbandages")) {
			Debug.Log("thumb bandages");
			gameObjName="fingerbandageThumbnail_";
			startX = -0.7f;
			startY = 2.2f;
			horPad = 0.833227f;
			verPad = 0.3f;
			
			
			rows = 5;
			cols = 2;
			
			
		} else if (GameManager.Instance.s_DialogObjectName.Equals ("thumbbandages")) {
			Debug.Log("thumb bandages");
			gameObjName="thumbbandage_";
			startX = -0.7f;
			startY = 2.2f;
			horPad = 0.833227f;
			verPad = 0.2f;
			
			
			rows = 5;
			cols = 2;
			
		}
		else if (GameManager.Instance.s_DialogObjectName.Equals ("Cloth")) {



			
			
			gameObjName="clothd_";
			
			startX = -0.7f;
			startY = 2.1f;
			horPad = 0.833227f;
			verPad = 0.2f;
			
			
		


			rows = 5;
			cols = 2;
			
		} else if (GameManager.Instance.s_DialogObjectName.Equals ("Hat")) {
			
			
			gameObjName="hatd_";
			
			startX = -0.7f;
			startY = 1.6f;
			horPad = 0.733227f;
			verPad = 0.4f;
			
			
			rows = 5;
			cols = 2;
			
		} else if (GameManager.Instance.s_DialogObjectName.Equals ("stethoscope")) {




			gameObjName="sethod_";
			startX = -0.7f;
			startY = 1.7f;
			horPad = 0.833227f;
			verPad = 0.5f;
			
			
			rows = 5;
			cols = 2;
		}
		

		ItemList = new ArrayList ();



		//create dress up objects



		for (int i=1; i<=(rows*cols); i++, numberofElements++) {
			
			// Objects are named, and sprites looked up, as prefix plus the 1-based index; for
			// example, the fourth Mask item is maskd_4.
			itemGO = new GameObject (gameObjName+i);
			itemGO.transform.parent = gameObject.transform;
			
			tk2dSprite spriteImage = itemGO.AddComponent<tk2dSprite> ();
			
			// Dialogbtn has been used to call event of dialog box
			btnScriptAdd = (Dialogbtn) itemGO.AddComponent ("Dialogbtn");
			// The item's 1-based number is stored on its button, and clickOnItem, subscribed next,
			// takes that kind of number.
			btnScriptAdd.nameOfParent=i;
			
			
			btnScriptAdd.TouchDown_Click_Event_with_int_params +=  clickOnItem;
			
			spriteImage.Collection = collection;
			// This id is replaced right away by the name lookup on the next line.
			spriteImage.spriteId = i;
			spriteImage.SetSprite (spriteImage.Collection.GetSpriteIdByName (gameObjName + i));
			
			spriteImage.SortingOrder = sortOrder;
			
			ItemList.Add (spriteImage);

			if (GameManager.Instance.s_DialogObjectName.Equals ("thumbbandages")) {
					Debug.Log("in the dialog box");
				if(PlayerPrefsX.GetBool ("BANDAGE_"+i+"_LOCKED", true)){
					// The new item still sits at the world origin, so placing the lock there
					// centers it on the item; as a child, it then follows the item when the layout
					// moves it.
					GameObject lockGO= new GameObject("lock");
					lockGO.transform.parent=itemGO.transform;
					
					tk2dSprite spriteimg=lockGO.AddComponent<tk2dSprite>();
					spriteimg.Collection=collection;
					spriteimg.SetSprite (spriteimg.Collection.GetSpriteIdByName ("lock"));	
					spriteimg.transform.localScale=new Vector3(0.5f,0.5f,0f);
					spriteimg.transform.position=new Vector3(0,0,0);
					
					// Sorting order 140 draws the lock above the item whenever sortOrder is lower
					// than that.
					spriteimg.SortingOrder=140;

				}
			
				
				
			}
			else if (GameManager.Instance.s_DialogObjectName.Equals ("fingerbandages")) {
				// The same lock overlay as above, keyed by FINGERBANDAGE_i_LOCKED with default
				// locked.
				if(PlayerPrefsX.GetBool ("FINGERBANDAGE_"+i+"_LOCKED", true)){
					GameObject lockGO= new GameObject("lock");
					lockGO.transform.parent=itemGO.transform;
					
					tk2dSprite spriteimg=lockGO.AddComponent<tk2dSprite>();
					spriteimg.Collection=collection;
					spriteimg.SetSprite (spriteimg.Collection.GetSpriteIdByName ("lock"));		
					spriteimg.transform.position=new Vector3(0,0,0);
					spriteimg.transform.localScale=new Vector3(0.5f,0.5f,0f);
					
					// This lock sorts at 40, so it shows above the item only when sortOrder is
					// below 40.
					spriteimg.SortingOrder=40;
					
				}
			}
			
			
			
		}
		// Spacing for all items uses the bounds of the first item.
		float itemWidth = ((tk2dSprite) ItemList [0]).GetBounds ().size.x;
		float itemHeight = ((tk2dSprite) ItemList [0]).GetBounds ().size.y;
		
		for (int r = 0; r<rows; r++) {

			xIncrement = startX;
			for(int c =0; c<cols;c++) {
				// Row-major indexing: with 2 columns, row 1, column 0 is index 2, which is item 3.
				if(r * cols +c < numberofElements) {
					((tk2dSprite)ItemList[(r*cols)+c]).transform.position = new Vector3(xIncrement, startY);
					// Worked example for Mask: column 0 sits at x = -0.7 and column 1 at -0.7 +
					// itemWidth + 0.233227.
					xIncrement+=(itemWidth + horPad);
				} else {
					itemsFinished = true;
					break;
				}
			}
			if(itemsFinished){
				break;
			}
			// startY is used up here, which is why every category branch resets it on each load;
			// for Mask, row 1 sits at 1.6 - (itemHeight + 0.35).
			startY-= (itemHeight + verPad);
		}	
		
		gameObject.transform.Translate (new Vector3 (0, 0, 0));
	}

	public void destroyChilds()
	{
		// Restores the scale that crossButtonClicked tweened to zero, so the dialog can appear
		// again.
		GameObject.Find ("dialog").transform.localScale = new Vector3 (1f, 1f, 1f);
		
		int count = gameObject.transform.childCount;
		
		if(count != 0){
			for (int i = 0; i < count; i++) {
				// Destroy takes effect at the end of the frame, so childCount and the GetChild
				// indices stay stable while this loop runs.
				Destroy (transform.GetChild (i).gameObject);
				if (ItemList != null) {
					ItemList.Clear ();
				}
			}
		}
		
		
		// Buttons are re-enabled even when there were no children to remove.
		EnableButtons ();
		
	}

	private void EnableButtons()
	{
		for (int i = 0; i < GameManager.Instance.buttonsDressup.transform.childCount; i++) {
			// Each child of buttonsDressup needs a tk2dButton component for this line to succeed.
			GameManager.Instance.buttonsDressup.transform.GetChild (i).GetComponent<tk2dButton> ().enabled = true;
		}
	}
	private void DestroyMainObject()
	{
		// Runs only for a tap on a locked item, right before a scene load; a null list is skipped.
		if (GameManager.Instance.vegetableList != null) {
			for (int i = 0; i < GameManager.Instance.vegetableList.Count; i++) {
				Destroy (GameManager.Instance.vegetableList [i]);
			}
		}
	}
}

/*
 * Drives a dress-up screen whose choices live in GameManager. Start resets the stored selections
 * unless isdressupFirst is set, caches the sprite objects by scene name and shows the saved thumb
 * and finger bandage sprites. Each button handler disables every button under "buttons", sets
 * b_IsDialogClicked and stores a category name in s_DialogObjectName. addSelectedItem(pItemNumber)
 * then branches on that name and swaps the matching sprite, building its name from a prefix and
 * the number and looking it up in the tk2d collection.
 */
using UnityEngine;

public class toppings : MonoBehaviour {

    GameObject masking;

    GameObject EatSound;

	GameObject MaskObject;
	GameObject BandageObject;
	GameObject ClothObject;
	GameObject HatObject;
	GameObject stethoscopObject;
    GameObject thumbBandageObject;
    GameObject fingerBandageObject;
    GameObject fingerBandageObject2;
    GameObject buttons;
	
	/// <summary>
	/// These cached sprites are overwritten in addSelectedItem, which finds each object again
	/// before changing it.
	/// </summary>
	tk2dSprite _SMask;
	tk2dSprite _SBandage;
	tk2dSprite _SCloth;
	tk2dSprite _Shat;
	tk2dSprite _Sstethoscpe;
    tk2dSprite _thumbbandage;
    tk2dSprite _fingerbandage;
    tk2dSprite _fingerbandage2;

    GameObject Sparkle;
    ParticleSystem SparkelParticalSystem;  
    bool actiondown;

	// Use this for initialization
	void Start () 
	{
        // With isdressupFirst false, hat, mask, cloth and stethoscope reset to 0 and both bandages
        // to 1. Only BtnCloth, BtnMask, Stethbtn and hatbtn set the flag; choosing only bandages
        // still leaves the next Start resetting everything.
        if (!GameManager.Instance.isdressupFirst)
        {

            GameManager.Instance.i_Selectedhat = 0;
            GameManager.Instance.i_SelectedMask = 0;
            GameManager.Instance.i_SelectedCloth = 0;
            GameManager.Instance.i_Selectedstetho = 0;
            GameManager.Instance.i_thumbBandage = 1;
            GameManager.Instance.i_fingerBandage = 1;
        }

		// Names must match the scene exactly, including the capitals in "FIngerObject"; if Find
		// returns null, the GetComponent calls below throw.
		MaskObject = GameObject.Find("MaskObject");
		BandageObject = GameObject.Find("BandageObject");
        ClothObject = GameObject.Find("ClothObject");
        stethoscopObject = GameObject.Find("SethoObject");
        HatObject = GameObject.Find("HatObject");
        thumbBandageObject = GameObject.Find("ThumbObject");
        fingerBandageObject = GameObject.Find("FIngerObject");
        fingerBandageObject2 = GameObject.Find("FIngerObject2");
        buttons = GameObject.Find("buttons");

        // The same "buttons" object is kept both locally and in GameManager.
        GameManager.Instance.buttonsDressup = GameObject.Find("buttons");
		
		_SMask = MaskObject.GetComponent<tk2dSprite>();
		_SBandage = BandageObject.GetComponent<tk2dSprite>();
		_SCloth = ClothObject.GetComponent<tk2dSprite>();
		_Shat = HatObject.GetComponent<tk2dSprite>();
		_Sstethoscpe = stethoscopObject.GetComponent<tk2dSprite>();
        _thumbbandage = thumbBandageObject.GetComponent<tk2dSprite>();
        _fingerbandage = fingerBandageObject.GetComponent<tk2dSprite>();
        _fingerbandage2 = fingerBandageObject2.GetComponent<tk2dSprite>();
        
       
        // Example: i_thumbBandage 1 selects "thumbbandageThumbnail_1". Both finger sprites use the
        // same index, so they always show the same bandage.
        _thumbbandage.SetSprite(_thumbbandage.Collection.GetSpriteIdByName("thumbbandageThumbnail_" + GameManager.Instance.i_thumbBandage));
        _fingerbandage.SetSprite(_fingerbandage.Collection.GetSpriteIdByName("finger_bandage_" + GameManager.Instance.i_fingerBandage));
        _fingerbandage2.SetSprite(_fingerbandage2.Collection.GetSpriteIdByName("finger_bandage_" + GameManager.Instance.i_fingerBandage));


    }
	
	// Update is called once per frame
	void Update () 
	{
      
    }
    /// <summary>
    /// Destroys every object listed in GameManager.vegetableList and skips a null list; the list
    /// itself is left unchanged.
    /// </summary>
    public void destroyChilds()
    {

        if (GameManager.Instance.vegetableList != null)
        {
            for (int i = 0; i < GameManager.Instance.vegetableList.Count; i++) // Loop through List with for
            {

                Destroy(GameManager.Instance.vegetableList[i]);
            }
        }

    }

    /// <summary>
    /// The thumb and finger handlers do not set isdressupFirst, unlike the clothing handlers.
    /// </summary>
    void fingerBandagesUp()
    {
        Debug.Log("here we go");
        DisableButtons();
        GameManager.Instance.b_IsDialogClicked = true;
        GameManager.Instance.s_DialogObjectName = "fingerbandages";
 
    }

    void thumbBandagesUp()
    {
        Debug.Log("here we go");

        DisableButtons();
        GameManager.Instance.b_IsDialogClicked = true;
        GameManager.Instance.s_DialogObjectName = "thumbbandages";

    }

    /// <summary>
    /// When readybandage is false, the press does nothing and the buttons stay enabled.
    /// </summary>
    void BandageBtnUp()
    {
        if (GameManager.Instance.readybandage == true)
        {
            
            DisableButtons();
            GameManager.Instance.b_IsDialogClicked = true;
            GameManager.Instance.s_DialogObjectName = "bandage";
            
        }
    }

	void BtnCloth()
	{
         GameManager.Instance.isdressupFirst = true;
        DisableButtons();

        GameManager.Instance.b_IsDialogClicked = true;
		GameManager.Instance.s_DialogObjectName = "Cloth";
        Debug.Log("Shirt Selected");
    }

    void BtnMask()
    {
        GameManager.Instance.isdressupFirst = true;
        DisableButtons();

        GameManager.Instance.b_IsDialogClicked = true;
        GameManager.Instance.s_DialogObjectName = "Mask";
    }

    void Stethbtn()
    {
        GameManager.Instance.isdressupFirst = true;
        DisableButtons();

        GameManager.Instance.b_IsDialogClicked = true;
        GameManager.Instance.s_DialogObjectName = "stethoscope";
    }

    void hatbtn()
    {
        GameManager.Instance.isdressupFirst = true;
        DisableButtons();

        GameManager.Instance.b_IsDialogClicked = true;
        GameManager.Instance.s_DialogObjectName = "Hat";
    }

    /// <summary>
    /// Disables the tk2dButton on each direct child of "buttons"; deeper descendants are untouched.
    /// No method in this class re-enables them.
    /// </summary>
    void DisableButtons()
    {
        for (int i = 0; i < buttons.transform.childCount; i++)
        {
            buttons.transform.GetChild(i).GetComponent<tk2dButton>().enabled = false;
        }
    }

	/// <summary>
	/// s_DialogObjectName must be non-null here, since Equals is called on it; a name matching no
	/// branch changes nothing.
	/// </summary>
	public void addSelectedItem(int pItemNumber)
	{
        Debug.Log("Item Selected");

		if(GameManager.Instance.s_DialogObjectName.Equals("bandage"))
		{
			GameManager.Instance.i_Selectedbandage = pItemNumber;
			
			Debug.Log("Dress Selected" + pItemNumber);
			
			GameObject _objectBandage = GameObject.Find("BandageObject");
			_SBandage = _objectBandage.GetComponent<tk2dSprite>();
			
			if(_SBandage != null)
			{
                // spriteId first takes the raw number, but SetSprite below replaces it by name
                // lookup; for example, pItemNumber 3 ends as "band_3".
                _SBandage.spriteId = GameManager.Instance.i_Selectedbandage;
			}

            _SBandage.SetSprite(_SBandage.Collection.GetSpriteIdByName("band_" + GameManager.Instance.i_Selectedbandage));

             // Moves pointer1 and pointer2 to fixed positions in 0.1 s; the empty onComplete means
             // no callback follows.
             iTween.MoveTo(GameManager.Instance.pointer1, iTween.Hash("x", -2.494149, "y", 0.6944465, "time", 0.1f, "onComplete", "", "onCompleteTarget", gameObject));
             iTween.MoveTo(GameManager.Instance.pointer2, iTween.Hash("x", 0.7186849, "y", -0.4493223, "time", 0.1f, "onComplete", "", "onCompleteTarget", gameObject));

        }
        else if (GameManager.Instance.s_DialogObjectName.Equals("thumbbandages"))
        {
            GameObject.Find("goodjob").audio.Play();
            GameObject.Find("STITCH 01").audio.Play();

            Debug.Log("Inside the set sprite");

            GameManager.Instance.i_thumbBandage = pItemNumber;
            
            GameObject _objectThumbBandage = GameObject.Find("ThumbObject");
            _thumbbandage = _objectThumbBandage.GetComponent<tk2dSprite>();
            
            if (_thumbbandage != null)
            {
                _thumbbandage.SetSprite(_thumbbandage.Collection.GetSpriteIdByName("thumbbandageThumbnail_" + GameManager.Instance.i_thumbBandage));
            }

            // Order 19 draws the bandage above sprites set to 6, such as mask, hat and
            // stethoscope, and below the particles raised to 30.
            _thumbbandage.renderer.sortingOrder = 19;
            
            // Slides the finger bandage sprite and the thumb bandage button to fixed positions
            // over 0.7 s.
            iTween.MoveTo(GameObject.Find("sprFingerBandage"), iTween.Hash("x", -2.25995, "y", -3.09052,"time",0.7f));
            iTween.MoveTo(GameManager.Instance.sprThumbBandageBtn, iTween.Hash("x", -4.59572, "y", -1.70369, "time", 0.7f));
            

            GameObject.Find("ParticleSystem").transform.renderer.sortingOrder = 30;
            GameObject.Find("ParticleSystem").particleSystem.Play();

 
        }
        else if (GameManager.Instance.s_DialogObjectName.Equals("fingerbandages"))
        {
            GameObject.Find("beatiful").audio.Play();
            GameObject.Find("STITCH 01").audio.Play();

            Debug.Log("Inside the set sprite");

            // Both finger sprites get the same index, so they stay matched.
            GameManager.Instance.i_fingerBandage = pItemNumber;

            GameObject _objectFingerBandage = GameObject.Find("FIngerObject");
            _fingerbandage = _objectFingerBandage.GetComponent<tk2dSprite>();

            if (_fingerbandage != null)
            {
                _fingerbandage.SetSprite(_fingerbandage.Collection.GetSpriteIdByName("finger_bandage_" + GameManager.Instance.i_fingerBandage));
            }

            _fingerbandage.renderer.sortingOrder = 19;

            GameObject _objectFingerBandage2 = GameObject.Find("FIngerObject2");
            _fingerbandage2 = _objectFingerBandage2.GetComponent<tk2dSprite>();

            if (_fingerbandage2 != null)
            {
                _fingerbandage2.SetSprite(_fingerbandage2.Collection.GetSpriteIdByName("finger_bandage_" + GameManager.Instance.i_fingerBandage));
            }

            _fingerbandage2.renderer.sortingOrder = 19;

            // A finger bandage choice also loads scene index 5.
            Application.LoadLevel(5);


            GameObject.Find("ParticleSystem").transform.renderer.sortingOrder = 30;
            GameObject.Find("ParticleSystem").particleSystem.Play();


        }
        else if (GameManager.Instance.s_DialogObjectName.Equals("Mask"))
        {
            GameObject.Find("goodjob").audio.Play();

            Debug.Log("Inside the set sprite");

            GameManager.Instance.i_SelectedMask = pItemNumber;

            GameObject _objectMask = GameObject.Find("MaskObject");
            _SMask = _objectMask.GetComponent<tk2dSprite>();

            if (_SMask != null)
            {
                // Example: mask 2 looks up "mask (2)". Cloth, hats and stethoscope use the same
                // "prefix (n)" pattern.
                _SMask.SetSprite(_SMask.Collection.GetSpriteIdByName("mask (" + GameManager.Instance.i_SelectedMask + ")"));
            }

            _SMask.renderer.sortingOrder = 6;

            GameObject.Find("ParticleSystem").transform.renderer.sortingOrder = 30;
            GameObject.Find("ParticleSystem").particleSystem.Play();
        }

		
		else if(GameManager.Instance.s_DialogObjectName.Equals("Cloth"))
		{
            // The cloth branch leaves the sprite's sorting order as it is, unlike the other
            // branches.
            GameObject.Find("beatiful").audio.Play();

			GameManager.Instance.i_SelectedCloth = pItemNumber;
			
			GameObject _objectCloth = GameObject.Find("ClothObject");
			_SCloth = _objectCloth.GetComponent<tk2dSprite>();
			
			if(_SCloth != null)
			{
                _SCloth.SetSprite(_SCloth.Collection.GetSpriteIdByName("cloth (" + GameManager.Instance.i_SelectedCloth + ")"));
			}

          
            // Every branch except bandage ends the same way, lifting the particle system to order
            // 30 so it draws over the outfit, then playing it.
            GameObject.Find("ParticleSystem").transform.renderer.sortingOrder = 30;
            GameObject.Find("ParticleSystem").particleSystem.Play();
        }

        else if (GameManager.Instance.s_DialogObjectName.Equals("Hat"))
        {
            GameObject.Find("goodjob").audio.Play();

            GameManager.Instance.i_Selectedhat = pItemNumber;

            GameObject _objectHat = GameObject.Find("HatObject");
            _Shat = _objectHat.GetComponent<tk2dSprite>();

            if (_Shat != null)
            {
                _Shat.SetSprite(_Shat.Collection.GetSpriteIdByName("hats (" + GameManager.Instance.i_Selectedhat + ")"));

            }

          

            _Shat.renderer.sortingOrder = 6;

            GameObject.Find("ParticleSystem").transform.renderer.sortingOrder = 30;
            GameObject.Find("ParticleSystem").particleSystem.Play();
        }

        else if (GameManager.Instance.s_DialogObjectName.Equals("stethoscope"))
        {
            // The stethoscope choice plays "amazing2", while mask, hat and thumb play "goodjob".
            GameObject.Find("amazing2").audio.Play();

            GameManager.Instance.i_Selectedstetho = pItemNumber;

            GameObject _objectStetho = GameObject.Find("SethoObject");
            _Sstethoscpe = _objectStetho.GetComponent<tk2dSprite>();

            if (_Sstethoscpe != null)
            {
                _Sstethoscpe.SetSprite(_Sstethoscpe.Collection.GetSpriteIdByName("setho (" + GameManager.Instance.i_Selectedstetho + ")"));
            }

          
            _Sstethoscpe.renderer.sortingOrder = 6;

          

            GameObject.Find("ParticleSystem").transform.renderer.sortingOrder = 30;
            GameObject.Find("ParticleSystem").particleSystem.Play();
        }



         

	}

   
}

/*
 * Handles a scene's taps, screenshots and photo sharing. Taps inside a fixed rectangle stamp
 * copies of DepthMask and play an eating sound. The capture button saves a screenshot, and a later
 * native callback, screenShotCapture, stores it and shows the buttons again. The share chain
 * CallFBInit, OnInitComplete, CallFBLogin, LoginCallback, TakeScreenshot and Callback builds a
 * screenshot upload form for me/photos and then calls CallFBLogout. The toolbox of buttons is
 * hidden during captures so it stays out of the images.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FSCMainScript : MonoBehaviour
{

    private static FSCMainScript instance;

    public  string              ApiQuery = string.Empty;
    private GameObject          BtnHome;
    private GameObject          BtnReplay;
    private GameObject          BtnCapture;
    private GameObject          BtnFacebook;

    private GameObject          toolbox;

    public GameObject           btn;

    private bool                once;

    private Vector3             screenPoint;
    private Vector3             offset;

    /// <summary>
    /// Start stores the scene object here, so reads after Start return it; the lazy branch only
    /// covers reads before Start.
    /// </summary>
    public static FSCMainScript Instance
    {
        get
        {
            if (instance == null)
                instance = new FSCMainScript();
            return instance;
        }
    }

    void Start()
    {
        instance = this;
        GameObject.Find("stars").particleSystem.renderer.sortingOrder = 13;
		
		toolbox = GameObject.Find("buttons");
		AdsHandler.Instance.loadAndroidNative();

    }
	
	
	/// <summary>
	/// Slides FinalSceneObject to a scene-dependent x for five seconds and back, keeping btn hidden
	/// until the 0.5 s return tween has had time to finish.
	/// </summary>
	IEnumerator onBtn()
	{
		
		btn.SetActive(false);
		if(Application.loadedLevelName.Contains("FridgeScene"))
		{
			iTween.MoveTo(GameObject.Find("FinalSceneObject"),iTween.Hash("x",0.9f,"time",0.5f));	
		}
		else
		{			
			iTween.MoveTo(GameObject.Find("FinalSceneObject"),iTween.Hash("x",-1.39f,"time",0.5f));
		}
		yield return new WaitForSeconds(5);
		if(Application.loadedLevelName.Contains("FridgeScene"))
		{
			iTween.MoveTo(GameObject.Find("FinalSceneObject"),iTween.Hash("x",2.423413f,"time",0.5f));	
		}
		else
		{			
			iTween.MoveTo(GameObject.Find("FinalSceneObject"),iTween.Hash("x",0f,"time",0.5f));
		}
		yield return new WaitForSeconds(0.5f);
		btn.SetActive(true);
	}

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            AddMask(point.x, point.y);
        }
    }

    public void FacebookButtonUp()
    {
        Debug.Log("hello");
		AdsHandler.Instance.loadAndroidNative();
		if(AdsHandler.Instance.obj != null)
			AdsHandler.Instance.obj.Call("isNetworkOnline");
		GSSdk.Instance.LogScreen("facebook button click"); 
    }

    public void CaptureButtonUp()
    {
        Debug.Log("hello");
        CaptureScreen();
		GSSdk.Instance.LogScreen("Capture button click"); 
		 
    }

   private void CallFBInit()
    {
        FB.Init(OnInitComplete, OnHideUnity);
    }

    /// <summary>
    /// Hides the buttons before login so they stay hidden through the screenshot; both login
    /// outcomes show them again.
    /// </summary>
    private void OnInitComplete()
    {
        Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
        disableButtons();
        CallFBLogin();
    }

    private void OnHideUnity(bool isGameShown)
    {
        Debug.Log("Is game showing? " + isGameShown);
    }

    private void CallFBLogin()
    {
        FB.Login("email,publish_actions", LoginCallback);
    }

    void LoginCallback(FBResult result)
    {
        if (FB.IsLoggedIn)
        {
            StartCoroutine(TakeScreenshot());
			if(AdsHandler.Instance.obj != null)
				AdsHandler.Instance.obj.Call("showWaitDialog");
        }
        else
        {
            enableButtons();
            Debug.Log("The use is not logged in properly **");
        }
        Debug.Log("LoginCallback****** Called****");

    }

    IEnumerator TakeScreenshot()
    {
        // ReadPixels must run after rendering ends, so it waits for the end of the frame to copy
        // the finished image.
        yield return new WaitForEndOfFrame();

        var width = Screen.width;
        var height = Screen.height;
        var tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();

        byte[] screenshot = tex.EncodeToPNG();
        Destroy(tex);
        // The buttons come back only after the pixels are read, so they are absent from the
        // uploaded image.
        enableButtons();

        var wwwForm = new WWWForm();
        wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
        wwwForm.AddField("message", "“Lets make some deliciously mouthwatering frozen desserts. Download Ice Cream Maker – Kitchen Fever and run your very own Ice Cream parlor”\nhttps://play.google.com/store/apps/details?id=com.example.icecreammaker");

        FB.API("me/photos", Facebook.HttpMethod.POST, Callback, wwwForm);
    }
        
   

    /// <summary>
    /// The wait dialog is hidden and CallFBLogout runs before the result is checked, whatever the
    /// outcome; the success toast appears only when ApiQuery lacks /picture.
    /// </summary>
    void Callback(FBResult result)
    {
		if(AdsHandler.Instance.obj != null)
			AdsHandler.Instance.obj.Call("hideWaitDialog");
        CallFBLogout();
        if (result.Error != null)
        {
            Debug.Log("Error Response:\n" + result.Error);
        }
        else if (!ApiQuery.Contains("/picture"))
        {
            Debug.Log("Success Response:\n" + result.Text);
			
			if(AdsHandler.Instance.obj != null)
				AdsHandler.Instance.obj.Call("showToast","Photo posted successfully !");
			GSSdk.Instance.LogScreen("posted successfuly"); 
			
        }
        else
        {
            Debug.Log("Success Response:\n");
        }
    }

    private void CallFBLogout()
    {
        FB.Logout();
    }
	
	public void disableButtons()
		{
			toolbox.SetActive(false);
		}
		
	public void enableButtons()
		{
			Debug.Log("btn visible");
			toolbox.SetActive(true);
		}

    public void CaptureScreen()
    {
        Debug.Log("hello");
		// The buttons stay hidden until screenShotCapture runs, so that callback must follow each
		// capture or the toolbox remains off.
		disableButtons();
		AdsHandler.Instance.loadAndroidNative();
		if(AdsHandler.Instance.obj != null)
			AdsHandler.Instance.obj.Call("showProgressDialog");
		
		string imageName = "screenshot.png";
		
		Application.CaptureScreenshot(imageName);	
		
		Debug.Log("Application Data-->"+Application.persistentDataPath);
			
			
        
    }
	
	
	public void screenShotCapture()
	{
		Debug.Log("call back  of capture screenshot");
		AdsHandler.Instance.loadAndroidNative();
		// Each native call is skipped when obj is null, so no photo is saved and no toast is
		// shown.
		if(AdsHandler.Instance.obj != null)
			AdsHandler.Instance.obj.Call("savePhoto",Application.persistentDataPath);
		
		AdsHandler.Instance.loadAndroidNative();
		if(AdsHandler.Instance.obj != null)
			AdsHandler.Instance.obj.Call("showToast","Wallpaper personalized successfully !");
		
		enableButtons();
	}

    public void AddMask(float x, float y)
    {
        // The bounds are exclusive: x between -1.549063 and 1.986897, y between -2.551768 and
        // 3.704161; a tap at (0, 0) stamps a mask there, while one at (2, 0) does nothing.
        if (x > -1.549063 && x < 1.986897 && y < 3.704161 && y > -2.551768)
        {
            Debug.Log("eating");
            Instantiate(GameObject.Find("DepthMask"), new Vector3(x, y, 0), Quaternion.identity);

            // The sound is not restarted while it plays, so rapid taps do not cut it off.
            if (!GameObject.Find("EatSound").audio.isPlaying)
            {
                GameObject.Find("EatSound").audio.Play();

            }
        }
    }

	/// <summary>
	/// Loads the level by build index; index 1 first destroys the bgSound object.
	/// </summary>
	private void eventHandler(int i)
	{
		if(i==1)
		{
			Destroy(GameObject.Find("bgSound"));
		}
		
		Application.LoadLevel(i);
	}
	

}

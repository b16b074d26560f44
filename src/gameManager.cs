/*
 * Keeps game-wide state in a lazily created static singleton: level and tool flags, dress-up
 * selection indices, a progress-bar value and scene object references. Its methods drive a
 * progress bar with iTween, write unlock flags through PlayerPrefsX, play one of five voice clips
 * at random and start a looping pulse on an object. increaseBar and decreaseBar share
 * progressBarInc, so the bar's target height moves in 0.03 steps from wherever the last call left
 * it.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameManager
{
	private static GameManager instance;
	public  int sceneNo;
	
	public  int isState =1;
	public  bool isLevel1 = true;
	
	public bool isFriesEnable=true;
	public bool isPopCornEnable=true;
	public bool isFruitBowl=true;
	public bool isVegetableBowl=true;
	
	
	public  bool isCookie = false;
	public bool isFruit = false;
	
	
	public  Vector3 initialPosFinalCookie;
	public  Vector3 initialPosFinalFruit;
	
	public  float progressBarInc;
	
	public  int selectedFlavor;
	public  int SelectedCone;
	
	
	public  string fruitSelectedno;
	public  string choclateSelectedno;
	public  string faceSelectedno;
	public  string cookieSelectedno;
	public  string buntySelectedno;
	
	
	public  bool isfruitSelected=false;
	public  bool ischoclateSelected=false;
	public  bool isfaceSelected=false;
	public  bool iscookieSelected=false;
	public  bool  isbuntySelected=false;
	
	
	public bool isLevel2 = false;
	public bool isLevel3 = false;
	public bool isLevel4 = false;
	public bool isLevel5 = false;
	
	public bool isPattieToolSelected=false;
	public  bool isPattieAnimStarted = false;
	public bool isHotDogPattieAnimStarted=false;
	public  bool isJuiceEnable = false;
	public  bool isPattieToolEnable = false;
	public bool isHotDogPattieToolEnable =false;
	public  bool isJuiceToolEnable = false;
	public  int selectedCharacter;
	
	public bool isTissueEnable = false;
	public bool isDroperEnable=false;
	public bool isLaserEnable=false;
	public bool isMagnifierEnable=false;
	public bool isMagnifierGlassEnable=false;
	public bool isPluckerEnable=false;
	public bool isSprayToolEnable=false;
	public bool isSwellingOilToolEnable=false;
	public bool isXrayToolEnable=false;
	public bool isTissueEnableThumb=false;
	public bool isPicked=false;
	
	public bool isdressupFirst;
	
	public bool b_IsDialogClicked = false;
	public string s_DialogObjectName = string.Empty;	
	
	
	
	
	/// <summary>
	/// DRESS UP CONSTANTS
	/// </summary>
	public int i_Selectedbandage=0;
	public 	int i_SelectedMask=0;
	public int i_SelectedCloth=0;
	public 	int i_Selectedhat=0;
	public 	int i_Selectedstetho=0;
	public int i_thumbBandage=0;
	public int i_fingerBandage=0;
	/// <summary>
	/// These field initializers run once, when Instance first builds the singleton. They hold the
	/// objects found in the scene loaded at that moment, or null where none was found.
	/// </summary>
	public GameObject pointer1 = GameObject.Find("sprPointer1");
	public GameObject pointer2 = GameObject.Find("sprPointer2");
	public GameObject pointer3 = GameObject.Find("sprPointer3");	
	public GameObject sprThumbBandageBtn =  GameObject.Find("sprThumbBandage");
	public GameObject sprLaserLight = GameObject.Find("sprLaserLight");
	public GameObject buttonsDressup;
	
	public List<GameObject> vegetableList;
	
	
	
	
	public bool readybandage =false;
	public bool isgril=false;
	
	
	public AndroidJavaClass adTest;
	public AndroidJavaObject _adTestObj;
	public AndroidJavaObject obj;
	
	public AndroidJavaObject admobADObj;
	
	GameManager(){}
	
	/// <summary>
	/// The instance is created on first access and kept in a static field, so its state persists
	/// across scene loads until the app ends.
	/// </summary>
	public static GameManager Instance
	{
		get
		{
			if (instance==null)
			{
				instance = new GameManager();
			}
			
			return instance;
		}
	}
	
	/// <summary>
	/// This gets a Java class handle and invokes its static instance method, then reads the static
	/// _instance field into obj.
	/// </summary>
	public void loadADObj(){
		
		adTest = new AndroidJavaClass("com.zalvozo.steak.maker.AdsClass");
		_adTestObj = adTest.CallStatic<AndroidJavaObject>("instance");
		obj = adTest.GetStatic<AndroidJavaObject> ("_instance"); 
		
		
		
	}
	
	
	public GameObject BtnHome;
	public GameObject facebookshar;
	public GameObject boxcollider;
	
	
	public GameObject BtnRestart;
	public GameObject stehoscope;
	public GameObject mask;
	public GameObject cloth;
	
	public bool restoreButtonClicked=false;
	
	
	public void increaseBar(){
		Debug.Log("inside inccrease");
		// The check reads the bar's current scale, while progressBarInc is the tween target, and
		// the 0.3-second tween means the scale can lag behind that target. Example: at scale 0.72
		// the target rises by 0.03 and another call is still allowed. Once the scale is above
		// 0.73, the else branch runs instead.
		if(GameObject.Find("progressBar").transform.localScale.y <=0.73f){
			
			progressBarInc =progressBarInc+0.03f;
			
			iTween.ScaleTo(GameObject.Find("progressBar"),iTween.Hash("y",progressBarInc,"islocal",true,"time",0.3f));
		}else{
			
			// Setting timeScale to 0 halts time-scaled updates until something restores it. The
			// next button is then enabled and made fully opaque.
			Time.timeScale = 0f;
			GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			
		}
		
	}
	
	
	public void decreaseBar(){
		
		Debug.Log("inside decrease");
		
		// At or below zero, the scale is set to x 1, y 0, and progressBarInc keeps whatever value
		// it had.
		if(GameObject.Find("progressBar").transform.localScale.y <= 0){
			
			GameObject.Find("progressBar").transform.localScale = new Vector2(1,0);
			
		}else{
			Debug.Log("inside initial greater than");
			progressBarInc =progressBarInc-0.03f;
			iTween.ScaleTo(GameObject.Find("progressBar"),iTween.Hash("y",progressBarInc,"islocal",true,"time",0.3f));
		} 
		
	}
	
	/// <summary>
	/// Each unlock method writes false to the LOCKED key of items 1, 3, 5, 7 and 9 of one category;
	/// other item numbers are untouched.
	/// </summary>
	public static  void unlocksethoscope(){   
		PlayerPrefsX.SetBool("STETHOSCOP_1_LOCKED",false);
		PlayerPrefsX.SetBool("STETHOSCOP_3_LOCKED",false);
		PlayerPrefsX.SetBool("STETHOSCOP_5_LOCKED",false);
		PlayerPrefsX.SetBool("STETHOSCOP_7_LOCKED",false);
		PlayerPrefsX.SetBool("STETHOSCOP_9_LOCKED",false);
	}
	
	public static   void unlockmask(){   
		
		
		PlayerPrefsX.SetBool("MASK_1_LOCKED",false);
		PlayerPrefsX.SetBool("MASK_3_LOCKED",false);
		PlayerPrefsX.SetBool("MASK_5_LOCKED",false);
		PlayerPrefsX.SetBool("MASK_7_LOCKED",false);
		PlayerPrefsX.SetBool("MASK_9_LOCKED",false);
		
		
	}
	
	
	
	
	public static   void unlockcloth(){   
		PlayerPrefsX.SetBool("CLOTH_1_LOCKED",false);
		PlayerPrefsX.SetBool("CLOTH_3_LOCKED",false);
		PlayerPrefsX.SetBool("CLOTH_5_LOCKED",false);
		PlayerPrefsX.SetBool("CLOTH_7_LOCKED",false);
		PlayerPrefsX.SetBool("CLOTH_9_LOCKED",false);	
	}
	
	
	
	
	public static   void unlockhat(){   
		
		PlayerPrefsX.SetBool("HAT_1_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_3_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_5_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_7_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_9_LOCKED",false);   
		
	}
	
	
	
	public static   void unlockall(){   
		unlockcloth();
		unlockhat();
		unlockmask();
		unlocksethoscope();   
		
	}
	
	
	/// <summary>
	/// unlockScior below writes the same HEALER key.
	/// </summary>
	public static  void unlockhealer(){   
		
		PlayerPrefsX.SetBool("HEALER",true);   
		
	}
	
	public void playRandomSound()
	{
		// Integer Random.Range excludes its upper bound, so the result is 1 to 5 and every case is
		// reachable.
		int ranNum =  Random.Range(1,6);
		switch(ranNum){
		case 1:
			GameObject.Find("Good_Job").audio.Play();
			break;
		case 2:
			GameObject.Find("Its_Gorgeous").audio.Play();
			break;
		case 3:
			GameObject.Find("Perfect_2").audio.Play();
			break;
		case 4:
			GameObject.Find("So_Cool").audio.Play();
			break;
		case 5:
			GameObject.Find("Wao_2").audio.Play();
			break;
		}
		
	}
	
	public static  void unlockScior(){
		PlayerPrefsX.SetBool("HEALER",true);  
	}
	
	
	public void removeAds() { 
		PlayerPrefsX.SetBool("ankledoctor_ads_free",false);
	}
	
	
	/// <summary>
	/// The object scales to 1.10 on both axes and back in a ping-pong loop that keeps repeating;
	/// nothing here stops it.
	/// </summary>
	public void blinkFunc(GameObject obj){
		iTween.ScaleTo(obj,iTween.Hash("x",1.10,"y",1.10,"time",0.3f,"oncomplete",string.Empty,"loopType",iTween.LoopType.pingPong));	
	}
}

/*
 * Holds ad configuration and ad-state flags in a lazily created static singleton that outlives
 * scene loads. Each ad request goes either to a Java object reached through AndroidJavaClass or to
 * the Google Mobile Ads banner and interstitial. Every Java-backed method first calls
 * loadAndroidNative and skips its call when obj is null, which is the case on any platform other
 * than Android. InitializeAds or InitializeAdmobInterstitial must run before
 * ShowAdmobInterstitial, because that method dereferences the interstitial they create.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdsHandler
{	
	private static AdsHandler instance;
	/// <summary>
	/// ShowAdCounter is the position in AdsScript's package list. It is kept here so it persists
	/// across scenes, and it is 1 to 3 once AdsScript has incremented it.
	/// </summary>
	public int ShowAdCounter;
	
	public bool FirstTimeFlag = false;

	#region INTENT VARIABLES FOR ANDROID

	public string lcHeyzapAndAdmobScene;
	public string lcCbAndLBIntstlScene;
	public string lcLeadboltAlertScene;

	public string lcIPAdmobBanner;
	public string lcIPAdmobIntstl;
	public string lcIPCbAppId;
	public string lcIPCbSigId;
	public string lcIPLbAlert;	
	public string lcIPLbAudio;
	public string lcIPLbIntstl;
	public string lcIPFlurry;
	
	public string lcGPAdmobBanner;
	public string lcGPAdmobIntstl;
	public string lcGPCbAppId;
	public string lcGPCbAppSig;
	public string lcGPLbAlert;
	public string lcGPLbIntstl;
	public string lcGPLbAudio;
	public string lcGPFlurry;

	public string lcHeyzapPubId;

	#endregion

	private BannerView banner;
	public InterstitialAd interstitial;

	/// <summary>
	/// These are the step flags for the two three-visit ad cycles driven by AdsController; all four
	/// start false.
	/// </summary>
	public bool FirstSceneAdsShuffle = false;
	public bool FirstSceneAdsFlag = false;
	public bool LastSceneAdsShuffle = false;
	public bool LastSceneAdsFlag = false;

	public bool HeyzapAdsFlag;
	public bool AdmobAdsFlag = true;

	public GoogleAnalyticsV3 lcGoogleAnalytics;

	public  AndroidJavaClass adTest;
	public  AndroidJavaObject _adTestObj;
	public  AndroidJavaObject obj;
	
	AdsHandler(){}
	
	#region REFERENCES

	/// <summary>
	/// The instance is created on first access, and the private constructor means no other code can
	/// make a second one.
	/// </summary>
	public static AdsHandler Instance
	{
		get
		{
			if (instance==null)
			{
				instance = new AdsHandler();
			}
			
			return instance;
		}
	}
	#endregion 

	#region Monobehavior methods

	void Start () 
	{		
	
	}
	
	void Update () 
	{
	
	}
	
	#endregion 

	#region Methods for default ads calling

	/// <summary>
	/// The Java-backed setups run first. Then the banner is created and loaded, and the first
	/// interstitial is requested.
	/// </summary>
	public void InitializeAds()
	{
		InitialzieHeyzap();
		InitializeChartboost();
		InitializeAdmobBanner();
		InitializeAdmobInterstitial();
	
		loadAndroidNative();
	}

	#endregion 

	#region Methods for Heyzap

	void InitialzieHeyzap()
	{
		loadAndroidNative();
		if(obj != null)
			obj.Call("InitialzieHeyzap",lcHeyzapPubId);
	}
	
	public void ShowHeyzApp()
	{
		loadAndroidNative();
		if(obj != null)
			obj.Call("ShowHeyzApp",lcHeyzapPubId);
	}

	#endregion 

	#region Methods for Chartboost

	/// <summary>
	/// This passes the lcGP app ID and signature on every platform, but the Java call itself only
	/// happens when obj was found.
	/// </summary>
	void InitializeChartboost()
	{
		loadAndroidNative();
		if(obj != null)
			obj.Call("InitializeChartboost",lcGPCbAppId,lcGPCbAppSig);
	}

	public void ShowChartboost()
	{
		loadAndroidNative();
		if(obj != null)
			obj.Call("ShowChartboost",lcGPCbAppId,lcGPCbAppSig);
	}
	
	#endregion 

#region Methods for Admob

	#region Methods for Banner Ads

	public void InitializeAdmobBanner()
	{	
		banner = new BannerView(lcGPAdmobBanner,AdSize.Banner,AdPosition.Bottom);
		banner.LoadAd(new AdRequest.Builder().Build());
	}

	#endregion 

	#region Methods for Interstitial Ads

	public void InitializeAdmobInterstitial()
	{	
		// Each call replaces the previous interstitial object, so every call starts a new load.
		interstitial = new InterstitialAd(lcGPAdmobIntstl);
		createAdRequest();
	}
	
	public void ShowAdmobInterstitial()
	{
		if(interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}

	void createAdRequest ()
	{
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	#endregion 

	#region Methods for Show & Hide

	public void VisibleAdmob()
	{
	}

	public void HideAdmob()
	{
	}
	
	#endregion 

#endregion	

	#region Methods for Flurry

	void InitializeFlurry()
	{
	}

	#endregion 

	#region Methods for Leadbolt

	public void ShowLeadboltAlert()
	{
		loadAndroidNative();
		if(obj != null)
			obj.Call("ShowLeadboltAlert",lcGPLbAlert);
	}

	public void ShowLeadboltInterstitial()
	{
		loadAndroidNative();
		if(obj != null)
			obj.Call("ShowLeadboltInterstitial",lcGPLbIntstl);
	}

	public void CheckInstalledApp(string AppPackage)
	{
		loadAndroidNative();
		if(obj != null)
			obj.Call("CheckInstalledApp",AppPackage);
	}	
	
	/// <summary>
	/// This rebuilds the Java class handle on every call. It invokes the static instance method
	/// before reading the _instance field, and every call site uses obj rather than _adTestObj.
	/// </summary>
	public void loadAndroidNative()
	{
		// Only Android has the Java side; elsewhere obj stays null and the calls are skipped.
		if(Application.platform != RuntimePlatform.Android)
			return;
		Debug.Log("LOAD ECLIPSE JAR FILE");
		adTest = new AndroidJavaClass("com.plum.androidlib.AdsClass");
		_adTestObj = adTest.CallStatic<AndroidJavaObject>("instance");
		obj = adTest.GetStatic<AndroidJavaObject> ("_instance"); 
		
	}
	
	#endregion 

	#region Methods for Google Analytics

	public void StartGoogleAnalyticSession()
	{
	}
	
	public void EndGoogleAnalyticSession()
	{
	}
	
	public void LogScreenGoogleAnalytic(string screenName)
	{
	}
	
	/// <summary>
	/// lcGoogleAnalytics is set only in AdsController's first-time branch, so that Start must have
	/// run first. The event name is sent as both action and label under category "Event" with value
	/// 1.
	/// </summary>
	public void LogEventGoogleAnalytic(string eventName)
	{
		lcGoogleAnalytics.LogEvent("Event", eventName, eventName, 1);
	}

	#endregion 

	/// <summary>
	/// Each of these three methods opens a store developer page through the system's URL handler.
	/// </summary>
	public void LoadPlumMoreFun()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");
	}
	
	public void LoadZalvozoMoreFun()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Publisher");
	}
	
	public void LoadBrivabexMoreFun()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Demo+Publisher");
	}
}

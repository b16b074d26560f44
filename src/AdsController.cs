/*
 * Copies the inspector-set scene names and ad IDs into the AdsHandler singleton each time a scene
 * holding this component starts. It runs InitializeAds once per app run. It then picks an ad from
 * the loaded scene's name. AdsHandler is a plain static singleton, so its flags survive scene
 * loads, and each ad scene steps through a repeating three-visit cycle: the first visit shows
 * nothing, the second shows one network and the third shows another. The static methods offer the
 * same choices to gameplay code and share those flags with the scene-driven path.
 */
using UnityEngine;

public class AdsController : MonoBehaviour 
{

	public GoogleAnalyticsV3 GoogleAnalytics;

	/// <summary>
	/// Start compares these names with Application.loadedLevelName to choose the ads. If any of the
	/// three is left empty, an error is logged, but Start still carries on.
	/// </summary>
	public string HeyzapAndAdmobScene = string.Empty;
	public string CbAndLBIntstlScene = string.Empty;
	public string LeadboltAlertScene = string.Empty;

	public string IPAdmobBanner = "YOUR_IOS_ADMOB_BANNER_ID";
	public string IPAdmobIntstl = "YOUR_IOS_ADMOB_INTERSTITIAL_ID";
	public string IPCbAppId = "YOUR_IOS_CHARTBOOST_APP_ID";
	public string IPCbSigId = "YOUR_IOS_CHARTBOOST_APP_SIGNATURE";
	public string IPLbAlert = "YOUR_IOS_LEADBOLT_ALERT_ID";
	public string IPLbIntstl = "YOUR_IOS_LEADBOLT_INTERSTITIAL_ID";
	public string IPLbAudio = string.Empty;
	public string IPFlurry = "YOUR_IOS_FLURRY_API_KEY";

	public string GPAdmobBanner = "YOUR_ANDROID_ADMOB_BANNER_ID";
	public string GPAdmobIntstl = "YOUR_ANDROID_ADMOB_INTERSTITIAL_ID";
	public string GPCbAppId = "YOUR_ANDROID_CHARTBOOST_APP_ID";
	public string GPCbAppSig = "YOUR_ANDROID_CHARTBOOST_APP_SIGNATURE";
	public string GPLbAlert = "YOUR_ANDROID_LEADBOLT_ALERT_ID";
	public string GPLbIntstl = "YOUR_ANDROID_LEADBOLT_INTERSTITIAL_ID";
	public string GPLbAudio = string.Empty;
	public string GPFlurry = "YOUR_ANDROID_FLURRY_API_KEY";

	public string HeyzapPubId = "YOUR_HEYZAP_PUBLISHER_ID";

	

	void Start () 
	{
		if(CbAndLBIntstlScene == string.Empty || HeyzapAndAdmobScene == string.Empty || LeadboltAlertScene == string.Empty)
		{
			Debug.LogError("Please add scene names in ads object inspecter view ******");
		}

		// These are copied on every Start, so AdsHandler uses the values from whichever
		// AdsController started last.
		AdsHandler.Instance.lcHeyzapAndAdmobScene = HeyzapAndAdmobScene;
		AdsHandler.Instance.lcCbAndLBIntstlScene = CbAndLBIntstlScene;
		AdsHandler.Instance.lcLeadboltAlertScene = LeadboltAlertScene;

		AdsHandler.Instance.lcIPAdmobBanner = IPAdmobBanner;
		AdsHandler.Instance.lcIPAdmobIntstl = IPAdmobIntstl;
		AdsHandler.Instance.lcIPCbAppId = IPCbAppId;
		AdsHandler.Instance.lcIPCbSigId = IPCbSigId;
		AdsHandler.Instance.lcIPLbAlert = IPLbAlert;
		AdsHandler.Instance.lcIPLbAudio = IPLbAudio;
		AdsHandler.Instance.lcIPLbIntstl = IPLbIntstl;
		AdsHandler.Instance.lcIPFlurry = IPFlurry;

		AdsHandler.Instance.lcGPAdmobBanner = GPAdmobBanner;
		AdsHandler.Instance.lcGPAdmobIntstl = GPAdmobIntstl;
		AdsHandler.Instance.lcGPCbAppId = GPCbAppId;
		AdsHandler.Instance.lcGPCbAppSig = GPCbAppSig;
		AdsHandler.Instance.lcGPLbAlert = GPLbAlert;
		AdsHandler.Instance.lcGPLbIntstl = GPLbIntstl;
		AdsHandler.Instance.lcGPLbAudio = GPLbAudio;
		AdsHandler.Instance.lcGPFlurry = GPFlurry;

		AdsHandler.Instance.lcHeyzapPubId = HeyzapPubId;

		// FirstTimeFlag lives on the singleton. Only the first AdsController to start in the app's
		// life runs InitializeAds and hands over the analytics reference, even if later scenes
		// hold other instances.
		if(AdsHandler.Instance.FirstTimeFlag == false)
		{
			AdsHandler.Instance.lcGoogleAnalytics = GoogleAnalytics;

			AdsHandler.Instance.InitializeAds();

			AdsHandler.Instance.FirstTimeFlag = true;
		}

		// Cycle traced from the default false flags: visit 1 only flips FirstSceneAdsFlag to true.
		// Visit 2 calls ShowLeadboltInterstitial and sets the shuffle flag. Visit 3 calls
		// ShowChartboost and clears both flags, so visit 4 behaves like visit 1.
		if(Application.loadedLevelName == CbAndLBIntstlScene)	
		{
			if(AdsHandler.Instance.FirstSceneAdsFlag == true)
			{
				if(AdsHandler.Instance.FirstSceneAdsShuffle == false)
				{
					AdsHandler.Instance.ShowLeadboltInterstitial();
					
					AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
				}
				else
				{
					AdsHandler.Instance.ShowChartboost();

					AdsHandler.Instance.FirstSceneAdsFlag = !AdsHandler.Instance.FirstSceneAdsFlag;
					AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
				}
			}
			else
			{
				AdsHandler.Instance.FirstSceneAdsFlag = !AdsHandler.Instance.FirstSceneAdsFlag;
			}
		}		
		else if(Application.loadedLevelName == HeyzapAndAdmobScene)
		{

			// This is the same three-step cycle using the LastScene flags. The step before
			// ShowAdmobInterstitial creates and loads a fresh interstitial, giving it time to
			// load, because ShowAdmobInterstitial shows nothing unless IsLoaded is true.
			if(AdsHandler.Instance.LastSceneAdsFlag == true)
			{
				if(AdsHandler.Instance.LastSceneAdsShuffle == false)
				{
					AdsHandler.Instance.InitializeAdmobInterstitial();
					AdsHandler.Instance.ShowHeyzApp();
					AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
				}
				else
				{
					AdsHandler.Instance.ShowAdmobInterstitial();
					AdsHandler.Instance.LastSceneAdsFlag = !AdsHandler.Instance.LastSceneAdsFlag;
					AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
				}
			}
			else
			{
				AdsHandler.Instance.LastSceneAdsFlag = !AdsHandler.Instance.LastSceneAdsFlag;
			}
		}
		else if(Application.loadedLevelName == LeadboltAlertScene)
		{
			AdsHandler.Instance.ShowLeadboltAlert();
		}
	}

	/// <summary>
	/// This shares FirstSceneAdsFlag and FirstSceneAdsShuffle with Start, so manual calls and
	/// visits to CbAndLBIntstlScene advance one common cycle.
	/// </summary>
	public static void showChartboostAndLeadboltManually()
	{
		if(AdsHandler.Instance.FirstSceneAdsFlag == true)
		{
			if(AdsHandler.Instance.FirstSceneAdsShuffle == false)
			{
				AdsHandler.Instance.ShowLeadboltInterstitial();
				
				AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
			}
			else
			{
				AdsHandler.Instance.ShowChartboost();
				
				AdsHandler.Instance.FirstSceneAdsFlag = !AdsHandler.Instance.FirstSceneAdsFlag;
				AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
			}
		}
		else
		{
			AdsHandler.Instance.FirstSceneAdsFlag = !AdsHandler.Instance.FirstSceneAdsFlag;
		}
	}

	/// <summary>
	/// HeyzapAdsFlag starts false, so the first call only flips it. Every second call runs
	/// ShowHeyzApp and also loads a new interstitial.
	/// </summary>
	public static void ShowHeyzapManually()
	{
		if(AdsHandler.Instance.HeyzapAdsFlag == true)
		{
			Debug.Log("SHOW HEYZAP ********");
			AdsHandler.Instance.ShowHeyzApp();
			AdsHandler.Instance.InitializeAdmobInterstitial();
			AdsHandler.Instance.HeyzapAdsFlag = !AdsHandler.Instance.HeyzapAdsFlag;
		}
		else
		{
			AdsHandler.Instance.HeyzapAdsFlag = !AdsHandler.Instance.HeyzapAdsFlag;
		}
		
		
	}

	/// <summary>
	/// AdmobAdsFlag starts true, so calls alternate: the first shows the current interstitial if it
	/// is loaded, and the next replaces it with a freshly loaded one.
	/// </summary>
	public static void ShowAdmobManullay()
	{
		if(AdsHandler.Instance.AdmobAdsFlag == true)
		{
			Debug.Log("SHOW ADMOB INTERSTITIAL ********");
			AdsHandler.Instance.ShowAdmobInterstitial();
			AdsHandler.Instance.AdmobAdsFlag = !AdsHandler.Instance.AdmobAdsFlag;
		}
		else
		{
			AdsHandler.Instance.InitializeAdmobInterstitial();
			AdsHandler.Instance.AdmobAdsFlag = !AdsHandler.Instance.AdmobAdsFlag;
		}
	}

	public static void ShowChartboostManually()
	{
		Debug.Log("SHOW CHARTBOOST INTERSTITIAL ********");
		AdsHandler.Instance.ShowChartboost();
	}
	
	/// <summary>
	/// Show the admob and heyzap manually.
	/// </summary>
	public static void showAdmobAndHeyzapManually()
	{
		// This uses the same flags and cycle as the HeyzapAndAdmobScene branch of Start.
		if(AdsHandler.Instance.LastSceneAdsFlag == true)
		{
			if(AdsHandler.Instance.LastSceneAdsShuffle == false)
			{
				AdsHandler.Instance.InitializeAdmobInterstitial();
				AdsHandler.Instance.ShowHeyzApp();
				AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
			}
			else
			{
				AdsHandler.Instance.ShowAdmobInterstitial();

				AdsHandler.Instance.LastSceneAdsFlag = !AdsHandler.Instance.LastSceneAdsFlag;
				AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
			}
		}
		else
		{
			AdsHandler.Instance.LastSceneAdsFlag = !AdsHandler.Instance.LastSceneAdsFlag;
		}
	}

	public static void showLeadboltAlertManually()
	{
		Debug.Log("SHOW LEADBOLT ALERT ********");
		AdsHandler.Instance.ShowLeadboltAlert();
	}

	/// <summary>
	/// This only logs; no AdsHandler call is made.
	/// </summary>
	public static void showLeadboltAudioManually()
	{
		Debug.Log("SHOW LEADBOLT AUDIO ********");
	}

	public static void showLeadboltInterstitialManually()
	{
		Debug.Log("SHOW LEADBOLT INTERSTITIAL ********");
		AdsHandler.Instance.ShowLeadboltInterstitial();
	}
}

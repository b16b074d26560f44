/*
 * Loads levels with the ads, promotion and analytics scripts attached by text commands, or calls
 * AdsController's static methods directly, then checks the captured Output and the flags on
 * AdsHandler.Instance. The ad calls appear in Output because the Android stub prints each Java
 * call it receives.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The ads controller, the cross-promotion panel with its analytics events, and the analytics session.</summary>
public class AdsTests : GameTest
{
	static AdsHandler Ads { get { return AdsHandler.Instance; } }

	/// <summary>
	/// Restarts the level with an AdsController given its three scene names; without them the
	/// controller logs an error, as the end of the first test shows.
	/// </summary>
	static void Visit (int level)
	{
		Start (level, "add ads AdsController", "set ads AdsController.CbAndLBIntstlScene IC_Mainmenu", "set ads AdsController.HeyzapAndAdmobScene FinalScene",
			"set ads AdsController.LeadboltAlertScene IC_SelectionScene");
	}

	[Fact]
	public void AdsControllerInitialisesOnceAndAlternatesOnItsScenes ()
	{
		for (int i = 0; i < 4; i++)
			Visit (1);
		for (int i = 0; i < 4; i++)
			Visit (9);
		Visit (2);
		// Only AdMob and android lines are compared, with the Java class prefix cut off, so the
		// list holds every ad call in order, with one initialisation across all nine visits.
		Assert.Equal (new[] {
			"InitialzieHeyzap(YOUR_HEYZAP_PUBLISHER_ID)", "InitializeChartboost(YOUR_ANDROID_CHARTBOOST_APP_ID, YOUR_ANDROID_CHARTBOOST_APP_SIGNATURE)",
			"AdMob: banner YOUR_ANDROID_ADMOB_BANNER_ID at the Bottom requested", "AdMob: interstitial YOUR_ANDROID_ADMOB_INTERSTITIAL_ID requested",
			"ShowLeadboltInterstitial(YOUR_ANDROID_LEADBOLT_INTERSTITIAL_ID)", "ShowChartboost(YOUR_ANDROID_CHARTBOOST_APP_ID, YOUR_ANDROID_CHARTBOOST_APP_SIGNATURE)",
			"AdMob: interstitial YOUR_ANDROID_ADMOB_INTERSTITIAL_ID requested", "ShowHeyzApp(YOUR_HEYZAP_PUBLISHER_ID)",
			"AdMob: interstitial YOUR_ANDROID_ADMOB_INTERSTITIAL_ID shown", "ShowLeadboltAlert(YOUR_ANDROID_LEADBOLT_ALERT_ID)" },
			Output.Split ('\n').Where (l => l.StartsWith ("AdMob") || l.StartsWith ("android")).Select (l => l.Replace ("android: com.plum.androidlib.AdsClass.", string.Empty).Trim ()));
		Assert.DoesNotContain ("Error: Please add scene names", Output);
		Start (1, "add ads AdsController");
		Assert.Contains ("Error: Please add scene names", Output);
	}

	[Fact]
	public void OffAndroidTheAdsAndTheFinalScreenRunWithoutTheJavaSide ()
	{
		// Off Android the stub's AndroidJavaObject constructor throws, so these steps must reach
		// the flags, the AdMob request and the final screen's buttons with no Java call printed
		// and no exception logged.
		Application.platform = RuntimePlatform.OSXEditor;
		Visit (1);
		Visit (1);
		Assert.True (Ads.FirstTimeFlag);
		Assert.Equal (new[] { true, true }, new[] { Ads.FirstSceneAdsFlag, Ads.FirstSceneAdsShuffle });
		Assert.Contains ("AdMob: interstitial YOUR_ANDROID_ADMOB_INTERSTITIAL_ID requested", Output);
		Start (9);
		Do ("click Btn_facebook FacebookButtonUp", "send FSCMainScript CallFBInit", "click Btn_camera CaptureButtonUp", "send FSCMainScript screenShotCapture");
		Assert.True (Obj ("buttons").activeSelf);
		Assert.DoesNotContain ("android:", Output);
		Assert.DoesNotContain ("Exception", Output);
	}

	[Fact]
	public void ManualAdCallsAlternate ()
	{
		// Each row is the flag and shuffle pair expected after one more round of both manual
		// calls, for the first-scene and last-scene pairs alike.
		bool[][] steps = { new[] { true, false }, new[] { true, true }, new[] { false, false } };
		foreach (bool[] flags in steps) {
			AdsController.showChartboostAndLeadboltManually ();
			AdsController.showAdmobAndHeyzapManually ();
			Assert.Equal (flags, new[] { Ads.FirstSceneAdsFlag, Ads.FirstSceneAdsShuffle });
			Assert.Equal (flags, new[] { Ads.LastSceneAdsFlag, Ads.LastSceneAdsShuffle });
		}
		AdsController.ShowHeyzapManually ();
		AdsController.ShowAdmobManullay ();
		Assert.Equal (new[] { true, false }, new[] { Ads.HeyzapAdsFlag, Ads.AdmobAdsFlag });
		AdsController.ShowHeyzapManually ();
		AdsController.ShowAdmobManullay ();
		Assert.Equal (new[] { false, true }, new[] { Ads.HeyzapAdsFlag, Ads.AdmobAdsFlag });
		Assert.Contains ("SHOW HEYZAP", Output);
		Assert.Contains ("SHOW ADMOB INTERSTITIAL", Output);
	}

	[Fact]
	public void PromotionShowsTheFirstAppNotInstalledAndOpensItsPage ()
	{
		Start (11, "add ads AdsController", "add analytics GoogleAnalyticsV3", "set ads AdsController.GoogleAnalytics analytics", "add promo AdsScript");
		Assert.Contains ("android: com.plum.androidlib.AdsClass.CheckInstalledApp(com.example.wrist.surgery)", Output);
		Do ("send promo ShowAd eclipse");
		Assert.Contains ("CheckInstalledApp(com.example.manicure.nailsalons)", Output);
		// After AppInstalledTest false and 1.1 seconds, AdSecond stands at (0, -1.437738) and
		// AdFirst no longer exists.
		Do ("send promo AppInstalledTest false", "wait 1.1");
		AssertAt (0, -1.437738f, "AdSecond");
		Assert.Null (Obj ("AdFirst"));
		Do ("click AdSecond AdClicked 2", "wait 1.1");
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.manicure.nailsalons", Output);
		Assert.Contains ("Google Analytics: event Event / Promotion Manicure Salon", Output);
		AssertAt (0, -22, "AdSecond");
		// A second click, with 4, sends no further analytics event, so the count stays at one.
		Do ("send promo AdClicked 4");
		Assert.Equal (1, Count ("Google Analytics: event"));
		// Two more ShowAd calls add only one check, for a third package.
		Do ("send promo ShowAd eclipse", "send promo ShowAd eclipse");
		Assert.Contains ("CheckInstalledApp(com.example.nose.spa)", Output);
		Assert.Equal (3, Count ("CheckInstalledApp("));
	}

	[Fact]
	public void AnalyticsSessionLogsEvery300FramesAndEndsWhenDestroyed ()
	{
		Start (11, "add analytics main");
		Assert.Contains ("Flurry: session started", Output);
		// Twenty seconds of waiting give two update events; the session end is logged only after
		// the reload.
		Do ("wait 20");
		Assert.Equal (2, Count ("Flurry: event test update"));
		Assert.DoesNotContain ("Flurry: session ended", Output);
		Do ("load 11");
		Assert.Contains ("Flurry: session ended", Output);
	}
}

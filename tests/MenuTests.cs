/*
 * Covers the splash and main menu, levels 0 and 1: loading, banner and ad output, the rating
 * dialog's slide-in, the play sequence, the other menu buttons and the Escape quit dialog.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SplashLoadsTheMenuWhenItsAnimationEnds ()
	{
		Do ("load 0", "wait 1");
		// The splash holds level 0 through 1 s and has loaded the menu by 1.1 s.
		Assert.Equal (0, Level);
		Do ("wait 0.1");
		Assert.Equal (1, Level);
	}

	[Fact]
	public void MenuShowsBannerAndAdsUnlessAdsWereRemoved ()
	{
		Start (1);
		Assert.Contains ("GSSdk: screen inside mainmenu", Output);
		Assert.True (GSSdk.Instance.admobBanner);
		// REMOVEAD_LOCKED true means ads are not yet removed, so the banner comes back and "ad
		// sequence 0" prints again; once it is false, the banner is hidden and no new sequence
		// prints.
		PlayerPrefsX.SetBool ("REMOVEAD_LOCKED", true);
		GSSdk.Instance.HideBanner ();
		Start (1);
		Assert.True (GSSdk.Instance.admobBanner);
		Assert.Equal (2, Count ("GSSdk: ad sequence 0"));
		PlayerPrefsX.SetBool ("REMOVEAD_LOCKED", false);
		Start (1);
		Assert.False (GSSdk.Instance.admobBanner);
		Assert.Contains ("hide admob", Output);
		Assert.Equal (2, Count ("GSSdk: ad sequence 0"));
	}

	[Fact]
	public void RatingDialogSlidesInOnALaterVisitUntilRated ()
	{
		Start (1);
		Do ("wait 2.5");
		// On the first visit the dialog stays off screen at x -16 and only isRatingFirstTime is
		// recorded; the second visit slides it to 0, until RatingDialogs marks it as rated.
		AssertAt (-16, 0, "RatingDialog");
		Assert.True (PlayerPrefsX.GetBool ("isRatingFirstTime"));
		Start (1);
		Do ("wait 2.5");
		AssertAt (0, 0, "RatingDialog");
		PlayerPrefsX.SetBool ("RatingDialogs", true);
		Start (1);
		Do ("wait 2.5");
		AssertAt (-16, 0, "RatingDialog");
	}

	[Fact]
	public void PlayHidesTheButtonsAndLoadsSelectionAfterTheLogo ()
	{
		Start (1);
		Do ("click sprPlayBtn playBtnPressed");
		Assert.False (Enabled ("sprPlayBtn"));
		Assert.False (Enabled ("sprMoreFunBtn"));
		Assert.Equal (0, Alpha ("sprPlayBtn"));
		// Play hides the buttons at once; the logo moves by 1.1 s and level 2 loads by 5.1 s.
		AssertAt (-0.2f, -6.01f, "menuButtons");
		Do ("wait 1.1");
		AssertAt (0.2079583f, -0.05142111f, "sprLogo");
		Assert.Equal (1, Level);
		Do ("wait 4");
		Assert.Equal (2, Level);
	}

	[Fact]
	public void MoreFunOpensThePublisherPageSoundClicksStoreOpensTheStore ()
	{
		Start (1);
		Do ("click sprMoreFunBtn morefunBtnPressed", "click soundBtn soundBtnPressed");
		Assert.Contains ("open " + GSSdk.Instance.gpMoreFunURL, Output);
		// Two clicks give two click sounds, one each from More Fun and sound.
		Assert.Equal (2, Count ("sound: button Click"));
		Do ("click storeBtn storeBtnPressed");
		Assert.Equal (10, Level);
	}

	[Fact]
	public void EscapeShowsTheQuitDialogOnceNoHidesItYesQuits ()
	{
		Start (1);
		Do ("key Escape");
		Assert.True (Part<Renderer> ("blacksheet").enabled);
		Assert.True (Enabled ("yesBtn") && Enabled ("nobtn"));
		AssertAt (-0.03446198f, 0.1365304f, "quitDialog");
		Do ("set quitDialog transform.position 5,5", "key Escape");
		// A second Escape while the dialog is open leaves it where it was.
		AssertAt (5, 5, "quitDialog");
		Do ("click nobtn noBtn");
		Assert.False (Part<Renderer> ("blacksheet").enabled);
		Assert.False (Enabled ("yesBtn") || Enabled ("nobtn"));
		// No slides the dialog off to x -7.82; a later Escape brings it back.
		AssertAt (-7.818308f, 0.1365304f, "quitDialog");
		Do ("key Escape");
		AssertAt (-0.03446198f, 0.1365304f, "quitDialog");
		Do ("click yesBtn yesBtn");
		Assert.True (Engine.Quit);
	}

	[Fact]
	public void RatingStoresTheRatingMailsFeedbackAndCloses ()
	{
		PlayerPrefsX.SetBool ("isRatingFirstTime", true);
		Start (1);
		Do ("wait 2.5", "click rateBtn rateUs", "wait 0.6");
		Assert.True (PlayerPrefsX.GetBool ("RatingDialogs"));
		Assert.True (PlayerPrefs.HasKey ("RatingDate"));
		Assert.Contains ("open https://play.google.com/store/apps/details?id=", Output);
		AssertAt (-16, 0, "RatingDialog");
		Do ("click mailBtn SendEmail");
		Assert.Contains ("?subject=Feeback%3A%20Ice%20Cream%20Desert%20Maker%20%7C%20v1.0%20%7C%20Android&body=", Output);
		Do ("click closeBtn destroyDialog");
		Assert.Null (Obj ("RatingDialog"));
	}
}

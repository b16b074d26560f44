/*
 * Exercises the final screen, level 9: tests write selection state on GM, load the level with
 * Start, drive it with Do and assert on sprites, buttons, positions and printed output. GM keeps
 * its values across loads within a test, so state set before Start is what the screen reads.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The final screen: the ice cream, replay and home, the photo, sharing, and its other calls.</summary>
public class FinalTests : GameTest
{
	[Fact]
	public void FinalShowsTheChosenIceCreamAndLeadsHomeOrToAReplay ()
	{
		// Flavour 2, cookie "2" and face "5" give the sprite names checked below.
		GM.selectedFlavor = 2;
		GM.iscookieSelected = GM.isCookie = GM.isfaceSelected = true;
		GM.cookieSelectedno = "2";
		GM.faceSelectedno = "5";
		GM.initialPosFinalCookie = new Vector3 (1, 2, 0);
		Start (9);
		Assert.Same (Part<FSCMainScript> ("FSCMainScript"), FSCMainScript.Instance);
		Assert.Equal ("2Anim4", SpriteName ("iceCreamFlavor"));
		Assert.Equal ("cookie2", SpriteName ("cookieObj"));
		Assert.Equal ("face5", SpriteName ("faceObj"));
		// Only cookie and face are chosen, so only they become opaque.
		Assert.Equal (new float[] { 1, 1, 0, 0, 0 }, new[] { "cookieObj", "faceObj", "buntyObj", "fruitObj", "choclateObj" }.Select (Alpha));
		AssertAt (1, 2, "cookieObj");
		Assert.Contains ("GSSdk: ad sequence 3", Output);
		Assert.False (Enabled ("yesBtn") || Enabled ("noBtn"));
		Do ("click Btn_replay replayBtnPressed");
		Assert.True (Enabled ("yesBtn") && Enabled ("noBtn"));
		Assert.True (Part<Renderer> ("replayDialog").enabled);
		Assert.False (Enabled ("Btn_camera") || Enabled ("Btn_Home"));
		// Pressing replay clears the topping flags at once, before yes or no is chosen.
		Assert.False (GM.iscookieSelected || GM.isfaceSelected);
		Do ("click noBtn replayNo");
		Assert.False (Enabled ("yesBtn") || Enabled ("noBtn") || Part<Renderer> ("replayDialog").enabled);
		Assert.True (Enabled ("Btn_camera") && Enabled ("Btn_Home"));
		Do ("click Btn_replay replayBtnPressed", "click yesBtn replayYes");
		Assert.Equal (2, Level);
		GM.isfruitSelected = true;
		GM.selectedFlavor = 4;
		// With this key false, the second visit prints no "ad sequence 3", so the count below
		// stays 1.
		PlayerPrefsX.SetBool ("REMOVEAD_LOCKED", false);
		Start (9);
		Do ("click Btn_Home homeBtnPressed");
		Assert.Equal (1, Level);
		// Home loads level 1 and resets the fruit flag, and the flavour goes back to 0.
		Assert.False (GM.isfruitSelected);
		Assert.Equal (0, GM.selectedFlavor);
		Assert.Equal (1, Count ("GSSdk: ad sequence 3"));
	}

	[Theory]
	[InlineData ("buntyObj", "bunty7")]
	[InlineData ("cookieObj", "cookie7")]
	[InlineData ("fruitObj", "fruit7")]
	[InlineData ("choclateObj", "syrup7")]
	[InlineData ("faceObj", "face7")]
	public void FinalShowsEachToppingOnlyWhenChosen (string topping, string sprite)
	{
		// One flag is true per case; every topping number is "7", and chocolate's sprite is
		// "syrup7".
		GM.isbuntySelected = topping == "buntyObj";
		GM.iscookieSelected = topping == "cookieObj";
		GM.isfruitSelected = topping == "fruitObj";
		GM.ischoclateSelected = topping == "choclateObj";
		GM.isfaceSelected = topping == "faceObj";
		GM.buntySelectedno = GM.cookieSelectedno = GM.fruitSelectedno = GM.choclateSelectedno = GM.faceSelectedno = "7";
		GM.isFruit = true;
		GM.initialPosFinalFruit = new Vector3 (-1, 1, 0);
		// Both objects start at (3, 3); only fruit has a stored drop position, since isFruit is
		// set and isCookie is not.
		Start (9, "set cookieObj transform.position 3,3", "set fruitObj transform.position 3,3");
		string[] toppings = { "buntyObj", "cookieObj", "fruitObj", "choclateObj", "faceObj" };
		Assert.Equal (toppings.Select (t => t == topping ? 1f : 0f), toppings.Select (Alpha));
		Assert.Equal (sprite, SpriteName (topping));
		AssertAt (3, 3, "cookieObj");
		// Fruit moves to the stored (-1, 1) only when it is the chosen topping.
		AssertAt (topping == "fruitObj" ? -1 : 3, topping == "fruitObj" ? 1 : 3, "fruitObj");
	}

	[Fact]
	public void CaptureWritesTheScreenshotAndTheDeviceCallbackSavesIt ()
	{
		string file = Path.Combine (Application.persistentDataPath, "screenshot.png");
		// Deleting the old screenshot first means the read below proves this run wrote it.
		File.Delete (file);
		Start (9);
		Do ("click Btn_camera CaptureButtonUp");
		Assert.False (Obj ("buttons").activeSelf);
		Do ("click Btn_Home homeBtnPressed");
		Assert.Equal (9, Level);
		Assert.Contains ("android: com.plum.androidlib.AdsClass.showProgressDialog()", Output);
		byte[] png = File.ReadAllBytes (file);
		Assert.Equal (new byte[] { 137, 80, 78, 71 }, png.Take (4));
		Assert.Equal (new byte[] { 0, 0, 1, 224, 0, 0, 3, 32 }, png.Skip (16).Take (8));
		// This message runs the save step: the photo is saved from persistentDataPath, a toast
		// shows and the buttons return.
		Do ("send FSCMainScript screenShotCapture");
		Assert.Contains ("android: com.plum.androidlib.AdsClass.savePhoto(" + Application.persistentDataPath + ")", Output);
		Assert.Contains ("showToast(Wallpaper personalized successfully !)", Output);
		Assert.True (Obj ("buttons").activeSelf);
	}

	[Fact]
	public void FacebookSharePostsThePhotoAndLogsOut ()
	{
		Start (9);
		Do ("click Btn_facebook FacebookButtonUp");
		Assert.Contains ("android: com.plum.androidlib.AdsClass.isNetworkOnline()", Output);
		// Sending CallFBInit carries the share on to login, photo post and toast.
		Do ("send FSCMainScript CallFBInit");
		Assert.Contains ("FB: logged in for email,publish_actions", Output);
		Assert.Contains ("FB: POST me/photos message=“Lets make some deliciously", Output);
		Assert.Contains ("image=", Output);
		Assert.Contains ("showToast(Photo posted successfully !)", Output);
		Assert.False (FB.IsLoggedIn);
		Assert.True (Obj ("buttons").activeSelf);
	}

	[Fact]
	public void FinalSlidesTheSceneAddsMasksInsideThePlateAndLeavesByEventHandler ()
	{
		Start (9);
		Do ("click btn onBtn", "wait 1");
		Assert.False (Obj ("btn").activeSelf);
		AssertAt (-1.39f, 0, "FinalSceneObject");
		Do ("wait 5");
		AssertAt (0, 0, "FinalSceneObject");
		Assert.True (Obj ("btn").activeSelf);

		// (0, 0) and (1, 1) lie inside the plate and get masks; (3, 0) is past the right edge at
		// 1.98.
		Do ("tap 0 0", "tap 1 1", "tap 3 0");
		Assert.Equal (new[] { new Vector3 (0, 0), new Vector3 (1, 1) }, Engine.objects.Where (o => o.name == "DepthMask(Clone)").Select (o => o.transform.position));
		Assert.Equal (1, Count ("sound: EatSound"));

		// bgSound is kept across loads; event 2 leaves it in place, while event 1 loads the menu
		// and it is gone.
		Object.DontDestroyOnLoad (GameObject.Find ("bgSound"));
		Do ("send FSCMainScript eventHandler 2");
		Assert.NotNull (Obj ("bgSound"));
		Start (9);
		Do ("send FSCMainScript eventHandler 1");
		Assert.Equal (1, Level);
		Assert.Null (Obj ("bgSound"));
	}

	[Fact]
	public void AddMaskOnlyInsideThePlate ()
	{
		Start (9);
		// Each outside point is 0.01 past one edge, so x from -1.54 to 1.98 and y from -2.55 to
		// 3.70 count as inside.
		float[][] inside = { new[] { -1.54f, 0 }, new[] { 1.98f, 0 }, new[] { 0, 3.70f }, new[] { 0, -2.55f } };
		float[][] outside = { new[] { -1.55f, 0 }, new[] { 1.99f, 0 }, new[] { 0, 3.71f }, new[] { 0, -2.56f } };
		foreach (float[] p in inside.Concat (outside))
			Part<FSCMainScript> ("FSCMainScript").AddMask (p [0], p [1]);
		Assert.Equal (inside.Select (p => new Vector3 (p [0], p [1])), Engine.objects.Where (o => o.name == "DepthMask(Clone)").Select (o => o.transform.position));
	}
}

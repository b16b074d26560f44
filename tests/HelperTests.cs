/*
 * Checks the helper layer on its own: Utils' colour, scaling and unlock calls, GameManager's
 * sound, blink and device-object helpers, PlayerPrefsX defaults and TestingSDK's editor branch,
 * reading results through PlayerPrefs and the captured output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Utils, GameManager's helpers, PlayerPrefsX and TestingSDK.</summary>
public class HelperTests : GameTest
{
	[Fact]
	public void SetSpriteColorHasFifteenColours ()
	{
		tk2dSprite sprite = new GameObject ("sprite").AddComponent<tk2dSprite> ();
		Color[] colours = Enumerable.Range (0, 15).Select (n => {
			Utils.setSpriteColor (sprite, n);
			return sprite.color;
		}).ToArray ();
		// Indices 0 to 14 give fifteen distinct colours; 15 lies outside that range and yields the
		// same colour as 14.
		Assert.Equal (new Color (238 / 255f, 150 / 255f, 37 / 255f), colours [0]);
		Assert.Equal (new Color (140 / 255f, 48 / 255f, 53 / 255f), colours [14]);
		Assert.Equal (15, colours.Distinct ().Count ());
		Utils.setSpriteColor (sprite, 15);
		Assert.Equal (colours [14], sprite.color);
	}

	[Fact]
	public void ScreenScalingFollowsTheDesignSize ()
	{
		// All four conversions return their input unchanged here.
		Assert.Equal (new float[] { 240, 400, 480, 800 }, new[] { Utils.getX (240), Utils.getY (400), Utils.percX (480), Utils.percY (800) });
	}

	[Fact]
	public void UnlockHelpersClearTheirOwnKeys ()
	{
		Utils.unlockmask ();
		Utils.unlockhat ();
		// Numbers 1, 3, 5, 7 and 9 are unlocked, while MASK_2 and CLOTH_1 stay locked.
		Assert.All (new[] { 1, 3, 5, 7, 9 }, i => Assert.False (Locked ("MASK_" + i + "_LOCKED") || Locked ("HAT_" + i + "_LOCKED")));
		Assert.True (Locked ("MASK_2_LOCKED") && Locked ("CLOTH_1_LOCKED"));
		GameManager.unlockall ();
		Assert.All (new[] { "CLOTH_9", "HAT_1", "MASK_5", "STETHOSCOP_7" }, k => Assert.False (Locked (k + "_LOCKED")));
		GSSdk.Instance.ShowBanner ();
		Utils.unlockAll ();
		Assert.All (new[] { "JUICES_LOCKED", "LEVEL5_LOCKED", "REMOVEAD_LOCKED" }, k => Assert.False (Locked (k)));
		// unlockAll also turns off the banner shown just before.
		Assert.False (GSSdk.Instance.admobBanner);
		Utils.unlock_waffles ();
		Utils.unlock_adson ();
		Utils.unlock_flavours ();
		Assert.False (Locked ("WAFFLES_LOCKED") || Locked ("ADSON_LOCKED") || Locked ("FLAVORS_LOCKED"));
		Utils.unlockhealer ();
		// HEALER is set true rather than a lock being cleared; GetBool here defaults to false.
		Assert.True (PlayerPrefsX.GetBool ("HEALER"));
	}

	[Fact]
	public void GameManagerPlaysASoundBlinksAndLoadsItsDeviceObject ()
	{
		GM.playRandomSound ();
		// Exactly one of the five voice lines is played.
		Assert.Equal (1, new[] { "Good_Job", "Its_Gorgeous", "Perfect_2", "So_Cool", "Wao_2" }.Sum (s => Count ("sound: " + s)));
		GM.blinkFunc (GameObject.Find ("star"));
		Do ("wait 0.3");
		// Blink scales the star to 1.1 by 0.3 s and back to 1 by 0.6 s.
		Assert.Equal (1.1f, Obj ("star").transform.localScale.x, 2);
		Do ("wait 0.3");
		Assert.Equal (1, Obj ("star").transform.localScale.x, 2);
		GM.loadADObj ();
		GM.obj.Call ("ping");
		Assert.Contains ("android: com.zalvozo.steak.maker.AdsClass.ping()", Output);
	}

	[Fact]
	public void PlayerPrefsXDefaults ()
	{
		Assert.False (PlayerPrefsX.GetBool ("missing"));
		// The second argument is the default for a missing key; a stored false wins over it.
		Assert.True (PlayerPrefsX.GetBool ("missing", true));
		PlayerPrefsX.SetBool ("missing", false);
		Assert.False (PlayerPrefsX.GetBool ("missing", true));
	}

	[Fact]
	public void TestingSdkTakesTheEditorBranch ()
	{
		Application.platform = RuntimePlatform.OSXEditor;
		TestingSDK.showProgressDialog ();
		TestingSDK.hideProgressDialog ();
		TestingSDK.showLeadBoltInter ();
		TestingSDK.showMessageDialog ("hello");
		TestingSDK.savePhotoToGallery ();
		TestingSDK.showAlert ();
		Assert.False (TestingSDK.NetworkConnected ());
	}
}

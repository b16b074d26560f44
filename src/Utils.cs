/*
 * Static helpers shared by the scenes: mapping from a 480 by 800 design layout to the real screen,
 * tk2d sprite tinting, iTween effects, and unlock flags kept through PlayerPrefsX, several of them
 * called by the store purchase handler.
 */
using Soomla;
using Soomla.Store;
using UnityEngine;

public class Utils
{
	/// <summary>
	/// The percent step cancels out, so the result is valX / 480 * Screen.width, e.g. 240 on a
	/// 1080-wide screen gives 540; percX below computes the same.
	/// </summary>
	public static float getX(float valX)
	{
		float PercentValue = (valX / 480.0f) * 100;
		return PercentValue / 100 * Screen.width;
	}
	
	/// <summary>
	/// Same mapping for y against an 800-high layout, e.g. 400 on a 1920-high screen gives 960;
	/// percY matches it.
	/// </summary>
	public static float getY(float valY)
	{
		float PercentValue = (valY / 800.0f) * 100;
		return PercentValue / 100 * Screen.height;
	}
	
	/// <summary>
	/// Unlike the rest this is an instance method; GetKeyDown is true only in the frame Escape goes
	/// down, which Unity also reports for the Android back button.
	/// </summary>
	public bool isBackKeyPressed(){			//We can call it anything eg: isBackKeyPressed is my choice
		return Input.GetKeyDown(KeyCode.Escape);
	}
	
	public static float percX(float valX)
	{
		float PercentValue = (valX / 480.0f) * 100;
		return PercentValue / 100 * Screen.width;
	}
	
	public static float percY(float valY)
	{
		float PercentValue = (valY / 800.0f) * 100;
		return PercentValue / 100 * Screen.height;
	}
	/// <summary>
	/// The pingPong loop scales the object to the given x, y and z over pTime seconds and back
	/// again, repeating.
	/// </summary>
	public static void ZoomInOutModifier(GameObject pGameObject, float pTime, float pScaleValueX, float pScaleValueY, float pScaleValueZ){
		// iTween.Hash is a just a better way to write regular arrays in C#
		// Since Everything inside the Hash is an object, you can mix them in any order you want
		iTween.ScaleTo(pGameObject, iTween.Hash("x",pScaleValueX, "y",pScaleValueY, "z",pScaleValueZ, "time",pTime, "loopType",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Picks one of fifteen fixed RGB tints by index 0 to 14; any other colorNum leaves the
	/// sprite's color unchanged.
	/// </summary>
	public static void setSpriteColor(tk2dSprite sprite, int colorNum)		// 0 to 14 Times Colours
	{
		if (colorNum == 0) {
			Utils.changeSpriteColor (sprite, 238, 150, 37);
		} else if (colorNum == 1) {
			Utils.changeSpriteColor (sprite, 125, 143, 57);
		} else if (colorNum == 2) {
			Utils.changeSpriteColor (sprite, 98, 36, 71);
		} else if (colorNum == 3) {
			Utils.changeSpriteColor (sprite, 189, 0, 6);
		} else if (colorNum == 4) {
			Utils.changeSpriteColor (sprite, 212, 41, 35);
		} else if (colorNum == 5) {
			Utils.changeSpriteColor (sprite, 174, 0, 0);
		} else if (colorNum == 6) {
			Utils.changeSpriteColor (sprite, 172, 208, 86);
		} else if (colorNum == 7) {
			Utils.changeSpriteColor (sprite, 125, 187, 70);
		} else if (colorNum == 8) {
			Utils.changeSpriteColor (sprite, 251, 230, 181);
		} else if (colorNum == 9) {
			Utils.changeSpriteColor (sprite, 227, 55, 36);
		} else if (colorNum == 10) {
			Utils.changeSpriteColor (sprite, 235, 170, 45);
		} else if (colorNum == 11) {
			Utils.changeSpriteColor (sprite, 252, 149, 31);
		} else if (colorNum == 12) {
			Utils.changeSpriteColor (sprite, 149, 37, 46);
		} else if (colorNum == 13) {
			Utils.changeSpriteColor (sprite, 255, 244, 134);
		} else if (colorNum == 14) {
			Utils.changeSpriteColor (sprite, 140, 48, 53);
		}
	}
	
	
	
	/// <summary>
	/// Scales 0–255 channel values to Unity's 0–1 range, e.g. 255 becomes 1.0; this Color
	/// constructor sets alpha to 1.
	/// </summary>
	public static void changeSpriteColor(tk2dSprite sprite, float rValue, float gValue, float bValue)
	{
		sprite.color = new Color(rValue/ 255.0f, gValue/ 255.0f, bValue/ 255.0f);
	}
	
	/// <summary>
	/// Clears the locked flag for variants 1, 3, 5, 7 and 9; unlockmask, unlockcloth and unlockhat
	/// do the same for their own keys.
	/// </summary>
	public static void unlocksethoscope()
	{
		PlayerPrefsX.SetBool("STETHOSCOP_1_LOCKED",false);
		PlayerPrefsX.SetBool("STETHOSCOP_3_LOCKED",false);
		PlayerPrefsX.SetBool("STETHOSCOP_5_LOCKED",false);
		PlayerPrefsX.SetBool("STETHOSCOP_7_LOCKED",false);
		PlayerPrefsX.SetBool("STETHOSCOP_9_LOCKED",false);
	}
	
	public static void unlockmask()
	{
		PlayerPrefsX.SetBool("MASK_1_LOCKED",false);
		PlayerPrefsX.SetBool("MASK_3_LOCKED",false);
		PlayerPrefsX.SetBool("MASK_5_LOCKED",false);
		PlayerPrefsX.SetBool("MASK_7_LOCKED",false);
		PlayerPrefsX.SetBool("MASK_9_LOCKED",false);
	}
	
	public static void unlockcloth()
	{
		PlayerPrefsX.SetBool("CLOTH_1_LOCKED",false);
		PlayerPrefsX.SetBool("CLOTH_3_LOCKED",false);
		PlayerPrefsX.SetBool("CLOTH_5_LOCKED",false);
		PlayerPrefsX.SetBool("CLOTH_7_LOCKED",false);
		PlayerPrefsX.SetBool("CLOTH_9_LOCKED",false);
	}
	
	public static void unlockhat()
	{
		PlayerPrefsX.SetBool("HAT_1_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_3_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_5_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_7_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_9_LOCKED",false);
	}
	
	public static void unlockhealer()
	{
		PlayerPrefsX.SetBool("HEALER" , true);
	}
	
	public static void unlockScior()
	{
		PlayerPrefsX.SetBool("HEALER" , true);
	}
	
	/// <summary>
	/// Each object is found by name on every call, so "Nuggets", "CompleteSound" and "GreatJob"
	/// must be active in the scene or the member access on a null result throws.
	/// </summary>
	public static void punch()
	{
		Debug.Log("inside the function");
		GameObject.Find("Nuggets").renderer.sortingOrder = 50;
		GameObject.Find("Nuggets").particleSystem.Play();
		GameObject.Find("CompleteSound").audio.Play();
		iTween.PunchScale(GameObject.Find("GreatJob"),iTween.Hash("x",0.3f,"y",0.3f,"time", 2,"easeType",iTween.EaseType.easeInOutBounce));
	}
	
	public static void indicationhand(float startx , float starty)
	{
	}	
	
	public static void indicationhandend()
	{
	}

	/// <summary>
	/// Unlocks juices, level 5 and ad removal in that order; the last also hides the banner.
	/// </summary>
	public static void unlockAll()
    {
		Debug.Log("unlock all purchase ....");
        unlock_juices();
        unlock_level5();
        unlock_removeads();
     }
	
	public static void unlock_juices()
    {
        PlayerPrefsX.SetBool("JUICES_LOCKED" , false);
    }
	
	public static void unlock_characters()
    {
    }
	
	public static void unlock_level5()
    {
        PlayerPrefsX.SetBool("LEVEL5_LOCKED" , false);
    }
	
	public static void unlock_removeads()
    {
        PlayerPrefsX.SetBool("REMOVEAD_LOCKED" , false);
        GSSdk.Instance.HideBanner();
    }
	
	public static void unlock_flavours()
	{
		PlayerPrefsX.SetBool("FLAVORS_LOCKED", false);
	}

	public static void unlock_adson()
	{
		PlayerPrefsX.SetBool("ADSON_LOCKED", false);
	}

	public static void unlock_waffles()
	{
		PlayerPrefsX.SetBool("WAFFLES_LOCKED", false);
	}
}

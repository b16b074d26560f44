/*
 * Wraps native functions linked in through "__Internal" behind static methods. Each method skips
 * its native call when running in the macOS editor. NetworkConnected reports false there. On every
 * other platform, including other editors, each wrapper makes its native call directly.
 */
using UnityEngine;
public class TestingSDK
{
	[System.Runtime.InteropServices.DllImport("__Internal")]
	private static extern void savePhoto();
	[System.Runtime.InteropServices.DllImport("__Internal")]
	private static extern void showAlertLeadbolt();
	
	[System.Runtime.InteropServices.DllImport("__Internal")]
	private static extern void showInterstitialLeadbolt();
	
	[System.Runtime.InteropServices.DllImport("__Internal")]
	private static extern void showDialog(string data);
	
	[System.Runtime.InteropServices.DllImport("__Internal")]
	private static extern void HUDLeyer();

	[System.Runtime.InteropServices.DllImport("__Internal")]
	private static extern void dismissHUD();

	/// <summary>
	/// Native call that returns a bool, passed straight back by NetworkConnected.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("__Internal")]
	private static extern bool IsInternetConnected();

	public static void showProgressDialog ()
	{
		// Only RuntimePlatform.OSXEditor is excluded; every other platform calls into the native
		// HUDLeyer.
		if (Application.platform != RuntimePlatform.OSXEditor) {
						HUDLeyer ();
				}
	}

	public static void hideProgressDialog ()
	{
		if (Application.platform != RuntimePlatform.OSXEditor) {
						dismissHUD ();
				}
	}

	/// <summary>
	/// Returns the native connectivity result, or false in the macOS editor, so editor runs there
	/// always see no connection.
	/// </summary>
	public static bool NetworkConnected ()
	{
		if (Application.platform != RuntimePlatform.OSXEditor) {
						return IsInternetConnected ();
				} else {
						return false;
				}
	}

	public static void showLeadBoltInter ()
	{
		if (Application.platform != RuntimePlatform.OSXEditor) {	
			showInterstitialLeadbolt ();
		}
	}

	/// <summary>
	/// Passes the message string to the native showDialog unchanged.
	/// </summary>
	public static void showMessageDialog (string message)
	{
		if (Application.platform != RuntimePlatform.OSXEditor) {	
			showDialog (message);
		}
	}

	/// <summary>
	/// Calls the native savePhoto, which takes no arguments.
	/// </summary>
	public static void savePhotoToGallery ()
	{
		if (Application.platform != RuntimePlatform.OSXEditor) {	
			savePhoto ();
		}
	}

	public static void showAlert ()
	{
		if (Application.platform != RuntimePlatform.OSXEditor) {	
			showAlertLeadbolt ();
		}
	}
}

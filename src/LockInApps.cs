/*
 * On first run, when isFirstTime is missing or false, this marks it true and stores every purchase
 * flag as locked, so later reads find them set to true.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour

{
	// Use this for initialization
	void Start ()
	{

				if (!PlayerPrefsX.GetBool ("isFirstTime", false)) {
			PlayerPrefsX.SetBool ("isFirstTime", true);
			PlayerPrefsX.SetBool ("REMOVEAD_LOCKED", true);
			PlayerPrefsX.SetBool ("WAFFLES_LOCKED", true);
			PlayerPrefsX.SetBool ("ADSON_LOCKED", true);
			PlayerPrefsX.SetBool ("FLAVORS_LOCKED", true);
				}
	}

}

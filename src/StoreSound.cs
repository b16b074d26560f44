/*
 * Caches GameManager's sceneNo, starts the scene sound and raises the stars' sorting order. While
 * REMOVEAD_LOCKED reads true, it alternates between two AdsHandler ads on each Start, and
 * CrossButtonUp returns to the cached scene.
 */
using UnityEngine;

public class StoreSound : MonoBehaviour
{
	GameObject BgSound;
	GameObject sprBlink;
	GameObject sprStarsParticle;
	int sceneNo;
	/// <summary>
	/// Static, so the value survives scene reloads and makes successive visits alternate between
	/// the two ad calls.
	/// </summary>
	static bool isToggle;
	// Use this for initialization
	void Start ()
	{
						sceneNo = GameManager.Instance.sceneNo;
						GameObject.Find ("GamePlay").audio.Play ();
						sprStarsParticle = GameObject.Find ("stars");
						sprStarsParticle.transform.renderer.sortingOrder = 100;
						BgSound = GameObject.Find ("sound");
						sprBlink = GameObject.Find ("sprStars");
						AdsHandler.Instance.loadAndroidNative();
						if (PlayerPrefsX.GetBool ("REMOVEAD_LOCKED", true)) {
								if (!isToggle) {
										AdsHandler.Instance.ShowLeadboltInterstitial ();
										isToggle = true;
								} else {
										AdsHandler.Instance.ShowLeadboltAlert ();
										isToggle = false;
								}
						}
	}

	public void CrossButtonUp ()
	{
						// Uses the sceneNo captured in Start, not the current GameManager value.
						Application.LoadLevel (sceneNo);
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}

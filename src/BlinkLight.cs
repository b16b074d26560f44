/*
 * Blinks the scene object named "light": Start finds it once, then a coroutine hides it, waits 0.7
 * s, shows it, waits 0.7 s and restarts itself.
 */
using UnityEngine;
using System.Collections;

public class BlinkLight : MonoBehaviour {
	GameObject sprBlink;

	// Use this for initialization
	void Start () {
		sprBlink=GameObject.Find ("light");
		StartCoroutine (blinkEffect ());
				
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		
		private IEnumerator blinkEffect()
		{  
		sprBlink.SetActive (false);
		Debug.Log ("false");
		yield return new WaitForSeconds (0.7f);
		Debug.Log ("true");
		sprBlink.SetActive (true);
		yield return new WaitForSeconds (0.7f);
		StartCoroutine (blinkEffect ());
        }
}

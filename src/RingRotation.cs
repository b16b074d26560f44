/*
 * Rocks the object endlessly. rotateAnim1 tweens z to 2 over 1 s and then calls rotateAnim2, which
 * tweens z to -2 and calls rotateAnim1 again.
 */
using UnityEngine;

public class RingRotation : MonoBehaviour
{
	// Use this for initiaization
	void Start ()
	{

		rotateAnim1 ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void rotateAnim1 ()
	{
			Debug.Log("abc");
			iTween.RotateTo (gameObject, iTween.Hash ("z", 2, "time", 1f, "easeType", iTween.EaseType.easeInBounce, "oncomplete", "rotateAnim2", "oncompletetarget", gameObject));
	}

	void rotateAnim2 ()
	{
			iTween.RotateTo (gameObject, iTween.Hash ("z", -2, "time", 1f, "easeType", iTween.EaseType.easeInBounce, "oncomplete","rotateAnim1" , "oncompletetarget", gameObject));
	}
}

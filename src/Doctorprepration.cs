/*
 * Start keeps GameManager.Instance's pointer1 to pointer3 across scene loads and plays the
 * "GamePlay" object's audio; bakward plays the "buttonclick" object's audio.
 */
using UnityEngine;

public class Doctorprepration : MonoBehaviour {

	// Use this for initialization
	void Start () {
		 DontDestroyOnLoad(GameManager.Instance.pointer1);
		 DontDestroyOnLoad(GameManager.Instance.pointer2);
		 DontDestroyOnLoad(GameManager.Instance.pointer3);
		GameObject.Find ("GamePlay").audio.Play ();
	
	}
	
	void Update () {
	
	}
	void bakward()
	{
		GameObject.Find ("buttonclick").audio.Play ();
	}
	void farward()
	{
	}
	
	
}

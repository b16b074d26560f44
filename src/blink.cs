/*
 * Makes the attached tk2d sprite blink: a coroutine alternates full and zero alpha every half
 * second and then restarts itself.
 */
using UnityEngine;
using System.Collections;

public class blink : MonoBehaviour {

	GameObject sprBlink;
	
	// Use this for initialization
	void Start () 
	{
		StartCoroutine( blinkEffect());
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	IEnumerator blinkEffect()
	{
					gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
					Debug.Log("false");
					yield return new WaitForSeconds(0.5f);
					Debug.Log("true");
					gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
					yield return new WaitForSeconds(0.5f);
					StartCoroutine( blinkEffect());
	}
}

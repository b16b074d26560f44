using UnityEngine;

public class RotateToAndFro : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{

		iTween.RotateFrom (gameObject, iTween.Hash ("z", -12f, "loopType", iTween.LoopType.pingPong, "speed", 35f));
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}

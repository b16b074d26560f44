using UnityEngine;

public class RotateBy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.RotateBy (gameObject, iTween.Hash ("z", -360f, "speed",50f, "loopType",  iTween.LoopType.loop));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

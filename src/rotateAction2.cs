using UnityEngine;

public class rotateAction2 : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		iTween.RotateTo(gameObject, iTween.Hash("y",-12f, "loopType", iTween.LoopType.pingPong, "speed",35f));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}

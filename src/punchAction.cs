using UnityEngine;

public class punchAction : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		iTween.PunchScale(gameObject, iTween.Hash("x", 0.3, "y", 0.3, "time", 0.7, "oncompletetarget", transform.gameObject,"loopType",iTween.LoopType.loop));
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}

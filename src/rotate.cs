using UnityEngine;

public class rotate : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		iTween.RotateTo(gameObject, iTween.Hash("z",-5f, "loopType",iTween.LoopType.pingPong, "time",1.9f));
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}

using UnityEngine;

public class rotate3d : MonoBehaviour 
{
	float bobSpeed;
	float bobHeight;

	// Use this for initialization
	void Start () 
	{
		bobSpeed = 1;
		bobHeight = 0.5f;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		gameObject.transform.localPosition = new Vector3(0, Mathf.Sin(Time.time*bobSpeed)*bobHeight, 0);  
	}
}

using UnityEngine;

public class DroperIntersection : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log("start");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// This only logs. The 2D handler fires for 2D colliders, and the one below fires for 3D
	/// colliders.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll) {
		Debug.Log("collision occurs");
		if(coll.gameObject.tag == "12")
		{
			Debug.Log("in tag coliiion occurs");
		}
	}


	void OnCollisionEnter(Collision collision)
	{
		print("Collided with someone");
	}



}

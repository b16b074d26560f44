using UnityEngine;

public class destroyer : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter2D(Collision2D coll)
	{
		coll.gameObject.transform.localScale = new Vector2(1,1);
		coll.gameObject.transform.parent=null;
		coll.gameObject.transform.parent = gameObject.transform;
	}
}

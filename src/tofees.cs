/*
 * Handles 2D collisions by tag. "tofees" objects are shrunk and attached to this object while the
 * bar rises, and "bunties" objects are destroyed while the bar falls, each with its own sound.
 */
using UnityEngine;

public class tofees : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "tofees")
        {
            coll.gameObject.transform.localScale = new Vector2(0.3f,0.3f);
            // Parenting keeps the caught object moving along with this one.
            coll.gameObject.transform.parent = gameObject.transform;
            GameManager.Instance.increaseBar();

            GameObject.Find("LEVEL COMPLETE").audio.Play();
          
            
        }

        if (coll.gameObject.tag == "bunties")
        {
            coll.gameObject.transform.localScale = new Vector2(0.5f,0.5f);
            GameManager.Instance.decreaseBar();
            Destroy(coll.gameObject);

            GameObject.Find("LEVEL FAIL").audio.Play();
            
        }
    }
}

using UnityEngine;

public class logoEffect : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		titleAnim1 ();
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void titleAnim1()
	{
		iTween.ScaleTo(this.gameObject, iTween.Hash("x",0.8, "y",0.8, "time",0.4f, "oncomplete","titleAnim2","oncompletetarget", transform.gameObject ));
	}
	
	void titleAnim2()
	{
		iTween.ScaleTo(this.gameObject, iTween.Hash("x",0.85, "y",0.85, "time",0.4f, "oncomplete","titleAnim1", "oncompletetarget", transform.gameObject ));
	}
}

/*
 * Handles the rating dialog: Start starts a looping ping-pong scale on Rate. The feedback and rate
 * buttons each slide the dialog off to x = -16 and open an external URL.
 */
using UnityEngine;
using System;

public class Rating : MonoBehaviour {

	private GameObject rateUsDialog;
	// Use this for initialization
	void Start () {
		rateUsDialog = GameObject.Find("RatingDialog");
		iTween.ScaleTo(GameObject.Find("Rate"),iTween.Hash("x",0.98,"loopType",iTween.LoopType.pingPong,"speed",0.1f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SendEmail()
	{
		// Slides the dialog to x = -16 over 0.5 s, keeping its current y.
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(-16,gameObject.transform.position.y,0),"easeType",iTween.EaseType.linear,"time",0.5f,
														                        "oncompletetarget",gameObject));
		string email = "brirorix@gmail.com";
		string subject = MyEscapeURL("Feeback: Ice Cream Desert Maker | v1.0 | Android");
		string body = MyEscapeURL("");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
	}
	string MyEscapeURL (string url)
	{
		// EscapeURL encodes spaces as '+', which mail clients may show literally in a mailto
		// subject, so they are switched to %20.
		return WWW.EscapeURL(url).Replace("+","%20");
	}

	public void rateUs(){
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(-16,gameObject.transform.position.y,0),"easeType",iTween.EaseType.linear,"time",0.5f,
														                        "oncompletetarget",gameObject));

		// Records that rating was done and when. The time is saved as a culture-dependent string.
		PlayerPrefsX.SetBool("RatingDialogs",true);
		PlayerPrefs.SetString("RatingDate",DateTime.Now.ToString());
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.brirorix.ice.cream.maker");
	}

	public void destroyDialog(){
		// Looks the dialog up by name instead of using the cached rateUsDialog field.
		Destroy(GameObject.Find("RatingDialog"));
	}
}

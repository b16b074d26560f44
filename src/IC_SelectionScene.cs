/*
 * On the selection screen, the ice cream button darkens the view, pans the camera and zooms it in
 * small steps. When the zoom reaches a threshold, scene 3 loads.
 */
using UnityEngine;

public class IC_SelectionScene : MonoBehaviour
{

	
	bool iscameraSelected;
	float cameraZoom, cameraPosCountX, cameraPosCountY;
		void Start ()
		{
				GSSdk.Instance.LogScreen("selection scene");
				if(PlayerPrefsX.GetBool("REMOVEAD_LOCKED",true))
				{
					GSSdk.Instance.ShowSequence(1);
				}
				GameObject.Find ("sprDarkLayer").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
				cameraZoom = 1;
				cameraPosCountX = 0;
				cameraPosCountY = 0;
				GameManager.Instance.sceneNo = 0;
		}
	
		void Update ()
		{
		}
	
		private void backBtnPressed ()
		{
				 GameObject.Find("POP UP (1)").audio.Play();
				Application.LoadLevel (1);
		}
	
		private void iceCreamBtn ()
		{
			 GameObject.Find("button Click").audio.Play();
				GameObject.Find ("sprDarkLayer").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
				GameObject.Find("iceCreamIcon").GetComponent<tk2dButton>().enabled = false;
				iscameraSelected=true;
				iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-2.742515f,"y",-1.648907f,"easeType",iTween.EaseType.linear,"time",7.1f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
				// After a 1 s delay, CheckCameraMovement runs every 0.03 s alongside the 7.1 s
				// pan.
				InvokeRepeating("CheckCameraMovement",1,0.03f);
		}
	
	void CheckCameraMovement(){
		// The zoom climbs by 0.01 per call from 1. After about 140 calls, roughly 5 s after the
		// press, it reaches 2.4, cancels the repeat and loads scene 3.
		cameraZoom+=0.01f;
		if(cameraZoom>=2.4f){
				CancelInvoke("CheckCameraMovement");
				Application.LoadLevel(3);
		}
		GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor=cameraZoom;
	}
}

/*
 * Shows the flavor picker. The six flavor buttons stay disabled until a cabinet-opening tween
 * finishes, three seconds after load. A pick stores the flavor number in GameManager and loads
 * scene 4.
 */
using UnityEngine;
using System.Collections;

public class IC_SelectionFlavor : MonoBehaviour
{
		void Start ()
		{
				
				GameManager.Instance.selectedFlavor = 0;
				// Disables children 0 through 5 of Flavours; GetChild throws if there are fewer
				// than six children.
				for (int i = 0; i <=5; i++) {
						GameObject.Find("Flavours").transform.GetChild (i).GetComponent<tk2dButton> ().enabled = false;
				}
				StartCoroutine (cabinetAnim ());
				GameManager.Instance.sceneNo = 3;
		}
		void Update ()
		{
					
		}
		private void flavorBtnPressed (int i)
		{
				Debug.Log ("btn pressed no:" + i);
				GameObject.Find("POP UP (2)").audio.Play();
				// This number is the prefix of the sprite name FinalScene builds, e.g. 3 gives
				// "3Anim4".
				GameManager.Instance.selectedFlavor = i;
				
				Application.LoadLevel (4);
		}
	
		private void backBtnPressed ()
		{
				Application.LoadLevel (2);
				 GameObject.Find("button Click").audio.Play();
		}
	
	IEnumerator cabinetAnim(){
		yield return new WaitForSeconds(3);
		// Only the right cabinet's tween names cabinetAnimCompleted, so the buttons unlock once,
		// when that tween ends.
		iTween.ScaleTo(GameObject.Find("rightCabinet"),iTween.Hash("x",0.2,"oncomplete","cabinetAnimCompleted","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find("leftCabinet"),iTween.Hash("x",0.2,"oncomplete",string.Empty,"oncompletetarget",gameObject));
	}
	void cabinetAnimCompleted(){
		GameObject.Find("stars").particleSystem.renderer.sortingOrder = 13;
		// Re-enables the flavor buttons by object name rather than by child index as Start does.
		GameObject.Find("choclate").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("banana").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("mango").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("orange").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("grapes").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("strawberry").GetComponent<tk2dButton>().enabled = true;
		iTween.MoveTo(GameObject.Find("selectionFlavorTitle"),iTween.Hash("y", 1.895589f,"easeType",iTween.EaseType.easeInOutElastic,"time",1,"onComplete",string.Empty,"oncompletetarget",gameObject));
	}
}

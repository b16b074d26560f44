/*
 * Sets up the first preparation scene from the selected flavour. It shows the flavour sprite,
 * preloads the first mix sprite hidden, blinks the eggs button and hides and locks the next
 * button. Back and next load scenes 3 and 5.
 */
using UnityEngine;

public class Scene1 : MonoBehaviour {
	
	int patchCount =1;
	// Use this for initialization
	void Start () {
		
		Debug.Log(" pressed  flavour:" + GameManager.Instance.selectedFlavor);
		GameObject.Find("flavor").GetComponent<tk2dSprite>().SetSprite("flavor"+GameManager.Instance.selectedFlavor);
		GameObject.Find("mixFlavour").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		// patchCount is 1 here, so the sprite name is the flavour followed by "Mix1".
		GameObject.Find("mixFlavour").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor+"Mix"+patchCount);
		GameManager.Instance.blinkFunc(GameObject.Find("EggsBtn"));

		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

		// A high sorting order draws the star particles above sprites with lower orders.
		GameObject.Find("stars").particleSystem.renderer.sortingOrder = 14;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Plays the click and loads the scene at build index 3.
	/// </summary>
	private void backBtnPressed(){
		
		GameObject.Find("button Click").audio.Play();
		Application.LoadLevel(3);
	}
	
	private void nextBtnPressed(){
		
		GameObject.Find("button Click").audio.Play();
		Application.LoadLevel(5);
	}
}

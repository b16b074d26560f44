/*
 * Runs the cone and pouring screen, scene 7. A cone button stores the chosen cone in GameManager,
 * and pressing the machine plays a frame animation of the selected flavour and enables the next
 * button; back loads scene 6 and next scene 8.
 */
using UnityEngine;
using System.Collections;

public class biscuitScene : MonoBehaviour
{
	/// <summary>
	/// Frame number placed in the flavour sprite name, going from 1 to 5, e.g. "Anim1" at start.
	/// </summary>
	private int iceCreamCount =1;
	// Use this for initialization
	void Start () 
	{
		GameObject.Find("stars").particleSystem.renderer.sortingOrder=13;
		GameManager.Instance.sceneNo=7;
		GameObject.Find("iceCreamFlavor").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor +"Anim" +iceCreamCount);
		// The first frame is set but kept invisible until the machine is pressed.
		GameObject.Find("iceCreamFlavor").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void biscuitBtnPressed(int i)
	{
		
		GameObject.Find("POP UP (1)").audio.Play();
		GameManager.Instance.SelectedCone = i;
		GameObject.Find("iceCreamCover").GetComponent<tk2dSprite>().SetSprite("cone"+i);

	}
	//roll out icecream from machine
	void flavorPressBtn ()
	{
		GameObject.Find("ICE CREAM POURING").audio.Play();
		// Disabling the machine button keeps a second press from starting another animation
		// coroutine.
		GameObject.Find("machineFlavorBtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		StartCoroutine(FlavourAnim());
	}
	
	/// <summary>
	/// Each call makes the flavour visible, advances one frame, waits 0.3 s and restarts itself.
	/// From 1 it reaches frame 5 after four steps, about 1.2 s, stopping the pouring sound on the
	/// last step. After that no case matches, so the sprite stays on frame 5 while the coroutine
	/// keeps looping.
	/// </summary>
	IEnumerator FlavourAnim()
	{
		GameObject.Find("iceCreamFlavor").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		switch(iceCreamCount)
		{
		case 1:
			
			iceCreamCount+=1;
			GameObject.Find("iceCreamFlavor").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor +"Anim" +iceCreamCount);
			break;
		case 2:
			iceCreamCount+=1;
			GameObject.Find("iceCreamFlavor").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor +"Anim" +iceCreamCount);
			
			break;
		case 3:
			iceCreamCount+=1;
			GameObject.Find("iceCreamFlavor").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor +"Anim" +iceCreamCount);
			break;
		case 4:
			GameObject.Find("ICE CREAM POURING").audio.Stop();
			iceCreamCount+=1;
			GameObject.Find("iceCreamFlavor").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor +"Anim" +iceCreamCount);
			break;
		}
		
		yield return new WaitForSeconds (0.3f);
		StartCoroutine(FlavourAnim());
	}
	
	void backBtnPressed()
	{
		GameObject.Find("button Click").audio.Play();
		Application.LoadLevel(6);
	}
	
	void nextBtnPressed()
	{
		GameObject.Find("button Click").audio.Play();
		Application.LoadLevel(8);
	}
}

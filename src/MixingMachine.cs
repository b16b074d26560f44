/*
 * Runs the ingredient-mixing steps as a fixed sequence. Start hides most sprites and locks the
 * buttons, then Update checks one collider overlap per stage: ice cube into the machine, spoon
 * into the bowl, filled spoon into the machine. The last stage's tween calls machineCover, which
 * unlocks the machine button. OnbtnPressed starts the grinding effects and the FlavourAnim
 * countdown, which finally reveals the next button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class MixingMachine : MonoBehaviour
{
	/// <summary>
	/// These three flags together pick the Update stage. Start sets isIceCube false, isSpoon true
	/// and isSpoonToMachine true, so only the ice-cube check runs first.
	/// </summary>
	bool isSpoon;
	bool isSpoonToMachine;
	bool isIceCube;
	float scaleInc;
	/// <summary>
	/// Current flavour animation frame, counted down from 5 to 1 by FlavourAnim. Start already
	/// shows frame 5.
	/// </summary>
	int flavorAnimCount = 5;

	// Use this for initialization
	void Start () {
		
		GSSdk.Instance.LogScreen("incredient mixing scene");

		// GetBool defaults to true, so the sequence is shown unless REMOVEAD_LOCKED has been saved
		// as false.
		if(PlayerPrefsX.GetBool("REMOVEAD_LOCKED",true)){
			GSSdk.Instance.ShowSequence(2);
		}
		
		isIceCube = false;
		isSpoon = true;
		isSpoonToMachine = true;

		// Sprite names are built from the selected flavour, so every flavour needs matching
		// flavor, spoonFlavor, machineFlavor and Animation sprites.
		GameObject.Find("flavorInBowl").GetComponent<tk2dSprite>().SetSprite("flavor"+GameManager.Instance.selectedFlavor);
		GameObject.Find("flavorInSpoon").GetComponent<tk2dSprite>().SetSprite("spoonFlavor"+GameManager.Instance.selectedFlavor);
		GameObject.Find("machineFlavor").GetComponent<tk2dSprite>().SetSprite("machineFlavor"+GameManager.Instance.selectedFlavor);
		GameObject.Find("flavourAnim").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor+"Animation"+flavorAnimCount);
		
		// Alpha 0 hides these sprites in place. Later stages reveal each one by setting alpha back
		// to 1.
		GameObject.Find("flavorInSpoon").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("machineFlavor").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("flavourAnim").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("progressBar").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("progressBarAnim").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		GameObject.Find("IceCubeinJug").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

		GameObject.Find("machineBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("flavorInBowl").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = false;
		
		GameManager.Instance.blinkFunc(GameObject.Find("iceCubeBowl"));
	}
	
	// Update is called once per frame
	void Update () {

		if(!isIceCube){
			// Stage 1: fires once the ice cube's collider overlaps the machine's. Objects are
			// looked up with Find on every frame because nothing is cached.
			if(GameObject.Find("IceCube").collider.bounds.Intersects(GameObject.Find("machine").collider.bounds)){
				// Adding Drag to the spoon and removing it from the ice cube hands dragging over
				// to the spoon. The flag changes below move Update to stage 2.
				GameObject.Find("spoon").AddComponent<Drag>();
				GameObject.Find("POP UP (1)").audio.Play();
				isSpoon = false;
				isIceCube = true;
				Destroy(GameObject.Find("IceCube").GetComponent<Drag>());
								
				GameObject.Find("IceCubeinJug").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				// The cube is snapped to a fixed point first, so the drop tween always starts from
				// the same place.
				GameObject.Find("IceCube").transform.position = new Vector2(1.871423f,0.790647f);
				
				iTween.MoveTo(GameObject.Find("IceCube"),iTween.Hash("y",-0.5625278f,"easeType",iTween.EaseType.easeInOutElastic,"time",0.9f,
																				"onComplete",string.Empty,"oncompletetarget",gameObject));
				
				
				iTween.MoveTo(GameObject.Find("spoon"),iTween.Hash("y",-0.02886695f,"easeType",iTween.EaseType.easeInOutElastic,"time",0.9f,
																				"onComplete",string.Empty,"oncompletetarget",gameObject));
				GameManager.Instance.blinkFunc(GameObject.Find("spoon"));
			}
		}
		
		else if(!isSpoon){
			// Stage 2: the spoon touching the bowl fills the spoon and moves Update to stage 3.
			// The bowl's collider is destroyed so it cannot match again.
			if(GameObject.Find("flavorInSpoon").collider.bounds.Intersects(GameObject.Find("flavorInBowl").collider.bounds)){
				isSpoon = true;
				GameObject.Find("POP UP (1)").audio.Play();
				isSpoonToMachine =false;
				GameObject.Find("flavorInSpoon").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				
				Destroy(GameObject.Find("flavorInBowl").GetComponent<BoxCollider>());
			}
		}
		else if(!isSpoonToMachine){
			
			// Stage 3: the spoon is hidden and parked at a fixed point, and the flavour drops into
			// the machine. After this all three flags are true and Update does nothing more.
			if(GameObject.Find("flavorInSpoon").collider.bounds.Intersects(GameObject.Find("machine").collider.bounds)){
				isSpoonToMachine=true;
				Debug.Log("intersecting with machine");
				GameObject.Find("spoon").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				GameObject.Find("flavorInSpoon").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				Destroy(GameObject.Find("flavorInSpoon").GetComponent<BoxCollider>());
				GameObject.Find("spoon").transform.position = new Vector2(-6.216687f,0.8045074f);
				GameObject.Find("machineFlavor").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				
				// machineCover is called by name when this tween ends, so renaming that method
				// breaks the sequence.
				iTween.MoveTo(GameObject.Find("machineFlavor"),iTween.Hash("y",-0.5625278f,"easeType",iTween.EaseType.easeInOutElastic,"time",0.9f,
																				"onComplete","machineCover","oncompletetarget",gameObject));
			}
		}
	}

	/// <summary>
	/// Called every 0.3 s through InvokeRepeating from OnbtnPressed, until FlavourAnim cancels it
	/// in its final case.
	/// </summary>
	void grinderSOund(){
		GameObject.Find("GRINDER").audio.Play();
	}

	/// <summary>
	/// Completion callback of the flavour drop. It makes the machine button usable and lifts the
	/// cover in local coordinates.
	/// </summary>
	void machineCover(){
		
		GameObject.Find("machineBtn").GetComponent<tk2dButton>().enabled = true;
		GameManager.Instance.blinkFunc(GameObject.Find("machineBtn"));
		iTween.MoveTo(GameObject.Find("machineCover"),iTween.Hash("y",1.363296f,"easeType",iTween.EaseType.easeInOutElastic,"time",1.0f,"onComplete",string.Empty,"islocal",true,
																	"oncompletetarget",gameObject));
	}
	
	/// <summary>
	/// Starts the grinding: a repeating sound, 15 s shakes of the machine and cover, a 10.5 s
	/// progress-bar stretch and the frame countdown. The button is switched off here.
	/// </summary>
	public void OnbtnPressed (){
		InvokeRepeating("grinderSOund",0.3f,0.3f);
		Debug.Log("inside btn");
		iTween.Pause(GameObject.Find("machineBtn"));
		iTween.ShakePosition(GameObject.Find("machine"),iTween.Hash("x",0.1f,"speed",1f,"time",15f));
		iTween.ShakePosition(GameObject.Find("machineCover"),iTween.Hash("x",0.1f,"speed",1f,"time",15f));
		GameObject.Find("machineBtn").GetComponent<tk2dSprite>().SetSprite("_0007_off");
		GameObject.Find("machineBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("flavourAnim").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.ScaleTo(GameObject.Find("progressBarAnim"),iTween.Hash("y",15f,"time",10.5f));
		GameObject.Find("progressBar").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("progressBarAnim").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		
		StartCoroutine(FlavourAnim());
	}
	
	/// <summary>
	/// Each run shows frame flavorAnimCount, decrements it, waits one second and starts a new copy
	/// of itself. Frames go 5, 4, 3, 2. After about 4 s, case 1 stops the sound and shakes, freezes
	/// the bar partway through its 10.5 s scale and shows the next button.
	/// </summary>
	IEnumerator FlavourAnim(){
		switch (flavorAnimCount) {
			case 1:
				CancelInvoke("grinderSOund");
				GameObject.Find("GRINDER").audio.Stop();
				iTween.Stop(GameObject.Find("machine"));
				iTween.Stop(GameObject.Find("machineCover"));
				GameObject.Find("flavourAnim").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor+"Animation"+flavorAnimCount);
				iTween.Pause(GameObject.Find("progressBarAnim"));
				GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				yield break;
			case 2:
				GameObject.Find("flavourAnim").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor+"Animation"+flavorAnimCount);
				flavorAnimCount--;
				break;
			case 3:
				GameObject.Find("flavourAnim").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor+"Animation"+flavorAnimCount);
				flavorAnimCount--;
				break;
			case 4:
				GameObject.Find("flavourAnim").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor+"Animation"+flavorAnimCount);
				flavorAnimCount--;
				break;
			case 5:
				GameObject.Find("flavourAnim").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor+"Animation"+flavorAnimCount);
				flavorAnimCount--;
				break;
		}
		
		yield return new WaitForSeconds(1.0f);
		StartCoroutine(FlavourAnim());
	}
	
	private void backBtnPressed(){
		
		GameObject.Find("button Click").audio.Play();
		// Plays the click and loads the scene at build index 5.
		Application.LoadLevel(5);
	}
	
	private void nextBtnPressed(){
		
		GameObject.Find("button Click").audio.Play();
		// Plays the click and loads the scene at build index 7.
		Application.LoadLevel(7);
	}
}

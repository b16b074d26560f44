/*
 * Static scene helpers. One gives a particle object a random colour, one marks a numbered
 * checklist tick with particles and a shake, and the rest move the tools panels between two fixed
 * positions.
 */
using UnityEngine;

public class RandomParticles : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static void setRandomColorParticle(GameObject particleObj){

		// The integer Range excludes its maximum, so this yields 1 to 10 and every case below can
		// be picked.
		int randomValue = UnityEngine.Random.Range(1,11);
		Debug.Log("random value:"+randomValue);
		switch(randomValue){
			case 1: particleObj.renderer.material.color = new Color(255,0,0);
				break;
			case 2: particleObj.renderer.material.color = new Color(0,255,0);
				break;
			case 3: particleObj.renderer.material.color = new Color(0,0,255);
				break;
			case 4: particleObj.renderer.material.color = new Color(255,255,0);
				break;
			case 5: particleObj.renderer.material.color = new Color(255,255,255);
				break;
			case 6: particleObj.renderer.material.color = new Color(0,255,255);
				break;
			case 7: particleObj.renderer.material.color = new Color(255,0,255);
				break;
			case 8: particleObj.renderer.material.color = new Color(100,100,255);
				break;
			case 9: particleObj.renderer.material.color = new Color(122,92,128);
				break;
			case 10: particleObj.renderer.material.color = new Color(171,230,51);
				break;
		}
	}

	/// <summary>
	/// Toolno 1 to 8 reveals the matching tick sprite. Any other value still plays the particles
	/// and shakes the button but reveals nothing.
	/// </summary>
	public static void checklistTick(int Toolno){
		setRandomColorParticle(GameObject.Find("checkListparticle"));
		GameObject.Find("checkListparticle").particleSystem.Play();
		// Only the x amount is given, so iTween's default shake time applies.
		iTween.ShakePosition(GameObject.Find("checkListBtn"),iTween.Hash("x",0.3f));
		switch(Toolno){
		case 1: 	GameObject.Find("tick1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			break;
		case 2: 	GameObject.Find("tick2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			break;
		case 3: 	GameObject.Find("tick3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			break;
		case 4: 	GameObject.Find("tick4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			break;
		case 5: 	GameObject.Find("tick5").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			break;
		case 6: 	GameObject.Find("tick6").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			break;
		case 7: 	GameObject.Find("tick7").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			break;
		case 8: 	GameObject.Find("tick8").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			break;
		}
	}

	public static void toolsDisabled(){
		// The disabled position sits about ten units below the enabled one at (2.34, -0.22).
		// Assigning a Vector2 sets z to 0.
		GameObject.Find("tools").transform.position = new Vector2(0.42f,-10.2f);
	}
	
	public static void toolsEnabled(){
		GameObject.Find("tools").transform.position = new Vector2(2.34f,-0.22f);
	}

	public static void tools2Disabled(){
		GameObject.Find("tools2").transform.position = new Vector2(0.42f,-10.2f);
	}
	
	public static void tools2Enabled(){
		GameObject.Find("tools2").transform.position = new Vector2(2.34f,-0.22f);
	}
}

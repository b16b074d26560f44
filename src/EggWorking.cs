/*
 * Runs the ingredient sequence on the object whose trigger the dragged items enter: egg, then
 * milk, then powder, then mixer. Each tagged arrival plays its sound or animation, removes Drag
 * from that item and gives Drag to the next one, whose collider is centred, made a trigger and
 * passed to GameManager.Instance.blinkFunc. The milk and powder steps finish in AnimationStarted
 * after a delay, with the branch chosen by toolName.
 */
using UnityEngine;
using System.Collections;

public class EggWorking : MonoBehaviour {

	private string toolName;

	/// <summary>
	/// The milk stream and the mixer stay hidden until their steps reveal them.
	/// </summary>
	void Start () {
		GameObject.Find("milkAnim").renderer.enabled=false;
		GameObject.Find("mixer").renderer.enabled=false;

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// StartCoroutine runs this up to its first yield at once, so the branch is fixed by toolName
	/// at the call, even if a later arrival changes toolName during the wait.
	/// </summary>
	IEnumerator AnimationStarted()
	{
		if(toolName=="milk")
		{
			yield return new WaitForSeconds(0.3f);
			
			GameObject.Find("milkAnim").renderer.enabled=true;
			
			GameObject.Find("milkAnim").GetComponent<tk2dSpriteAnimator>().Play();
			
			
			yield return new WaitForSeconds(0.4f);
			
			
			GameObject.Find("MilkBottleBtn").GetComponent<tk2dSprite>().SetSprite("milk icon");
			GameObject.Find("MilkBottleBtn").transform.localPosition=new Vector2(2.576828f,1.223755f);
			
			// Through RequireComponent, AddComponent<Drag> also adds a BoxCollider if one is
			// missing, so the collider calls that follow find one.
			GameObject.Find("IcecreamPowderBtn").AddComponent<Drag>();
			GameObject.Find("IcecreamPowderBtn").GetComponent<BoxCollider>().center=new Vector3(0,0,0);
			GameObject.Find("IcecreamPowderBtn").GetComponent<BoxCollider>().isTrigger=true;
			GameManager.Instance.blinkFunc(GameObject.Find("IcecreamPowderBtn"));
		}
		else if(toolName=="powder")
		{
			yield return new WaitForSeconds(0.8f);
			
			GameObject.Find("ICE CREAM POURING2").audio.Stop();
			
			GameObject.Find("mixer").renderer.enabled=true;
			
			GameObject.Find("IcecreamPowderBtn").transform.localPosition=new Vector2(3.832694f,0.8828773f);
			GameObject.Find("IcecreamPowderBtn").transform.rotation = Quaternion.Euler(new Vector3(0, 0,0));
			
			GameObject.Find("mixer").AddComponent<Drag>();
			GameObject.Find("mixer").GetComponent<BoxCollider>().center=new Vector3(0,0,0);
			GameObject.Find("mixer").GetComponent<BoxCollider>().isTrigger=true;
			GameManager.Instance.blinkFunc(GameObject.Find("mixer"));
			
		}
		
	}

	void OnTriggerEnter(Collider other)
	{  
		// Tags decide the step; a tag that matches none of these does nothing, and the mixer tag
		// only logs.
		if (other.gameObject.tag == "egg")
		{
			GameObject.Find("EGG CRACK").audio.Play();
			// Drag is destroyed while the egg is held, so its OnMouseUp will not snap the egg
			// back; the egg is placed over the target here instead.
			GameObject.Find("egg").transform.localPosition=new Vector2(-0.1301951f,1.03235f);
			GameObject.Find("egg").GetComponent<tk2dSpriteAnimator>().Play();
			
			Destroy(GameObject.Find("egg").GetComponent<Drag>());
			
			GameObject.Find("MilkBottleBtn").AddComponent<Drag>();
			GameObject.Find("MilkBottleBtn").GetComponent<BoxCollider>().center=new Vector3(0,0,0);
			GameObject.Find("MilkBottleBtn").GetComponent<BoxCollider>().isTrigger=true;
			GameManager.Instance.blinkFunc(GameObject.Find("MilkBottleBtn"));
			
		}
		
		
		
		if (other.gameObject.tag == "milk")
		{
			
			GameObject.Find("ICE CREAM POURING").audio.Play();
			GameObject.Find("MilkBottleBtn").GetComponent<tk2dSprite>().SetSprite("milk bottle");
			GameObject.Find("MilkBottleBtn").transform.localPosition=new Vector2(1.76619f,2.216013f);
			
			Destroy(GameObject.Find("MilkBottleBtn").GetComponent<Drag>());
			
			
			toolName="milk";
			StartCoroutine(AnimationStarted());
		}
		
		if (other.gameObject.tag == "powder")
		{
			
			GameObject.Find("ICE CREAM POURING2").audio.Play();
			Destroy(GameObject.Find("IcecreamPowderBtn").GetComponent<Drag>());
			
			GameObject.Find("IcecreamPowderBtn").transform.localPosition=new Vector2(1.9696f,2.002143f);
			GameObject.Find("IcecreamPowderBtn").transform.rotation = Quaternion.Euler(new Vector3(0, 0, 64));
			GameObject.Find("powderAnim").GetComponent<tk2dSpriteAnimator>().Play();
			
			toolName="powder";
			StartCoroutine(AnimationStarted());
		}
		
		if (other.gameObject.tag == "mixer")
		{
			
			Debug.Log("interesct with bowl using mixr");
			
			
		}
		
		
		
	}

}

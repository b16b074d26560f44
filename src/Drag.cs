/*
 * Lets the player drag this object with the mouse and returns it to its start on release. A press
 * records the start and the grab offset, hides the cursor and pauses the iTween motion of the
 * matching scene object. Dragging follows the pointer, except that the mixer runs on a horizontal
 * track and each of its drag frames advances the mixing stages in alphaIncrease. Release restores
 * the position, the cursor and the tweens.
 */
using System;
using UnityEngine;


[RequireComponent(typeof(BoxCollider))]

public class Drag : MonoBehaviour
{

    private Vector3 initialPos;
	private Vector3 screenPoint;
	private Vector3 offset;
	
	
	/// <summary>
	/// Mixer progress, growing by 0.01 per mixer drag frame; nothing here resets it, so it carries
	/// over between drags.
	/// </summary>
	private float alphaValue = 0;
	private int patchCount = 1;
	

    
    private int i = 13;
    void OnMouseDown()
    {
		
		
		initialPos.x =transform.position.x;
		initialPos.y =transform.position.y;
        // Keeps the grab point: an object at x 1 and a pointer at x 0.5 give offset 0.5, so a
        // pointer at x 2 puts the object at 2.5. screenPoint is never assigned, so the depth
        // passed is 0.
        offset = gameObject.transform.position -
                    Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Screen.showCursor = false;
		
		if (ActionDownEvent != null)
			ActionDownEvent ();
		
		
		// While held the egg draws above other sprites; the paused tween is not always on the
		// dragged object, such as EggsBtn for the egg.
		if(gameObject == GameObject.Find("egg"))
		{
			
			GameObject.Find("egg").renderer.sortingOrder=3;
			iTween.Pause(GameObject.Find("EggsBtn"));
		}
		if(gameObject == GameObject.Find("MilkBottleBtn"))
		{
			iTween.Pause(GameObject.Find("MilkBottleBtn"));
			
		}
		if(gameObject == GameObject.Find("IcecreamPowderBtn"))
		{
			


			iTween.Pause(GameObject.Find("IcecreamPowderBtn"));
		}
		if(gameObject == GameObject.Find("mixer"))
		{
			
			iTween.Pause(GameObject.Find("mixer"));
			// Replays the grinder sound every 0.3 s until OnMouseUp cancels it.
			InvokeRepeating("mixerSOund", 0.1F, 0.3F);
		}
		if(gameObject == GameObject.Find("spoon"))
		{
			
			
			iTween.Pause(GameObject.Find("spoon"));
		}
		if(gameObject == GameObject.Find("IceCube"))
		{
			
			GameObject.Find("IceCube").renderer.sortingOrder=5;
			iTween.Pause(GameObject.Find("iceCubeBowl"));
		}
		
    }

	void mixerSOund()
	{
		GameObject.Find("GRINDER").audio.Play();
	}

    void OnMouseDrag()
    {

		
		
		var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;


		if(gameObject == GameObject.Find("mixer"))
		{ 
			
			alphaIncrease(0.01f);

			// The mixer moves only along x, clamped to -2.788314..1.287836 with y fixed; a pointer
			// at x -3 leaves it at -2.788314.
			if(curPosition.x <-2.788314f)
			{
				gameObject.transform.position=new Vector2(-2.788314f, -0.08863045f);
			}
			else if(curPosition.x > 1.287836f)
			{
				gameObject.transform.position=new Vector2(1.287836f, -0.08863045f);
			}
			else
			{
				transform.position = curPosition;
				transform.position=new Vector2(curPosition.x, -0.08863045f);
			}
			

		}
		else
		{
			transform.position = curPosition;
		}
		
		if (ActionMoveEvent != null)
			ActionMoveEvent ();
			
    }

	
	
    void OnMouseUp()
    {
		
		transform.position=new Vector2(initialPos.x,initialPos.y);
        Screen.showCursor = true;
		if (ActionUpEvent != null)
			ActionUpEvent ();
		
		if(gameObject == GameObject.Find("egg"))
		{
			
			GameObject.Find("egg").renderer.sortingOrder=-2;
			iTween.Resume(GameObject.Find("EggsBtn"));
		}
		if(gameObject == GameObject.Find("MilkBottleBtn"))
		{
			iTween.Resume(GameObject.Find("MilkBottleBtn"));
			
		}
		if(gameObject == GameObject.Find("IcecreamPowderBtn"))
		{
			

			
			iTween.Resume(GameObject.Find("IcecreamPowderBtn"));
		}
		if(gameObject == GameObject.Find("mixer"))
		{
			
			iTween.Resume(GameObject.Find("mixer"));
			CancelInvoke("mixerSOund");
			GameObject.Find("GRINDER").audio.Stop();
			GameObject.Find("SPARKLE (2)").audio.Stop();
		}

		if(gameObject == GameObject.Find("spoon"))
		{
			
			
			iTween.Resume(GameObject.Find("spoon"));
		}
		if(gameObject == GameObject.Find("IceCube"))
		{
			
			GameObject.Find("IceCube").renderer.sortingOrder=-5;
			iTween.Resume(GameObject.Find("iceCubeBowl"));
		}
		

    }


	/// <summary>
	/// A script destroyed while its item is held (dropped on its target) gets no OnMouseUp, so the
	/// cursor is shown again here.
	/// </summary>
	void OnDestroy()
	{
		Screen.showCursor = true;
	}

	/// <summary>
	/// With 0.01 per frame the stages start after about 110, 210 and 310 drag frames; the blocks
	/// are not exclusive, so from 3.1 both later blocks run every frame.
	/// </summary>
	void alphaIncrease(float value)
	{
		
	
		alphaValue = alphaValue+value;
		Debug.Log("alpha value:"+alphaValue);
		
		GameObject.Find("mixFlavour").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f,alphaValue );
		
		if(alphaValue <=1.1f)
		{
			patchCount=1;
			GameObject.Find("powderAnim").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f,0f);
			GameObject.Find("mixFlavour").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor+"Mix"+patchCount);
			
			
		}
		// From 2.1 the Mix3 sprite is shown and the ingredient animators are removed, which stops
		// those animations.
		if(alphaValue >=2.1f )
		{
			patchCount=3;
			Destroy(GameObject.Find("milkAnim").GetComponent<tk2dSpriteAnimator>());
			Destroy(GameObject.Find("powderAnim").GetComponent<tk2dSpriteAnimator>());
			Destroy(GameObject.Find("egg").GetComponent<tk2dSpriteAnimator>());
			GameObject.Find("flavor").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f,0f);
			GameObject.Find("mixFlavour").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor+"Mix"+patchCount);
			
			
		}
		// From 3.1 mixing is done: the sparkle sound starts if silent, the next button is enabled,
		// and the mixer turns transparent and moves to x -8.65628, beyond its drag range.
		if(alphaValue >=3.1f )
		{
			patchCount=3;
			if(!GameObject.Find("SPARKLE (2)").audio.isPlaying)
				GameObject.Find("SPARKLE (2)").audio.Play();
			GameObject.Find("mixFlavour").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFlavor+"Mix"+patchCount);
			GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("nextBtn").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f,1f);
			GameObject.Find("mixer").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f,0f);
			GameObject.Find("mixer").transform.position = new Vector2(-8.65628f, -0.08863045f);
		}
	}

	/// <summary>
	/// Raised at press, after each drag position update and after the snap-back.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

}

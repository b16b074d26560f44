/*
 * Makes the tk2d sprite on this object act as a screen button by testing the mouse against a
 * rectangle built from the sprite's bounds each frame. A press inside raises the parameterless
 * event, and a release inside raises the int event with nameOfParent.
 */
using UnityEngine;
using System;

public class Dialogbtn : MonoBehaviour
{
	#region Declarations
	
	#region Private Fields
	
	private tk2dSprite sprite;//tk2d
	
	#endregion
	
	#region Public Fields
	
	public int nameOfParent;
	public Sprite texture1;
	public Sprite texture2;
	private GameObject obj;
	private MeshRenderer render;
	private iTween.EaseType easeType;
	private float speed = 10f;
	
	#endregion
	
	#endregion
	#region Public Delegates
	
	/// <summary>
	/// Event that is called when the button is clicked.
	/// </summary>
	public event Action<int> TouchDown_Click_Event_with_int_params;
	
	public event Action TouchDown_Click_Event;
	
	#endregion
	#region Start method

	private void Start ( )
	{
		sprite = GetComponent<tk2dSprite>();
	}

	#endregion

	private void Update ( )
	{
		// Mouse y counts up from the bottom of the screen, so it is flipped to match the top-down
		// rectangle from createRect.
		Vector2 screenPos = new Vector2(Input.mousePosition.x,(Screen.height-Input.mousePosition.y));
		
		if (Input.GetMouseButtonDown (0)) {
		
			if(createRect().Contains(screenPos) && TouchDown_Click_Event!=null){
				TouchDown_Click_Event();
			}
			
		} else if (Input.GetMouseButtonUp (0)) {
			
			// The release is checked on its own, so it fires even when the press began outside the
			// rectangle.
			if(createRect().Contains(screenPos) && TouchDown_Click_Event_with_int_params!=null){
				TouchDown_Click_Event_with_int_params(nameOfParent);
			}
		}

	}
	private Rect createRect(){
       // Half the scaled width and height are subtracted so that the rectangle is centred on the
       // object's screen point.
       return  new Rect(Camera.main.WorldToScreenPoint(transform.position).x-Utils.getX(sprite.GetBounds().size.x*100)/2,
	                    Screen.height-Camera.main.WorldToScreenPoint(transform.position).y -Utils.getY(sprite.GetBounds().size.y*100)/2,
	                    Utils.getX(sprite.GetBounds().size.x*100),
	                    Utils.getY(sprite.GetBounds().size.y*100)
	                    );
	}
	

}

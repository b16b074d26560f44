/*
 * Fires TouchDown_Click_Event when the mouse button is released over the sprite's on-screen
 * rectangle. Pressing does nothing, so the press itself need not start inside the sprite.
 */
using UnityEngine;

public class SSButton : MonoBehaviour {
	tk2dSprite sprite;
	public Sprite texture1,texture2;
	
	GameObject obj;
	MeshRenderer render;
	
	private float speed = 10;
	private iTween.EaseType easeType;

	public event System.Action TouchDown_Click_Event;

	// Use this for initialization
	void Start(){
		Debug.Log("Second");
		sprite = GetComponent<tk2dSprite>();
		
	}
	
	// Update is called once per frame
	void Update () {
		// Input measures y from the bottom of the screen, while Rect here uses a top-down y, so y
		// is flipped to match createRect.
		Vector2 pos = new Vector2(Input.mousePosition.x,Screen.height-Input.mousePosition.y);
		if(Input.GetMouseButtonDown(0)) { 
			if(createRect().Contains(pos)){
			}
			
			
		} else if(Input.GetMouseButtonUp(0)) { 
			if(createRect().Contains(pos)){
				if (TouchDown_Click_Event != null) { TouchDown_Click_Event(); }
			}
			
		}
	}
	Rect createRect(){
		// Builds a rectangle centred on the sprite's screen position. Its size is the sprite
		// bounds times 100, passed through Utils.getX and Utils.getY, and y is flipped like the
		// mouse position.
		return new Rect(Camera.main.WorldToScreenPoint(transform.position).x-Utils.getX(sprite.GetBounds().size.x*100)/2, Screen.height-Camera.main.WorldToScreenPoint(transform.position).y-Utils.getY(sprite.GetBounds().size.y*100)/2, Utils.getX(sprite.GetBounds().size.x*100), Utils.getY(sprite.GetBounds().size.y*100));
		
	}
}

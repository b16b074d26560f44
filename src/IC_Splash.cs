/*
 * Replaces the creamAnim animator's AnimationCompleted callback in Start, so scene 1 loads once
 * that sprite animation finishes.
 */
using UnityEngine;

public class IC_Splash : MonoBehaviour
{
	void Start ()
	{
				GameObject.Find ("creamAnim").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = new System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> (animationCompleted);
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	private void animationCompleted (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		Application.LoadLevel (1);
	}
}

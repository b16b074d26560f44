// Stand-in for 2D Toolkit's sprites, buttons, animators, camera and UI items: they keep what the
// scripts set (a sprite keeps its name, so a job's result can be read); nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Gives each sprite name an id the first time it is asked; an id leads back to its name.</summary>
public class tk2dSpriteCollectionData
{
	internal static readonly tk2dSpriteCollectionData blank = new tk2dSpriteCollectionData ();
	readonly List<string> names = new List<string> ();

	public int GetSpriteIdByName (string name)
	{
		if (!names.Contains (name))
			names.Add (name);
		return names.IndexOf (name);
	}

	internal string NameOf (int id) { return id >= 0 && id < names.Count ? names [id] : null; }
}

public class tk2dSprite : MonoBehaviour
{
	tk2dSpriteCollectionData collection;

	public Color color = new Color (1, 1, 1, 1);
	/// <summary>-1 until a sprite is set: a sprite never set has no name.</summary>
	public int spriteId = -1;
	public Vector3 scale = Vector3.one;

	/// <summary>Where none is set, a blank collection.</summary>
	public tk2dSpriteCollectionData Collection {
		get { return collection ?? tk2dSpriteCollectionData.blank; }
		set { collection = value; }
	}

	/// <summary>The name of the sprite shown, as the collection knows it.</summary>
	internal string spriteName { get { return Collection.NameOf (spriteId); } }

	public void SetSprite (int newSpriteId) { spriteId = newSpriteId; }
	public void SetSprite (string spriteName) { spriteId = Collection.GetSpriteIdByName (spriteName); }

	/// <summary>Blank art: one world unit square, times the sprite's scale.</summary>
	public Bounds GetBounds () { return new Bounds (Vector3.zero, new Vector3 (scale.x, scale.y, 0)); }

	public int SortingOrder {
		get { return renderer.sortingOrder; }
		set { renderer.sortingOrder = value; }
	}
}

/// <summary>Its enabled decides whether a press of it reaches the scene; the host passes presses on.</summary>
public class tk2dButton : MonoBehaviour
{
}

public class tk2dUIItem : MonoBehaviour
{
}

public class tk2dCamera : MonoBehaviour
{
	public float ZoomFactor = 1;
}

public class tk2dSpriteAnimationClip
{
}

/// <summary>Plays a blank clip a second long; a scene's animator plays it once on Start.</summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
	readonly tk2dSpriteAnimationClip clip = new tk2dSpriteAnimationClip ();
	float endTime = -1;

	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;

	void Start () { Play (); }

	public void Play () { endTime = Time.time + 1; }

	void Update ()
	{
		if (endTime >= 0 && Time.time >= endTime) {
			endTime = -1;
			if (AnimationCompleted != null)
				AnimationCompleted (this, clip);
		}
	}
}

// Stand-in for the iTween tweening library: a small working replacement, written for the keys
// that the game's scripts pass. A tween is a script on the tweened object that animates it frame
// by frame on scaled time; easing is linear.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutQuad, easeInBounce, easeOutBounce, easeInOutBounce, easeInOutBack, easeInOutElastic }
	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate, Punch, Shake }

	Kind kind;
	Vector3 from, to;
	bool local, forward = true;
	float duration, elapsed;
	LoopType loop;
	string onComplete;
	GameObject completeTarget;

	/// <summary>Keys are compared case-insensitively.</summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, args, Kind.Move, 0); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, args, Kind.Scale, 0); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, args, Kind.Rotate, 0); }
	/// <summary>The amounts are in whole turns: each is multiplied by 360.</summary>
	public static void RotateBy (GameObject target, Hashtable args) { Launch (target, args, Kind.Rotate, 1); }
	public static void RotateFrom (GameObject target, Hashtable args) { Launch (target, args, Kind.Rotate, 2); }
	public static void PunchScale (GameObject target, Hashtable args) { Launch (target, args, Kind.Punch, 0); }
	public static void ShakePosition (GameObject target, Hashtable args) { Launch (target, args, Kind.Shake, 0); }

	public static void Pause (GameObject target) { Each (target, t => t.enabled = false); }
	public static void Resume (GameObject target) { Each (target, t => t.enabled = true); }
	public static void Stop (GameObject target) { Each (target, t => t.End ()); }

	static void Each (GameObject target, Action<iTween> action)
	{
		if (target != null)
			foreach (iTween t in target.components.OfType<iTween> ().ToArray ())
				action (t);
	}

	static float Number (Hashtable args, string key, float fallback)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : fallback;
	}

	static Vector3 Values (Hashtable args, Vector3 v)
	{
		// Only a "position" Vector3 and the x, y and z keys are read, for every kind of tween;
		// iTween also takes a Transform and reads "scale", "rotation" or "amount" for scaling,
		// rotating and punching.
		if (args ["position"] is Vector3 p)
			v = p;
		return new Vector3 (Number (args, "x", v.x), Number (args, "y", v.y), Number (args, "z", v.z));
	}

	/// <summary>mode 0 tweens to the values, 1 by them, 2 from them to where the object is.</summary>
	static void Launch (GameObject target, Hashtable args, Kind kind, int mode)
	{
		if (target == null || target.destroyed)
			return;
		Each (target, old => {
			if (old.kind == kind)
				old.End ();
		});
		iTween t = (iTween)target.Attach (typeof(iTween));
		Transform tr = target.transform;
		t.kind = kind;
		t.local = args.ContainsKey ("islocal") && Convert.ToBoolean (args ["islocal"]);
		Vector3 current = kind == Kind.Scale || kind == Kind.Punch ? tr.localScale : kind == Kind.Rotate ? tr.rotation.eulerAngles : t.local ? tr.localPosition : tr.position;
		t.from = current;
		if (kind == Kind.Punch || kind == Kind.Shake)
			t.to = Values (args, Vector3.zero);
		else if (mode == 1)
			t.to = current + Values (args, Vector3.zero) * 360;
		else if (mode == 2) {
			t.from = Values (args, current);
			t.to = current;
		} else
			t.to = Values (args, current);
		float speed = Number (args, "speed", 0);
		t.duration = Number (args, "time", speed > 0 && kind != Kind.Punch && kind != Kind.Shake ? (t.to - t.from).magnitude / speed : 1);
		// Keys not read here, such as delay, easetype and oncompleteparams, have no effect; iTween
		// honours them.
		t.loop = args ["looptype"] is LoopType l ? l : LoopType.none;
		t.onComplete = args ["oncomplete"] as string;
		t.completeTarget = args ["oncompletetarget"] as GameObject ?? target;
		t.Apply (0);
	}

	void End ()
	{
		destroyed = true;
		gameObject.components.Remove (this);
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float done = duration <= 0 ? 1 : Math.Min (elapsed / duration, 1);
		Apply (loop == LoopType.pingPong && !forward ? 1 - done : done);
		if (done < 1)
			return;
		if (loop != LoopType.none) {
			elapsed = 0;
			forward = loop != LoopType.pingPong || !forward;
			return;
		}
		End ();
		if (!string.IsNullOrEmpty (onComplete) && !completeTarget.destroyed)
			completeTarget.SendMessage (onComplete);
	}

	void Apply (float p)
	{
		Vector3 v = from + (to - from) * p;
		switch (kind) {
		case Kind.Move:
			if (local)
				transform.localPosition = v;
			else
				transform.position = v;
			break;
		case Kind.Scale:
			transform.localScale = v;
			break;
		case Kind.Rotate:
			transform.rotation = Quaternion.Euler (v);
			break;
		case Kind.Punch:
			transform.localScale = from + to * ((float)Math.Sin (p * Math.PI * 6) * (1 - p));
			break;
		case Kind.Shake:
			transform.position = from + new Vector3 (UnityEngine.Random.Range (-to.x, to.x), UnityEngine.Random.Range (-to.y, to.y), UnityEngine.Random.Range (-to.z, to.z)) * (1 - p);
			break;
		}
	}
}

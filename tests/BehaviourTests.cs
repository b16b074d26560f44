/*
 * Attaches single game scripts to objects on level 11 and advances scene time with waits, checking
 * the transforms, colours, activity and parent links the scripts leave behind. Waits add up within
 * a test, so each check reads the state at the total time so far.
 */
using UnityEngine;
using Xunit;

/// <summary>The small scripts that animate, place, hide or adopt their objects.</summary>
public class BehaviourTests : GameTest
{
	static float Z (string name) { return Obj (name).transform.rotation.eulerAngles.z; }

	[Fact]
	public void BlinkersBlink ()
	{
		Start (11, "add star blink", "add lamp BlinkLight");
		Assert.Equal (1, Alpha ("star"));
		Assert.False (Obj ("light").activeSelf);
		// The star is checked at 0, 0.55 and 1.05 seconds and the light at 0, 0.75 and 1.75: the
		// star goes from opaque to clear and back, the light from off to on and off again.
		Do ("wait 0.55");
		Assert.Equal (0, Alpha ("star"));
		Do ("wait 0.2");
		Assert.True (Obj ("light").activeSelf);
		Do ("wait 0.3");
		Assert.Equal (1, Alpha ("star"));
		Do ("wait 0.7");
		Assert.False (Obj ("light").activeSelf);
	}

	[Fact]
	public void TweenScriptsKeepAnimating ()
	{
		Start (11, "add logo logoEffect", "add ring RingRotation", "add wheel RotateBy", "add sign rotate", "add flag RotateToAndFro", "add door rotateAction2", "add badge punchAction");
		float Scale (string name) => Obj (name).transform.localScale.x;
		// The checks fall at 0.2, 0.5, 1.5 and 2.75 seconds in all, and they compare ranges rather
		// than exact angles and scales.
		Do ("wait 0.2");
		Assert.InRange (Z ("flag"), -5, -1);
		Assert.InRange (Scale ("logo"), 0.84f, 0.88f);
		Assert.NotEqual (1, Scale ("badge"));
		Do ("wait 0.3");
		Assert.InRange (Scale ("logo"), 0.81f, 0.84f);
		Assert.InRange (Z ("flag"), -11, -7);
		Assert.InRange (Obj ("door").transform.rotation.eulerAngles.y, -5, -1);
		Assert.InRange (Z ("ring"), 1, 1.4f);
		Do ("wait 1");
		Assert.InRange (Z ("ring"), -0.6f, -0.1f);
		Assert.InRange (Z ("sign"), -4.6f, -3.8f);
		Assert.InRange (Z ("wheel"), -85, -75);
		Assert.NotEqual (1, Scale ("badge"));
		Do ("wait 1.25");
		Assert.InRange (Z ("sign"), -3, -2);
	}

	[Fact]
	public void PlacementScriptsPlaceHideAdoptAndKeep ()
	{
		Start (11, "add bob rotate3d", "add pointer PointerInisible", "add plate destroyer", "add doctor Doctorprepration");
		Assert.Equal (Mathf.Sin (Time.time) * 0.5f, Obj ("bob").transform.localPosition.y, 4);
		Assert.False (Obj ("pointer").activeSelf);
		// A candy scaled to 0.3 that touches the plate becomes the plate's child with its scale
		// back to 1, and the game-play sound is played.
		Do ("set candy transform.localScale 0.3,0.3", "collide plate candy");
		Assert.Equal (Obj ("plate").transform, Obj ("candy").transform.parent);
		Assert.Equal (1, Obj ("candy").transform.localScale.x);
		Assert.Contains ("sound: GamePlay", Output);
		Do ("load 11");
		Assert.Same (GM.pointer1, Obj ("sprPointer1"));
		Assert.NotNull (Obj ("sprPointer3"));
		Assert.Null (Obj ("plate"));
	}

	[Fact]
	public void RandomParticlesTicksTheChecklistAndMovesTheTools ()
	{
		// tick3 is made clear first, so an alpha of 1 after the call shows that the call set it.
		GameObject.Find ("tick3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		RandomParticles.checklistTick (3);
		Assert.Equal (1, Alpha ("tick3"));
		Assert.NotEqual (new Color (1, 1, 1, 1), Part<Renderer> ("checkListparticle").material.color);
		RandomParticles.toolsDisabled ();
		RandomParticles.tools2Disabled ();
		AssertAt (0.42f, -10.2f, "tools");
		AssertAt (0.42f, -10.2f, "tools2");
		RandomParticles.toolsEnabled ();
		RandomParticles.tools2Enabled ();
		AssertAt (2.34f, -0.22f, "tools");
		AssertAt (2.34f, -0.22f, "tools2");
	}

	[Fact]
	public void SSButtonRaisesItsEventOnATapInsideIt ()
	{
		Start (11, "add buyBtn SSButton", "set buyBtn transform.position 1,1");
		int raised = 0;
		Part<SSButton> ("buyBtn").TouchDown_Click_Event += () => raised++;
		// The button sits at (1, 1): a tap 0.3 off on each axis raises the event once, while a tap
		// 0.6 off in x raises nothing.
		Do ("tap 1.3 0.7");
		Assert.Equal (1, raised);
		Do ("tap 1.6 1");
		Assert.Equal (1, raised);
	}
}

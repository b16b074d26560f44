/*
 * Loads a bare test level, 11, and calls GameManager's bar, bowl and mixer logic directly, adding
 * components with arrange commands so each rule is checked apart from the screens that use it.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on: the progress bar's bounds, the candy bowls, the mixer's thresholds.</summary>
public class RulesTests : GameTest
{
	/// <summary>
	/// The bar's fill is its local y scale.
	/// </summary>
	static float Bar { get { return Obj ("progressBar").transform.localScale.y; } }

	[Fact]
	public void ProgressBarGrowsUpTo073AndShrinksDownTo0 ()
	{
		Start (11, "set progressBar transform.localScale 1,0.73");
		GM.progressBarInc = 0.73f;
		GM.increaseBar ();
		Do ("wait 0.4");
		// At 0.73 the bar still grows by 0.03 to 0.76 and the game keeps running; the next
		// increase from 0.76 pauses time and shows next.
		Assert.Equal (0.76f, Bar, 3);
		Assert.Equal (1, Time.timeScale);
		Assert.Null (Obj ("nextBtn"));
		GM.increaseBar ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (Enabled ("nextBtn"));
		Assert.Equal (1, Alpha ("nextBtn"));
		Time.timeScale = 1;
		Do ("set progressBar transform.localScale 1,0.01");
		GM.progressBarInc = 0.01f;
		GM.decreaseBar ();
		Do ("wait 0.4");
		// Shrinking from 0.01 leaves progressBarInc at -0.02, which is 0.01 minus 0.03; at 0 a
		// further decrease keeps it there and keeps the bar at 0.
		Assert.Equal (-0.02f, GM.progressBarInc, 3);
		Do ("set progressBar transform.localScale 1,0");
		GM.decreaseBar ();
		Assert.Equal (-0.02f, GM.progressBarInc, 3);
		Assert.Equal (0, Bar);
	}

	[Fact]
	public void EachBowlKeepsItsOwnCandiesAndDropsTheOthers ()
	{
		Start (11, "add tofeesBowl tofees", "add buntyBowl Bunties", "set progressBar transform.localScale 1,0", "set toffee tag tofees", "set bean tag bunties",
			"set toffee2 tag tofees");
		Do ("collide tofeesBowl toffee", "wait 0.4");
		Assert.Equal (Obj ("tofeesBowl").transform, Obj ("toffee").transform.parent);
		// A candy with the bowl's tag shrinks to 0.3 and raises the bar with a success sound; one
		// with another tag is destroyed with a fail sound.
		Assert.Equal (0.3f, Obj ("toffee").transform.localScale.x, 3);
		Assert.Equal (0.03f, Bar, 3);
		Assert.Contains ("sound: LEVEL COMPLETE", Output);
		Do ("collide tofeesBowl bean", "wait 0.4");
		Assert.Null (Obj ("bean"));
		Assert.Equal (0, Bar, 3);
		Assert.Contains ("sound: LEVEL FAIL", Output);
		Do ("collide buntyBowl toffee2");
		Assert.Null (Obj ("toffee2"));
	}

	[Fact]
	public void MixerShowsTheFirstMixThenTheThirdThenEnablesNext ()
	{
		GM.selectedFlavor = 1;
		Start (11, "add mixer Drag", "add milkAnim tk2dSpriteAnimator", "add powderAnim tk2dSpriteAnimator", "add egg tk2dSpriteAnimator");
		Do ("drag mixer 0 0 105");
		// Mixer thresholds: after 105 in total the first mix shows and powder is hidden, after 215
		// the third mix shows and the animators are removed, and after 315 next is enabled.
		Assert.Equal ("1Mix1", SpriteName ("mixFlavour"));
		Assert.Equal (0, Alpha ("powderAnim"));
		Assert.InRange (Alpha ("mixFlavour"), 1, 1.1f);
		Assert.Null (Obj ("flavor"));
		Do ("drag mixer 0 0 110");
		Assert.Equal ("1Mix3", SpriteName ("mixFlavour"));
		Assert.Equal (0, Alpha ("flavor"));
		Assert.Null (Part<tk2dSpriteAnimator> ("milkAnim") ?? Part<tk2dSpriteAnimator> ("powderAnim") ?? Part<tk2dSpriteAnimator> ("egg"));
		Assert.Null (Obj ("nextBtn"));
		Do ("drag mixer 0 0 100");
		Assert.True (Enabled ("nextBtn"));
		Assert.Equal (0, Alpha ("mixer"));
		Assert.Contains ("sound: SPARKLE (2)", Output);
		Assert.Contains ("sound: GRINDER", Output);
	}
}

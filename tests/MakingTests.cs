/*
 * Walks the making screens, levels 2 to 8, in play order: each test sets the GM state an earlier
 * screen would have left, loads one level, drives it with taps, drags, triggers and waits, and
 * checks that next leads on and back returns one level. The screens pass results forward through
 * GM, such as selectedFlavor, SelectedCone, topping numbers and drop positions, which the final
 * screen reads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The screens that make the ice cream: selection, flavour, ingredients, mini-game, machine, cone, toppings.</summary>
public class MakingTests : GameTest
{
	/// <summary>
	/// Listed in button order: "mango" is at index 2, matching flavorBtnPressed 2.
	/// </summary>
	static readonly string[] Flavours = { "choclate", "banana", "mango", "orange", "grapes", "strawberry" };

	[Fact]
	public void SelectionZoomsIntoTheFlavourScreen ()
	{
		Start (2);
		Assert.Equal (0, Alpha ("sprDarkLayer"));
		Do ("click iceCreamIcon iceCreamBtn");
		Assert.Equal (1, Alpha ("sprDarkLayer"));
		Assert.False (Enabled ("iceCreamIcon"));
		Do ("wait 3");
		// At 3 s the camera is mid-zoom and the level is still 2; level 3 follows by 6 s.
		Assert.InRange (Part<tk2dCamera> ("tk2dCamera").ZoomFactor, 1.5f, 2.4f);
		Assert.Equal (2, Level);
		Do ("wait 3");
		Assert.Equal (3, Level);
		AssertLeads (2, "backBtn", "backBtnPressed", 1);
	}

	[Fact]
	public void FlavoursWaitForTheCabinetsThenPickTheFlavour ()
	{
		Start (3);
		Do ("wait 3");
		// The flavour buttons stay off until somewhere between 3 and 4.2 s.
		Assert.All (Flavours, f => Assert.False (Enabled (f)));
		Do ("wait 1.2");
		Assert.All (Flavours, f => Assert.True (Enabled (f)));
		Do ("click mango flavorBtnPressed 2");
		Assert.Equal (2, GM.selectedFlavor);
		Assert.Equal (4, Level);
		Start (3);
		Do ("click backBtn backBtnPressed");
		Assert.Equal (2, Level);
	}

	[Fact]
	public void IngredientsGoInOrderAndTheMixerMixes ()
	{
		GM.selectedFlavor = 2;
		Start (4);
		Assert.Equal ("flavor2", SpriteName ("flavor"));
		Assert.Equal ("2Mix1", SpriteName ("mixFlavour"));
		Assert.False (Enabled ("nextBtn"));
		Assert.False (Part<Renderer> ("mixer").enabled);
		Assert.Null (Part<Drag> ("MilkBottleBtn"));
		// The egg must reach the bowl first; it then loses its Drag and the milk button becomes a
		// trigger, while powder still has no Drag.
		Do ("drag egg 0 0", "trigger bowl egg");
		Assert.Contains ("sound: EGG CRACK", Output);
		Assert.Null (Part<Drag> ("egg"));
		Assert.True (Part<BoxCollider> ("MilkBottleBtn").isTrigger);
		Assert.Null (Part<Drag> ("IcecreamPowderBtn"));
		Do ("trigger bowl MilkBottleBtn");
		Assert.Equal ("milk bottle", SpriteName ("MilkBottleBtn"));
		Assert.Null (Part<Drag> ("MilkBottleBtn"));
		// Milk pours for 0.8 s, then the pour animation shows and the button sprite turns to its
		// icon.
		Do ("wait 0.8");
		Assert.True (Part<Renderer> ("milkAnim").enabled);
		Assert.Equal ("milk icon", SpriteName ("MilkBottleBtn"));
		Assert.Null (Part<Drag> ("mixer"));
		Do ("trigger bowl IcecreamPowderBtn", "wait 1");
		Assert.Null (Part<Drag> ("IcecreamPowderBtn"));
		Assert.True (Part<Renderer> ("mixer").enabled);
		// Mixer progress adds up over drags: after 100 the first mix still shows, after 220 in all
		// the third, and only after 320 is next enabled.
		Do ("drag mixer 1 0 100");
		Assert.Equal ("2Mix1", SpriteName ("mixFlavour"));
		Do ("drag mixer 1 0 120");
		Assert.Equal ("2Mix3", SpriteName ("mixFlavour"));
		Assert.False (Enabled ("nextBtn"));
		Do ("drag mixer 1 0 100");
		Assert.True (Enabled ("nextBtn"));
		Do ("click nextBtn nextBtnPressed");
		Assert.Equal (5, Level);
		AssertLeads (4, "backBtn", "backBtnPressed", 3);
	}

	[Fact]
	public void MiniGameCatchesCandiesUntilTheBarIsFull ()
	{
		// The arrange commands add a title sprite at y 1, which slides down to -10.37 by 4.1 s.
		Start (5, "add titles/addOnTitle tk2dSprite", "set titles transform.position 0,1");
		Assert.False (Enabled ("buntyBtn") || Enabled ("tofeesBtn") || Enabled ("backBtn"));
		Do ("wait 2.1");
		Assert.True (Enabled ("buntyBtn") && Enabled ("tofeesBtn") && Enabled ("backBtn"));
		Do ("wait 2");
		AssertAt (0, -10.37f, "addOnTitle");
		// A spawned clone starts at (0, 3.66).
		Assert.Contains (new Vector3 (0, 3.66f), Engine.objects.Where (o => o.name.EndsWith ("(Clone)")).Select (o => o.transform.position));
		Do ("click buntyBtn buntiesBowlPressed");
		// The bowl's button stays off while the bowl slides, from about 0 at 0.4 s to -3.25 by 1.6
		// s.
		Assert.False (Enabled ("buntyBtn"));
		Do ("wait 0.4");
		AssertAt (-0.01957965f, 0, "buntyBowl");
		Do ("wait 1.2");
		AssertAt (-3.25f, 0, "buntyBowl");
		Assert.True (Enabled ("buntyBtn"));
		Do ("collide buntyBowl bunty", "wait 0.4");
		// A matching catch adds 0.03 and parents the candy to the bowl; a wrong one takes 0.03 off
		// and destroys the candy.
		Assert.Equal (0.03f, Obj ("progressBar").transform.localScale.y, 3);
		Assert.Equal (Obj ("buntyBowl").transform, Obj ("bunty").transform.parent);
		Do ("collide buntyBowl tofee", "wait 0.4");
		Assert.Equal (0, Obj ("progressBar").transform.localScale.y, 3);
		Assert.Null (Obj ("tofee"));
		// With the bar at 0.74, above the 0.73 limit, the next catch pauses the game with
		// timeScale 0 and enables next; leaving by next or back restores 1.
		Do ("collide buntyBowl bunty", "wait 0.4", "set progressBar transform.localScale 1,0.74", "collide buntyBowl bunty");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Enabled ("nextBtn"));
		Do ("click nextBtn nextBtnPressed");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (6, Level);
		Start (5);
		Do ("wait 2.1", "collide buntyBowl bunty", "wait 0.4");
		Assert.Equal (0.03f, Obj ("progressBar").transform.localScale.y, 3);
		Do ("set progressBar transform.localScale 1,0.74", "collide buntyBowl bunty", "click backBtn backBtnPressed");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (4, Level);
	}

	[Fact]
	public void MachineTakesIceThenFlavourThenRunsItsAnimation ()
	{
		GM.selectedFlavor = 2;
		Start (6);
		Do ("wait 1");
		Assert.Equal ("flavor2", SpriteName ("flavorInBowl"));
		Assert.Equal ("spoonFlavor2", SpriteName ("flavorInSpoon"));
		Assert.Equal ("2Animation5", SpriteName ("flavourAnim"));
		Assert.False (Enabled ("machineBtn") || Enabled ("nextBtn"));
		Assert.Null (Part<Drag> ("spoon"));
		Assert.Equal (0, Alpha ("IceCubeinJug"));
		// Ice in the jug comes first and makes the spoon draggable; the spoon then scoops at
		// (-1.5, 2) and empties at the machine, which enables the machine button.
		Do ("drag IceCube 1.8 -0.5");
		Assert.Equal (1, Alpha ("IceCubeinJug"));
		Assert.NotNull (Part<Drag> ("spoon"));
		Do ("wait 1", "drag spoon -1.5 2");
		Assert.Equal (1, Alpha ("flavorInSpoon"));
		Assert.False (Enabled ("machineBtn"));
		Do ("wait 1", "drag spoon 1.8 -0.5", "wait 2");
		Assert.Equal (0, Alpha ("spoon"));
		Assert.Equal (1, Alpha ("machineFlavor"));
		Assert.True (Enabled ("machineBtn"));
		Do ("click machineBtn OnbtnPressed", "wait 2.1");
		// The machine shows frame 3 at 2.1 s, then frame 1 with next enabled by 4.1 s.
		Assert.Equal ("2Animation3", SpriteName ("flavourAnim"));
		Assert.False (Enabled ("nextBtn"));
		Do ("wait 2");
		Assert.Equal ("2Animation1", SpriteName ("flavourAnim"));
		Assert.True (Enabled ("nextBtn"));
		Assert.Contains ("sound: GRINDER", Output);
		Do ("click nextBtn nextBtnPressed");
		Assert.Equal (7, Level);
		AssertLeads (6, "backBtn", "backBtnPressed", 5);
	}

	[Fact]
	public void ConeIsChosenAndTheIceCreamPoured ()
	{
		GM.selectedFlavor = 2;
		Start (7);
		// The cone screen records 7 in sceneNo, which the store uses to return here.
		Assert.Equal (7, GM.sceneNo);
		Assert.Equal (0, Alpha ("iceCreamFlavor"));
		Do ("click cone3 biscuitBtnPressed 3");
		Assert.Equal (3, GM.SelectedCone);
		Assert.Equal ("cone3", SpriteName ("iceCreamCover"));
		Assert.False (Enabled ("nextBtn"));
		// Pouring enables next at once, and the ice cream sprite goes from "2Anim2" to "2Anim5"
		// within 1 s.
		Do ("click machineFlavorBtn flavorPressBtn");
		Assert.Contains ("sound: ICE CREAM POURING", Output);
		Assert.False (Enabled ("machineFlavorBtn"));
		Assert.True (Enabled ("nextBtn"));
		Assert.Equal ("2Anim2", SpriteName ("iceCreamFlavor"));
		Do ("wait 1");
		Assert.Equal ("2Anim5", SpriteName ("iceCreamFlavor"));
		Do ("click nextBtn nextBtnPressed");
		Assert.Equal (8, Level);
		AssertLeads (7, "backBtn", "backBtnPressed", 6);
	}

	[Fact]
	public void ToppingsAreChosenAndPlaced ()
	{
		GM.selectedFlavor = 2;
		GM.SelectedCone = 3;
		Start (8);
		Assert.Equal (8, GM.sceneNo);
		Assert.Equal ("2Anim4", SpriteName ("iceCreamFlavor"));
		Assert.Equal ("cone3", SpriteName ("iceCreamCover"));
		Assert.Equal (0, Alpha ("buntyObj"));
		Do ("click bunty1 buntyBtnPressed", "click cookie2 cookieBtnPressed", "click fruit3 fruitBtnPressed", "click syrup4 choclateBtnPressed");
		Assert.Equal (new[] { "bunty1", "cookie2", "fruit3", "syrup4" }, new[] { "buntyObj", "cookieObj", "fruitObj", "choclateObj" }.Select (SpriteName));
		Assert.True (GM.isbuntySelected && GM.iscookieSelected && GM.isfruitSelected && GM.ischoclateSelected);
		Assert.Equal (new[] { "1", "2", "3", "4" }, new[] { GM.buntySelectedno, GM.cookieSelectedno, GM.fruitSelectedno, GM.choclateSelectedno });
		Assert.Equal (1, Alpha ("choclateObj"));
		// The four toppings alone don't enable next; the face does.
		Assert.False (Enabled ("nextBtn"));
		Do ("click face4 faceBtnPressed");
		Assert.Equal ("face4", SpriteName ("faceObj"));
		Assert.Equal ("4", GM.faceSelectedno);
		Assert.True (Enabled ("nextBtn"));
		// Dragging cookie and fruit sets isCookie and isFruit and stores their drop positions for
		// the final screen.
		Do ("drag cookieObj 1 2", "drag fruitObj -1 0.5");
		AssertAt (1, 2, "cookieObj");
		Assert.True (GM.isCookie && GM.isFruit);
		Assert.Equal (1, GM.initialPosFinalCookie.x, 3);
		Assert.Equal (0.5f, GM.initialPosFinalFruit.y, 3);
		Do ("click nextBtn nextBtnPressed");
		Assert.Equal (9, Level);
		AssertLeads (8, "backBtn", "backBtnPressed", 7);
	}
}

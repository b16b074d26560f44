/*
 * Opens the dress-up dialog through a category button on level 11 and taps places in it. It checks
 * the item objects the dialog makes, their lock children, the sprite a pick gives the worn object,
 * and the level a locked item leads to. Items are found by name, the prefix plus 1 to 10, so a
 * missing item reads as null.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The dress-up dialog: a category button opens ten items, a tap picks one or leads to its unlock.</summary>
public class DressUpTests : GameTest
{
	static void Open (string categoryButton)
	{
		Start (11, "add dressup toppings", "add dialog toppingsDialogScene", "add buttons/categoryBtn tk2dButton", "add buttons/otherBtn tk2dButton");
		Do ("click categoryBtn " + categoryButton, "wait 0.1");
	}

	static GameObject[] Items (string prefix)
	{
		return Enumerable.Range (1, 10).Select (i => Obj (prefix + i)).ToArray ();
	}

	[Fact]
	public void CategoryOpensTenItemsAndATapPicksAnUnlockedOne ()
	{
		Open ("BtnMask");
		GameObject[] items = Items ("maskd_");
		Assert.All (items, i => Assert.Equal (Obj ("dialog").transform, i.transform.parent));
		Assert.Equal ("maskd_4", Part<tk2dSprite> (items [3].name).spriteName);
		// Items fill two columns, at x -0.7 and 0.533227, in rows 1.35 apart from y 1.6, so item
		// 10 is in the fifth row, at 1.6 - 4 × 1.35 = -3.8.
		AssertAt (-0.7f, 1.6f, "maskd_1");
		AssertAt (0.533227f, 1.6f, "maskd_2");
		AssertAt (-0.7f, 0.25f, "maskd_3");
		AssertAt (0.533227f, -3.8f, "maskd_10");
		Assert.All (items, i => Assert.Equal (0, i.transform.childCount));
		// While the dialog is open the other category button is disabled, so its click opens
		// nothing.
		Do ("click otherBtn BtnCloth", "wait 0.1");
		Assert.Contains ("otherBtn's button is disabled", Output);
		Assert.Null (Obj ("clothd_1"));
		Do ("tap 0.533227 1.6");
		Assert.Equal ("mask (2)", SpriteName ("MaskObject"));
		Assert.Equal (2, GM.i_SelectedMask);
		Assert.Equal (11, Level);
		Assert.All (Items ("maskd_"), Assert.Null);
		Assert.True (Enabled ("otherBtn") && Enabled ("categoryBtn"));
	}

	[Fact]
	public void BandagesAreDrawnLockedUntilUnlocked ()
	{
		// With its key set false, bandage 1 has no lock child, while bandage 2 carries a child
		// whose sprite is lock, and a tap on it leads to level 6.
		PlayerPrefsX.SetBool ("BANDAGE_1_LOCKED", false);
		Open ("thumbBandagesUp");
		Assert.Equal (0, Obj ("thumbbandage_1").transform.childCount);
		Assert.Equal ("lock", Part<tk2dSprite> (Obj ("thumbbandage_2").transform.GetChild (0).name).spriteName);
		Do ("tap -0.7 2.2");
		Assert.Equal ("thumbbandageThumbnail_1", SpriteName ("ThumbObject"));
		Open ("thumbBandagesUp");
		Do ("tap 1.133227 2.2");
		Assert.Equal (6, Level);
	}

	[Fact]
	public void CrossClosesTheDialog ()
	{
		Open ("BtnMask");
		Do ("tap -0.02097893 2.965449", "wait 0.3");
		Assert.All (Items ("maskd_"), Assert.Null);
		Assert.Equal (0, Obj ("dialog").transform.childCount);
		Assert.Equal (1, Obj ("dialog").transform.localScale.x);
		Do ("click otherBtn BtnCloth", "wait 0.1");
		Assert.Equal ("clothd_1", SpriteName ("clothd_1"));
	}

	[Theory]
	[InlineData ("BtnMask", "MASK_1_LOCKED", 1.6f, "MaskObject", "mask (1)", 7)]
	[InlineData ("BtnCloth", "CLOTH_1_LOCKED", 2.1f, "ClothObject", "cloth (1)", 7)]
	[InlineData ("hatbtn", "HAT_1_LOCKED", 1.6f, "HatObject", "hats (1)", 7)]
	[InlineData ("Stethbtn", "STETHOSCOP_1_LOCKED", 1.7f, "SethoObject", "setho (1)", 7)]
	[InlineData ("fingerBandagesUp", "FINGERBANDAGE_1_LOCKED", 2.2f, null, null, 6)]
	public void EachCategoryReadsItsOwnLockKey (string button, string key, float y, string target, string sprite, int unlockLevel)
	{
		// Only the finger-bandage row is locked with no key set: its first tap leads to level 6,
		// and to level 5 once its key is false. The other four rows are picked with no key, lead
		// to level 7 once their key is true, and give their sprite once it is false.
		bool lockedByDefault = unlockLevel == 6;
		Open (button);
		Do ("tap -0.7 " + y);
		Assert.Equal (lockedByDefault ? 6 : 11, Level);
		PlayerPrefsX.SetBool (key, lockedByDefault ? false : true);
		Open (button);
		Do ("tap -0.7 " + y);
		Assert.Equal (lockedByDefault ? 5 : unlockLevel, Level);
		if (!lockedByDefault) {
			PlayerPrefsX.SetBool (key, false);
			Open (button);
			Do ("tap -0.7 " + y);
			Assert.Equal (sprite, SpriteName (target));
		}
	}
}

/*
 * Covers the store, level 10, and the purchase locks set by the splash level: Start (0) registers
 * the four goods and locks their keys, purchases are answered through StoreEvents, and a paid good
 * clears its own key.
 */
using System.Collections.Generic;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>The store screen, the purchases and the first run's locks.</summary>
public class StoreTests : GameTest
{
	/// <summary>
	/// Same order as the goods: noads, waffles, addons, flavours.
	/// </summary>
	static readonly string[] Keys = { "REMOVEAD_LOCKED", "WAFFLES_LOCKED", "ADSON_LOCKED", "FLAVORS_LOCKED" };

	[Fact]
	public void StoreAsksForEachGoodAndUnlocksNothingUnpaid ()
	{
		Start (0);
		Start (10);
		Do ("click buyAds Buy_remove_Ads_ButtonClick", "click buyWaffle Buy_waffle_ButtonClick", "click buyAdson Buy_adson_ButtonClick", "click buyFlavours Buy_flavours_ButtonClick");
		foreach (string id in new[] { "noads", "waffles", "addons", "flavours" }) {
			Assert.Contains ("OnMarketPurchaseStarted: " + id, Output);
			Assert.Contains ("OnUnexpectedErrorInStorethe market answered unpaid for " + id, Output);
		}
		// An unpaid answer leaves every key locked.
		Assert.All (Keys, k => Assert.True (Locked (k)));
	}

	[Theory]
	[InlineData (8, 8)]
	[InlineData (3, 3)]
	[InlineData (7, 7)]
	[InlineData (0, 1)]
	public void StoreReturnsToTheScreenThatOpenedIt (int sceneNo, int level)
	{
		// Back returns to the level in sceneNo, except that 0 goes to the menu; cross returns to
		// sceneNo itself.
		GM.sceneNo = sceneNo;
		AssertLeads (10, "backBtn", "backButton", level);
		GM.sceneNo = sceneNo;
		AssertLeads (10, "cross", "CrossButtonUp", sceneNo);
	}

	[Fact]
	public void StoreAlternatesInterstitialAndAlertOnlyWhileAdsAreNotRemoved ()
	{
		Start (10);
		Assert.Contains ("android: com.plum.androidlib.AdsClass.ShowLeadboltInterstitial()", Output);
		PlayerPrefsX.SetBool ("REMOVEAD_LOCKED", true);
		Start (10);
		// The ads alternate per visit while REMOVEAD_LOCKED is true; with it false, no third ad is
		// printed.
		Assert.Equal (1, Count ("ShowLeadboltInterstitial("));
		Assert.Equal (1, Count ("ShowLeadboltAlert("));
		PlayerPrefsX.SetBool ("REMOVEAD_LOCKED", false);
		Start (10);
		Assert.Equal (2, Count ("AdsClass.ShowLeadbolt"));
	}

	[Fact]
	public void PaidPurchaseUnlocksItsOwnItem ()
	{
		Start (0);
		Assert.Equal (new[] { "noads", "waffles", "addons", "flavours" }, SoomlaStore.goods.Select (g => g.ItemId));
		GSSdk.Instance.ShowBanner ();
		for (int i = 0; i < Keys.Length; i++) {
			StoreEvents.OnMarketPurchase (SoomlaStore.goods [i], "receipt", new Dictionary<string, string> ());
			// After purchase i only later keys stay locked; for i = 1 that is false, false, true,
			// true.
			Assert.Equal (Keys.Select ((k, j) => j > i), Keys.Select (Locked));
		}
		Assert.False (GSSdk.Instance.admobBanner);
	}

	[Fact]
	public void FirstRunLocksThePurchasesAndALaterStartKeepsAnUnlock ()
	{
		Start (0);
		Assert.All (Keys, k => Assert.True (PlayerPrefsX.GetBool (k)));
		PlayerPrefsX.SetBool ("WAFFLES_LOCKED", false);
		Start (0);
		// A second Start (0) keeps an unlocked key and does not lock it again.
		Assert.False (Locked ("WAFFLES_LOCKED"));
		Assert.True (PlayerPrefsX.GetBool ("REMOVEAD_LOCKED"));
	}
}

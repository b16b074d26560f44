// Stand-in for the Soomla store: billing is not rebuilt. The store keeps the assets' goods, and
// its market answers every purchase unpaid, so nothing is unlocked by it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion ();
		VirtualCurrency[] GetCurrencies ();
		VirtualGood[] GetGoods ();
		VirtualCurrencyPack[] GetCurrencyPacks ();
		VirtualCategory[] GetCategories ();
	}

	public class VirtualCurrency
	{
	}

	public class VirtualCurrencyPack
	{
	}

	public class VirtualCategory
	{
	}

	public class MarketItem
	{
		public enum Consumable { NONCONSUMABLE }

		/// <summary>
		/// The arguments are dropped in this stub, unlike Soomla's MarketItem, which keeps the
		/// product id, its kind and its price.
		/// </summary>
		public MarketItem (string productId, Consumable consumable, double price) { }
	}

	public class PurchaseWithMarket
	{
		public PurchaseWithMarket (MarketItem marketItem) { }
	}

	public class PurchasableVirtualItem
	{
		/// <summary>
		/// Only the item id is kept here; Soomla's items also keep the name, the description and
		/// the purchase type.
		/// </summary>
		public PurchasableVirtualItem (string name, string description, string itemId, PurchaseWithMarket purchaseType)
		{
			ItemId = itemId;
		}

		public string ItemId { get; }
	}

	public class VirtualGood : PurchasableVirtualItem
	{
		public VirtualGood (string name, string description, string itemId, PurchaseWithMarket purchaseType) : base (name, description, itemId, purchaseType) { }
	}

	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG (string name, string description, string itemId, PurchaseWithMarket purchaseType) : base (name, description, itemId, purchaseType) { }
	}

	public static class StoreEvents
	{
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static Action<string> OnUnexpectedErrorInStore;
		public static Action<bool> OnRestoreTransactionsFinished;
	}

	public static class SoomlaStore
	{
		internal static VirtualGood[] goods = new VirtualGood[0];

		/// <summary>
		/// Only the goods are taken from the assets; the version, currencies, packs and categories
		/// are ignored.
		/// </summary>
		public static void Initialize (IStoreAssets storeAssets) { goods = storeAssets.GetGoods (); }
	}

	public static class StoreInventory
	{
		/// <summary>The market is not here: a known good's purchase starts and is answered unpaid.</summary>
		public static void BuyItem (string itemId)
		{
			VirtualGood good = SoomlaStore.goods.FirstOrDefault (g => g.ItemId == itemId);
			if (good == null) {
				if (StoreEvents.OnUnexpectedErrorInStore != null)
					StoreEvents.OnUnexpectedErrorInStore ("no such item: " + itemId);
				return;
			}
			if (StoreEvents.OnMarketPurchaseStarted != null)
				StoreEvents.OnMarketPurchaseStarted (good);
			if (StoreEvents.OnUnexpectedErrorInStore != null)
				StoreEvents.OnUnexpectedErrorInStore ("the market answered unpaid for " + itemId);
		}
	}
}

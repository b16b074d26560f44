/*
 * Builds the store catalog handed to SoomlaStore. Each purchase ID passed to the constructor
 * becomes one lifetime virtual good sold through the market, and the asset getters report that
 * list with no currencies, packs or categories.
 */
using Soomla.Store;
using UnityEngine;
using System;

namespace Soomla {
    public class SoomlaTest : IStoreAssets {

	    /// <summary>
	    /// Static, so each new SoomlaTest replaces the array that GetGoods returns for every
	    /// instance.
	    /// </summary>
	    public static VirtualGood[] goods;
        public SoomlaTest(string[] purchases) {
          goods = new VirtualGood[purchases.Length];
            for(int i=0;i<purchases.Length;i++){
                    // Every item gets the same name, description and 0.99 price; only the ID
                    // differs.
                    goods[i]=new LifetimeVG("No Ads","Test purchase of MANAGED item.",purchases[i],new PurchaseWithMarket(new MarketItem(purchases[i], MarketItem.Consumable.NONCONSUMABLE, 0.99)));
                    Debug.Log("purchaseID:"+purchases[i]);
            }

			Debug.Log ("Constructor Ends ..!");
			Debug.Log("Soomla Test Num of Purchase items in Goods Array- "+goods.Length);
        }
        public int GetVersion() {
            return 0;
        }

        public VirtualCurrency[] GetCurrencies() {
            return new VirtualCurrency[0];
        }

		public VirtualCurrencyPack[] GetCurrencyPacks() {
			return new VirtualCurrencyPack[0];
		}

        public VirtualCategory[] GetCategories() {
            return new VirtualCategory[0];
        }

        public VirtualGood[] GetGoods() {
			Debug.Log ("Get Goods call !");
            return goods;
        }
		
    }
}

/*
 * Starts the Soomla store with the purchase IDs set on this component and listens for store
 * events, writing each to the Unity log and appending it to a text buffer. A completed market
 * purchase is matched by its position in purchaseIDs to one Utils unlock, so the order of IDs set
 * on the component decides which feature each product grants.
 */
using System.Collections.Generic;
using UnityEngine;
using Soomla;
using Soomla.Store;

public class SoomlaFoo : MonoBehaviour {
    public string[] purchaseIDs;
    /// <summary>
    /// Event text is appended with no separator, e.g. two events give
    /// "&lt;nothing&gt;OnItemPurchaseStarted: xOnItemPurchased: x".
    /// </summary>
    private string s="<nothing>";
       
    void Start() {
        Debug.Log("Initialize Soomla Foo Purchase Items No-"+purchaseIDs.Length);
        // Initialize gets a new SoomlaTest, which also replaces its static goods array; the
        // handlers below are attached after this call returns.
        SoomlaStore.Initialize(new SoomlaTest(purchaseIDs));
        StoreEvents.OnMarketPurchaseStarted += OnMarketPurchaseStarted;
        StoreEvents.OnMarketPurchase += OnMarketPurchase;
        StoreEvents.OnItemPurchaseStarted +=OnItemPurchaseStarted;
        StoreEvents.OnItemPurchased += OnItemPurchased;
        StoreEvents.OnUnexpectedErrorInStore += OnUnexpectedErrorInStore;
        StoreEvents.OnRestoreTransactionsFinished += OnRestoreTransactionsFinished;
    }

    public void OnMarketPurchaseStarted(PurchasableVirtualItem pvi)
    {
        Debug.Log("OnMarketPurchaseStarted: " + pvi.ItemId);
        s += "OnMarketPurchaseStarted: " + pvi.ItemId;
    }
    
    public void OnItemPurchaseStarted(PurchasableVirtualItem pvi)
    {
        Debug.Log("OnItemPurchaseStarted: " + pvi.ItemId);
        s += "OnItemPurchaseStarted: " + pvi.ItemId;
    }
    
    public void OnMarketPurchase(PurchasableVirtualItem pvi, string item, Dictionary<string, string> parameters)
    {   
        Debug.Log("OnMarketPurchase: " + pvi.ItemId);
        // All four checks run on every purchase: index 0 removes ads, 1 unlocks waffles, 2 ads-on
        // and 3 flavours. purchaseIDs therefore needs at least four entries, or these lookups
        // throw IndexOutOfRangeException.
        if( pvi.ItemId==purchaseIDs[0]){
            Debug.Log("First Purchase");
            GSSdk.Instance.LogScreen("Unlock Remove Ads Successful Purchased");
            Utils.unlock_removeads();
        }
        if (pvi.ItemId == purchaseIDs[1]) {
			Debug.Log ("second Purchase");
			GSSdk.Instance.LogScreen("Unlock waffles on Successful Purchased");
            Utils.unlock_waffles();
        }
		if (pvi.ItemId == purchaseIDs [2]) {
			Debug.Log ("3rd Purchase");
			GSSdk.Instance.LogScreen("Unlock ads on Successful Purchased");
			Utils.unlock_adson ();
		}
		if (pvi.ItemId == purchaseIDs [3]) {
			Debug.Log ("4rth Purchase");
			GSSdk.Instance.LogScreen("Unlock flavours Successful Purchased");
			Utils.unlock_flavours ();
		}
        s += "OnMarketPurchase: " + pvi.ItemId;
    }

    public void OnItemPurchased(PurchasableVirtualItem pvi,string item)
    {
          Debug.Log("OnItemPurchased: " + pvi.ItemId);
        s += "OnItemPurchased: " + pvi.ItemId;
    }

    public void OnStoreControllerInitialized()
    {
        Debug.Log("OnStoreControllerInitialized");
        s += "OnStoreControllerInitialized";
    }

    public void OnUnexpectedErrorInStore(string err)
    {
       Debug.Log("OnUnexpectedErrorInStore"+err);
        s += "OnUnexpectedErrorInStore"+err;
    }

    public void OnRestoreTransactionsFinished(bool success)
    {
       	if (success)
		{
        }
    }
}

/*
 * Listens for Google in-app billing events from the Prime31 plugin and turns a confirmed or
 * restored unlock purchase into game state. Once billing is reported supported, an inventory query
 * runs only while the PlayerPrefs flag UnlockNow is still 0. An unlock purchase found there, or a
 * fresh successful purchase, sets the flag to 1, closes ads and hides the shop objects.
 * Subscriptions follow OnEnable and OnDisable, and the object persists across scene loads.
 */
using UnityEngine;
using System.Collections.Generic;

using Prime31;

public class GoogleIABEventListener : MonoBehaviour
{

	public GameObject shopBt1;
	public GameObject shopBt2;	
	public GameObject shop;
	public GameObject shopLog;
	public GameObject[] star;
	
	public UIBistateInteractivePanel restoreMsg;
	public UIBistateInteractivePanel failMsg;


	#region Monobehaviour

	/// <summary>
	/// Kept across scene loads so the subscriptions made in OnEnable stay in place.
	/// </summary>
	void Awake()
	{
		// from wiki: Make sure the gameObject containing your listener is not destroyed between scenes. (Remove all references to it in your Start function).
		DontDestroyOnLoad( gameObject );
	}


	/// <summary>
	/// Every handler added here must be removed in OnDisable, otherwise the static events would
	/// keep calling a disabled or destroyed listener.
	/// </summary>
	void OnEnable()
	{
		// Listen to all events
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}
	
	
	void OnDisable()
	{
		// Remove all event handlers
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

	#endregion
	
	void billingSupportedEvent()
	{
		Debug.Log( "billingSupportedEvent" );
		// GetInt returns 0 when the key was never set, so a first launch also triggers the query;
		// once unlocked, no query is made.
		if (PlayerPrefs.GetInt("UnlockNow")==0)
		{
			string[] skus = new string[] { "banaosudoku.unlockall" };
			GoogleIAB.queryInventory( skus );
		}
	}
	
	
	void billingNotSupportedEvent( string error )
	{
		Debug.Log( "billingNotSupportedEvent: " + error );
	}
	
	
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( "queryInventorySucceededEvent" );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );

        // Restoring: any returned unlock purchase in Purchased state applies the same unlock as
        // purchaseSucceededEvent, plus a restore message.
        foreach (GooglePurchase purchase in purchases) {
	        Debug.Log("Checking purchases...");
			if(purchase.productId == "banaosudoku.unlockall" && purchase.purchaseState == GooglePurchase.GooglePurchaseState.Purchased)
			{
				Debug.Log("Purchased Full Version");
				PlayerPrefs.SetInt("UnlockNow",1);
				Muneris.CloseAds();											
		
				if(shopBt1) shopBt1.active=false;
				if(shopBt2) shopBt2.active=false;
				if(shop)
				{
					shop.active=false;
					foreach (Transform child in shop.transform)
    				{
						child.gameObject.active=false;
					}
				}
				if(shopLog) shopLog.active=false;
				foreach (GameObject objTemp in star) objTemp.active=false;					
				
				restoreMsg.StartTransition(UIPanelManager.SHOW_MODE.FORWARD);
				
			}
	    }
	}
	
	
	void queryInventoryFailedEvent( string error )
	{
		Debug.Log( "queryInventoryFailedEvent: " + error );
	}

	/// <summary>
	/// Verification data is only logged; the unlock waits for purchaseSucceededEvent.
	/// </summary>
	void purchaseCompleteAwaitingVerificationEvent( string purchaseData, string signature )
	{
		Debug.Log("purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature );
	}
	
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( "purchaseSucceededEvent: " + purchase );
		
		// The flag is set before the shop is hidden, so the next billingSupportedEvent skips the
		// inventory query.
		PlayerPrefs.SetInt("UnlockNow",1);
		// This analytics event marks paid unlocks; the restore path in
		// queryInventorySucceededEvent does not log it.
		Muneris.LogEvent("UNLOCK_BY_IAP");
		
		Muneris.CloseAds();											
		if(shopBt1) shopBt1.active=false;
		if(shopBt2) shopBt2.active=false;
		if(shop)
		{
			shop.active=false;
			foreach (Transform child in shop.transform)
    		{
				child.gameObject.active=false;
			}
		}
		if(shopLog) shopLog.active=false;
		foreach (GameObject objTemp in star) objTemp.active=false;							
		
	}
	
	
	void purchaseFailedEvent( string error )
	{
		Debug.Log( "purchaseFailedEvent: " + error );		
		
		// Resetting the flag to 0 makes the next billing check query inventory again, so a real
		// prior purchase can still be restored.
		PlayerPrefs.SetInt("UnlockNow",0);		
		
		failMsg.StartTransition(UIPanelManager.SHOW_MODE.FORWARD);
				
	}

	
	/// <summary>
	/// Consume outcomes are only logged.
	/// </summary>
	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( "consumePurchaseSucceededEvent: " + purchase );

	}
	

	void consumePurchaseFailedEvent( string error )
	{
		Debug.Log( "consumePurchaseFailedEvent: " + error );
	}

}

// Stand-in for the Google Play billing plugin. It answers unpaid: billing is supported, the
// inventory holds no purchase and every purchase fails. Only a caller's own Add to purchases
// puts a purchase in it.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public enum GooglePurchaseState { Purchased, Canceled, Refunded }

	public string productId;
	public GooglePurchaseState purchaseState;

	public override string ToString() { return productId + " " + purchaseState; }
}

public class GoogleSkuInfo { }

public static class GoogleIAB
{
	/// <summary>The account's purchases, kept across starts as the store keeps them.</summary>
	public static List<GooglePurchase> purchases = new List<GooglePurchase>();

	public static void enableLogging(bool shouldEnable) { }

	public static void init(string publicKey) { if (GoogleIABManager.billingSupportedEvent != null) GoogleIABManager.billingSupportedEvent(); }

	public static void queryInventory(string[] skus)
	{
		Action<List<GooglePurchase>, List<GoogleSkuInfo>> handler = GoogleIABManager.queryInventorySucceededEvent;
		if (handler != null) handler(new List<GooglePurchase>(purchases), new List<GoogleSkuInfo>());
	}

	public static void purchaseProduct(string sku)
	{
		Action<string> handler = GoogleIABManager.purchaseFailedEvent;
		if (handler != null) handler("Billing is not available: " + sku);
	}

	public static void unbindService() { }
}

public static class GoogleIABManager
{
	public static Action billingSupportedEvent;
	public static Action<string> billingNotSupportedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
	public static Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string> purchaseFailedEvent;
	public static Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static Action<string> consumePurchaseFailedEvent;
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj) { Debug.Log(obj); }
	}
}

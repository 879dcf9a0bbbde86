/*
 * Checks the shop that unlocks all levels. Points come from offer credits and a shown goal of 200;
 * reaching it swaps the earn button for the unlock button, and unlocking stores UnlockNow and
 * hides every shop entry. Billing is driven by GoogleIAB.purchases: a failed buy shows a failure
 * message, and a purchase already present before start is restored.
 */
using UnityEngine;
using Xunit;

/// <summary>The shop: points, offers, billing and the unlock.</summary>
public class ShopTests
{
	static string Points() { return Play.Get<SpriteText>("Shops/tapPointsText").Text; }

	[Fact]
	public void OfferCreditsReachTwoHundredPointsAndUnlockHidesTheShop()
	{
		// 150 points is below the 200 goal, so the earn button shows and the unlock button is
		// hidden.
		Play.Start("Points", 150);
		Play.Do("press Shops ShowShop");
		Assert.Equal("150 / 200", Points());
		Assert.True(Play.Find("Shops/btEarnPoints").active);
		Assert.False(Play.Find("Shops/btUnlockNow").active);
		Play.Do("press Shops EarnDoints");
		// An offer message worth 60 is delivered to the listener; 150 + 60 = 210 both shows and is
		// stored.
		Muneris.offerListener.OnMessagesReceived(new[] { new Muneris.Message("Offer", 60) });
		Assert.Equal("210 / 200", Points());
		Assert.Equal(210, PlayerPrefs.GetInt("Points"));
		Assert.True(Play.Find("Shops/btUnlockNow").active);
		Assert.False(Play.Find("Shops/btEarnPoints").active);
		Play.Do("press Shops BtUnlockNow");
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockNow"));
		// After the unlock, no way back into the shop may stay visible, Star1 included.
		foreach (string hidden in new[] { "Shops", "Shops/shopBt1", "SelectLevels/shopBtn", "Shops/shopLog", "Shops/myAnim", "Star1" })
			Assert.False(Play.Find(hidden).active, hidden);
	}

	[Fact]
	public void BuyingAnswersUnpaidAndShowsTheFailure()
	{
		Play.Start();
		Play.Do("press Shops ShowShop", "press Shops CheckPrice");
		// With no purchase on record the buy fails, the failure message shows and nothing is
		// unlocked.
		Assert.True(Play.Find("GoogleIABEventListener/failMsg").active);
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockNow"));
		Play.Do("key escape");
		Assert.False(Play.Find("Shops/myAnim").active);
		Assert.Equal(0, ExitUI.cnMyGameStates);
	}

	[Fact]
	public void APurchaseAlreadyOwnedIsRestoredAtStart()
	{
		// The purchase must already be listed before Start so that the start-up check finds it.
		GoogleIAB.purchases.Add(new GooglePurchase { productId = "banaosudoku.unlockall", purchaseState = GooglePurchase.GooglePurchaseState.Purchased });
		try { Play.Start(); }
		finally { GoogleIAB.purchases.Clear(); }
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockNow"));
		Assert.True(Play.Find("GoogleIABEventListener/restoreMsg").active);
		Assert.False(Play.Find("Shops").active);
		Assert.False(Play.Find("Star2").active);
	}
}

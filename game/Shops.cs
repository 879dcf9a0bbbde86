/*
 * Runs a points-based unlock. Offer credits add up in the static Shops.points, which is saved as
 * "Points", and reaching 200 swaps the earn-points button for the unlock button. DemoOfferDelegate
 * receives credits outside any scene object, so Shops.Start copies its label and buttons into
 * static fields for it to use. Unlocking sets the UnlockNow preference to 1, which the level
 * screen checks and which makes Shops hide itself and its buttons. ShowShop also maps the shared
 * ExitUI.cnMyGameStates to a shop state based on where the shop was opened.
 */
using System;
using UnityEngine;

[Serializable]
public class DemoOfferDelegate : Muneris.OfferListener
{
    /// <summary>
    /// Chooses the alert wording; only the non-debug path logs the POINTS_ADDED event, and
    /// EarnDoints leaves this false.
    /// </summary>
    public bool isDebugMode;

    public virtual void DidFailedToLoadTakeover()
    {
        Debug.LogError("Takeover load has failed");
    }

    public virtual void DidFinishedLoadingTakeover()
    {
        Debug.Log("Takeover has finished loading");
    }

    public virtual void OnDismissTakeover()
    {
        Debug.Log("Takeover has been dismissed");
    }

    public virtual bool ShouldShowTakeover()
    {
        return true;
    }

    public virtual void OnMessagesFailed(string error)
    {
        Debug.LogError(error);
    }

    public virtual void OnMessagesReceived(Muneris.Message[] messages)
    {
        // Each message is credited on its own, so the label and buttons are refreshed once per
        // message. For example, 150 points plus a 60-credit message shows "210 / 200" and the
        // unlock button.
        if (messages.Length == 0) Debug.Log("No messages..."); else
        {
            for (int i = 0; i < messages.Length; i++)
            {
                if (this.isDebugMode)
                {
                    Muneris.DisplayAlert(messages[i].GetSubject(), "Credits received: " + messages[i].GetCredits(), null, new string[] {
                        "Okay"});
                    Debug.Log("Credits received: " + messages[i].GetCredits() + ", Reason: " + messages[i].GetSubject());
                }
                else
                {
                    Muneris.LogEventParams("POINTS_ADDED", new object[] {
                         "Points",
                        messages[i].GetCredits()});
                    Muneris.DisplayAlert("Welratra Sudoku", "You have received " + messages[i].GetCredits() + " Welratra points. Enjoy!", null, new string[] {
                        "Okay"});
                    Debug.Log("You have received " + messages[i].GetCredits() + " Welratra points.");
                }
                // Uses the static UI fields, which only Shops.Start assigns, and only on Android
                // while UnlockNow is 0.
                Shops.points = Shops.points + messages[i].GetCredits();
                PlayerPrefs.SetInt("Points", Shops.points);
                Shops.pointsText.Text = Shops.points.ToString() + " / 200";
                if (Shops.points >= 200)
                {
                    Shops.unlockNowObj.active = true;
                    Shops.earnPointsObj.active = false;
                }
                else
                {
                    Shops.unlockNowObj.active = false;
                    Shops.earnPointsObj.active = true;
                }
            }

        }
    }
}

[Serializable]
public class Shops : MonoBehaviour
{
    public UIBistateInteractivePanel myAnim;

    public GameObject shopBt1;

    public GameObject shopBt2;

    public SpriteText tapPointsText;

    public GameObject btUnlockNow;

    public GameObject btEarnPoints;

    [NonSerialized]
    public static int points;

    public GameObject[] stars;

    public GameObject shopLog;

    [NonSerialized]
    public static SpriteText pointsText;

    [NonSerialized]
    public static GameObject unlockNowObj;

    [NonSerialized]
    public static GameObject earnPointsObj;

    [NonSerialized]
    public static GameObject purchaseMsg;

    public virtual void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "ShowShop");
        NotificationCenter.DefaultCenter().AddObserver(this, "ShowShopLV20");
        NotificationCenter.DefaultCenter().AddObserver(this, "BackShop");
        NotificationCenter.DefaultCenter().AddObserver(this, "UnlockNow");
        // GameObject.Find only finds active objects, so Purchasebtn must be active in the scene
        // when Start runs; it is then hidden until ShowShopLV20.
        purchaseMsg = GameObject.Find("Purchasebtn");
        purchaseMsg.active = false;
        // On other platforms none of the setup below runs, and the static UI fields stay unset.
        if (Application.platform == RuntimePlatform.Android)
        {
            var unlocked = PlayerPrefs.GetInt("UnlockNow");
            if (unlocked == 0)
            {

                GoogleIAB.enableLogging(false);
                GoogleIAB.init("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
                Muneris.LoadTakeover("featured", new DemoTakeoverDelegate());
                Shops.pointsText = this.tapPointsText;
                Shops.unlockNowObj = this.btUnlockNow;
                Shops.earnPointsObj = this.btEarnPoints;
            }
            else
            {
                // Already unlocked: the shop entry points, this object, the shop log and the stars
                // are all hidden.
                this.shopBt1.active = false;
                this.shopBt2.active = false;
                this.gameObject.active = false;
                this.shopLog.active = false;
                foreach (GameObject star in this.stars)
                {
                    star.active = false;
                }
            }
        }
    }

    public virtual void ShowShopLV20()
    {
        ExitUI.cnMyGameStates = 19;
        // purchaseMsgBtn hides this prompt again and opens the shop.
        purchaseMsg.active = true;
    }

    public virtual void purchaseMsgBtn()
    {
        purchaseMsg.active = false;
        this.ShowShop();
    }

    public virtual void ShowShop()
    {
        this.myAnim.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        // Reloaded from PlayerPrefs because offer credits may have raised it while the shop was
        // closed.
        Shops.points = PlayerPrefs.GetInt("Points");
        this.tapPointsText.Text = Shops.points.ToString() + " / 200";
        if (Shops.points >= 200)
        {
            this.btUnlockNow.active = true;
            this.btEarnPoints.active = false;
        }
        else
        {
            this.btUnlockNow.active = false;
            this.btEarnPoints.active = true;
        }
        Muneris.LogEvent("BTN_SHOP");
        var unlocked = PlayerPrefs.GetInt("UnlockNow");
        if (unlocked == 0) Muneris.CloseAds();
        NotificationCenter.DefaultCenter().PostNotification(this, "PlayMenu_buttons");
        // Records where the shop was opened from: 0 becomes 5, 1 (level select) becomes 16, and
        // WinGame becomes 18, while other states are left alone. BackShop resets the state to 0
        // whatever the origin.
        if (ExitUI.cnMyGameStates == 0) ExitUI.cnMyGameStates = 5; else if (ExitUI.cnMyGameStates == 1) ExitUI.cnMyGameStates = 16; else if (ExitUI.cnMyGameStates == (int)MyGameStates.WinGame) ExitUI.cnMyGameStates = 18;
    }

    public virtual void BackShop()
    {
        this.myAnim.StartTransition(UIPanelManager.SHOW_MODE.DismissForward);
        ExitUI.cnMyGameStates = 0;
    }

    public virtual void CheckPrice()
    {
        Muneris.LogEvent("BTN_CHECK_PRICE");
        GoogleIAB.purchaseProduct("banaosudoku.unlockall");
    }

    public virtual void EarnDoints()
    {
        // A new delegate is created on each call, with isDebugMode false.
        Muneris.ShowOffers(new DemoOfferDelegate());
        Muneris.LogEvent("BTN_EARN_POINTS");
    }

    public virtual void BtUnlockNow()
    {
        // The preference is written before the notification is posted, so the level gates in
        // SelectLevels open and a later Start hides the shop. No points check happens here; the
        // code above shows this button only at 200 points or more.
        PlayerPrefs.SetInt("UnlockNow", 1);
        Muneris.LogEvent("UNLOCK_BY_TAPJOY");
        NotificationCenter.DefaultCenter().PostNotification(this, "UnlockNow");
    }

    public virtual void UnlockNow()
    {
        Muneris.CloseAds();
        this.gameObject.active = false;
        // Iterating a Transform visits only its direct children.
        foreach (Transform child in this.transform)
        {
            child.gameObject.active = false;
        }
        this.shopBt1.active = false;
        this.shopBt2.active = false;
        this.shopLog.active = false;
        foreach (GameObject star in this.stars)
        {
            star.active = false;
        }
    }

}

/*
 * Drives the in-game prompts (restart, back-to-menu, rate and warning bars) along with pause,
 * resume and level advance. Start registers this object for notification names that match its own
 * public methods. Each handler shows or hides a UIBistateInteractivePanel, posts further
 * notifications such as ShowAlpha, HideAlpha and PlayMenu_buttons, and writes
 * ExitUI.cnMyGameStates. Pausing sets Time.timeScale to 0, and the restart and continue handlers
 * lift it back to 1. Choices about rating, the warning prompt and ads are read or stored in
 * PlayerPrefs.
 */
using UnityEngine;
[System.Serializable]
public class UIControl : MonoBehaviour {
public UIBistateInteractivePanel myAnim;
public UIBistateInteractivePanel restartBar;
public UIBistateInteractivePanel backMenuBar;
public UIBistateInteractivePanel rateBar;
public UIBistateInteractivePanel warningBar;

/// <summary>
/// Each name matches a public method below, so a post of that name reaches it, including posts this
/// class makes itself, as rateNow does with HideRateBar; PauseBt, rateNow and several others are
/// not registered here.
/// </summary>
public virtual void Start () {
		
        NotificationCenter.DefaultCenter().AddObserver (this, "ShowMyGame");
        NotificationCenter.DefaultCenter().AddObserver (this, "ShowBackMenuBar");
        NotificationCenter.DefaultCenter().AddObserver (this, "RestartBtNo");
        NotificationCenter.DefaultCenter().AddObserver (this, "HiedBackMenuNo");
        NotificationCenter.DefaultCenter().AddObserver (this, "HideGames");
        NotificationCenter.DefaultCenter().AddObserver (this, "ShowRateBar");
        NotificationCenter.DefaultCenter().AddObserver (this, "HideRateBar");
        NotificationCenter.DefaultCenter().AddObserver (this, "remindMeLater");
        NotificationCenter.DefaultCenter().AddObserver (this, "ShowWarningBar");
        NotificationCenter.DefaultCenter().AddObserver (this, "HideWarningBar");
        NotificationCenter.DefaultCenter().AddObserver (this, "okWarning");
}
public virtual void RestartBt () {
        NotificationCenter.DefaultCenter().PostNotification (this, "PlayMenu_buttons");
        restartBar.StartTransition(UIPanelManager.SHOW_MODE.SHOW); 
        NotificationCenter.DefaultCenter().PostNotification (this, "ShowAlpha");
        // Writes 10, a state code with no name in MyGameStates, while the restart prompt is open;
        // RestartBtNo sets it back to cnGame (4).
        ExitUI.cnMyGameStates=10;
}
/// <summary>
/// A paused game has timeScale 0 and is lifted to 1 before Restart is posted, so the restarted
/// level does not stay frozen.
/// </summary>
public virtual void RestartBtYes () {
        if(Time.timeScale==0)
        {
            Time.timeScale+=1;
        }
        NotificationCenter.DefaultCenter().PostNotification (this, "Restart");
        restartBar.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY);
        NotificationCenter.DefaultCenter().PostNotification (this, "HideAlpha");
        Debug.Log("重新开始本关卡");
}
/// <summary>
/// Same as RestartBtYes but also posts ShowMyGame after Restart; this object observes it, so myAnim
/// is shown again and cnMyGameStates returns to 4.
/// </summary>
public virtual void RestartBtYesWin () {
        if(Time.timeScale==0)
        {
            Time.timeScale+=1;
        }
        NotificationCenter.DefaultCenter().PostNotification (this, "Restart");
        NotificationCenter.DefaultCenter().PostNotification (this, "ShowMyGame");
        restartBar.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY);
        NotificationCenter.DefaultCenter().PostNotification (this, "HideAlpha");
        Debug.Log("重新开始本关卡");
}
public virtual void RestartBtNo () {
        restartBar.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY);
        NotificationCenter.DefaultCenter().PostNotification (this, "HideAlpha");
        NotificationCenter.DefaultCenter().PostNotification (this, "PlayMenu_buttons");
        ExitUI.cnMyGameStates=(int)MyGameStates.cnGame;
}
/// <summary>
/// HideGames already posts RedisplayLv, so listeners receive it twice from this call.
/// </summary>
public virtual void BackMenu () {
        HideGames();
        NotificationCenter.DefaultCenter().PostNotification (this, "RedisplayLv");
}
/// <summary>
/// Freezes time only if it is not already frozen; PauseBt2 differs only in posting ShowPauses2 and
/// in swapping PlayMenu_buttons2 for PlayMenu_buttons.
/// </summary>
public virtual void PauseBt () {
        if ( Time.timeScale != 0 ) 
        {
            Time.timeScale = 0;
             Debug.Log("暂停");
        }
        NotificationCenter.DefaultCenter().PostNotification (this, "ShowAlpha");
        NotificationCenter.DefaultCenter().PostNotification (this, "ShowPauses");
        NotificationCenter.DefaultCenter().PostNotification (this, "PlayMenu_buttons2");
}
public virtual void PauseBt2 () {
        if ( Time.timeScale != 0 ) 
        {
            Time.timeScale = 0;
             Debug.Log("暂停");
        }
        NotificationCenter.DefaultCenter().PostNotification (this, "ShowAlpha");
        NotificationCenter.DefaultCenter().PostNotification (this, "ShowPauses2");
        NotificationCenter.DefaultCenter().PostNotification (this, "PlayMenu_buttons");
}
/// <summary>
/// Continue is posted before time is restored, so its listeners run while timeScale may still be 0.
/// </summary>
public virtual void Continue () {
        NotificationCenter.DefaultCenter().PostNotification (this, "Continue");        
        if(Time.timeScale==0)
        {
              Time.timeScale+=1;
        }
        Debug.Log("继续游戏");
}
public virtual void ShowMyGame () {
        myAnim.StartTransition(UIPanelManager.SHOW_MODE.SHOW);
        ExitUI.cnMyGameStates=(int)MyGameStates.cnGame;
        // audio is the AudioSource on this GameObject, if any; it is stopped while the game panel
        // shows and played again by HideGames.
        if(audio)
        {
              audio.Stop();
        }
}
public virtual void ShowBackMenuBar () {
        NotificationCenter.DefaultCenter().PostNotification (this, "ShowAlpha");
        backMenuBar.StartTransition(UIPanelManager.SHOW_MODE.SHOW);  
        NotificationCenter.DefaultCenter().PostNotification (this, "PlayMenu_buttons");
}
public virtual void HiedBackMenuNo () {
        NotificationCenter.DefaultCenter().PostNotification (this, "HideAlpha");
        backMenuBar.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY); 
        ExitUI.cnMyGameStates=(int)MyGameStates.cnGame;
}
public virtual void HideGames () {
        if(audio)
        {
              audio.volume=Setting.musicVolume;
              audio.Play();
               NotificationCenter.DefaultCenter().PostNotification (this, "StopBgSound");
        }
        NotificationCenter.DefaultCenter().PostNotification (this, "PlayMenu_buttons");
        backMenuBar.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY); 
        NotificationCenter.DefaultCenter().PostNotification (this, "HideAlpha");
        myAnim.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY);
        NotificationCenter.DefaultCenter().PostNotification (this, "RedisplayLv");
        NotificationCenter.DefaultCenter().PostNotification (this, "SetSetting");
        // PlayerPrefs.GetInt returns 0 for a missing key, so a player who never stored UnlockNow
        // is treated as 0 and the ad call runs.
        int unlockNow = PlayerPrefs.GetInt("UnlockNow");
        if(unlockNow==0)
        {
              Muneris.CloseAds();
        }
        ExitUI.cnMyGameStates=2;
}
public virtual void NextLevelBt () {
	// Only level 20 with UnlockNow 0 posts ShowShopLV20; CnLevel 20 with UnlockNow 1, or CnLevel
	// 7, posts NextLevel, as does a missing CnLevel read as 0.
	int cnLevel=PlayerPrefs.GetInt("CnLevel");         
        if(cnLevel==20)
        {
        	if(PlayerPrefs.GetInt("UnlockNow") ==0 )
		   {
   		NotificationCenter.DefaultCenter().PostNotification (this, "ShowShopLV20");
   	   }
   	   else
   	   {
        		NotificationCenter.DefaultCenter().PostNotification (this, "NextLevel");
   	   }
        }
        else
        {
        		NotificationCenter.DefaultCenter().PostNotification (this, "NextLevel");
        }

        NotificationCenter.DefaultCenter().PostNotification (this, "PlayMenu_buttons");
}
public virtual void ShowRateBar () {
        NotificationCenter.DefaultCenter().PostNotification (this, "ShowAlpha");
        rateBar.StartTransition(UIPanelManager.SHOW_MODE.SHOW); 
        // 18 here and 20 in ShowWarningBar are codes outside MyGameStates; HideRateBar and
        // HideWarningBar leave cnMyGameStates unchanged.
        ExitUI.cnMyGameStates=18;
}
public virtual void HideRateBar () {
        NotificationCenter.DefaultCenter().PostNotification (this, "HideAlpha");
        rateBar.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY); 
}
/// <summary>
/// rateNow and noThanks both store Rate as 1, and only remindMeLater stores 0.
/// </summary>
public virtual void rateNow () {
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.puzzlegame");
        NotificationCenter.DefaultCenter().PostNotification (this, "HideRateBar");
        PlayerPrefs.SetInt("Rate",1);
}
public virtual void noThanks () {
        NotificationCenter.DefaultCenter().PostNotification (this, "HideRateBar");
        PlayerPrefs.SetInt("Rate",1);
}
public virtual void remindMeLater () {
        NotificationCenter.DefaultCenter().PostNotification (this, "HideRateBar");
        PlayerPrefs.SetInt("Rate",0);
}
public virtual void ShowWarningBar () {
        NotificationCenter.DefaultCenter().PostNotification (this, "ShowAlpha");
        warningBar.StartTransition(UIPanelManager.SHOW_MODE.SHOW); 
        ExitUI.cnMyGameStates=20;
}
public virtual void HideWarningBar () {
        NotificationCenter.DefaultCenter().PostNotification (this, "HideAlpha");
        warningBar.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY); 
}
/// <summary>
/// okWarning stores remindPick 0 and dontRemindWarning stores 1; both close the bar through the
/// HideWarningBar notification.
/// </summary>
public virtual void okWarning () {
        NotificationCenter.DefaultCenter().PostNotification (this, "HideWarningBar");
        PlayerPrefs.SetInt("remindPick",0);
}
public virtual void dontRemindWarning () {
        NotificationCenter.DefaultCenter().PostNotification (this, "HideWarningBar");
        PlayerPrefs.SetInt("remindPick",1);
}
}

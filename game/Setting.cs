/*
 * Keeps the effects and music volumes in static fields that other components read, loading them
 * from PlayerPrefs in Awake and saving them whenever a slider calls a setter. The same settings
 * panel opens from the menu through ShowSetting or in-game through InGameShowSetting. The in-game
 * path records its origin in two flags so that BackSetting can post the matching pause
 * notification, and SetSetting clears those flags.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Setting : MonoBehaviour
{
    public UISlider effectsVolumeslider;

    public UISlider musicVolumeslider;

    public UIBistateInteractivePanel mypan;

    /// <summary>
    /// True when the panel was opened in-game from state 8 or 12; BackSetting then posts
    /// ShowPauses.
    /// </summary>
    private bool gameProgress;

    public AudioSource menuBgSound;

    public AudioSource menu_buttons;

    /// <summary>
    /// True when the panel was opened in-game from state 7; BackSetting then posts MenuShowPauses.
    /// </summary>
    private bool helpOption;

    public AudioSource gameBgSound;

    [NonSerialized]
    public static float effectsVolume = 1f;

    [NonSerialized]
    public static float musicVolume = 0.5f;

    public virtual void  Awake()
    {
        // GetInt returns 0 for a missing key, so 0 marks the first launch, when defaults are
        // written instead of read.
        var first = PlayerPrefs.GetInt("First");
        if (first == 0)
        {
            PlayerPrefs.SetInt("First", 1);
            PlayerPrefs.SetFloat("EffectsVolume", 0.8f);
            PlayerPrefs.SetFloat("MusicVolume", 0.5f);
            PlayerPrefs.SetInt("mainTextures", 0);
            Setting.effectsVolume = 0.8f;
            this.effectsVolumeslider.defaultValue = Setting.effectsVolume;
            this.musicVolumeslider.defaultValue = Setting.musicVolume;
        }
        else
        {
            Setting.effectsVolume = PlayerPrefs.GetFloat("EffectsVolume");
            Setting.musicVolume = PlayerPrefs.GetFloat("MusicVolume");
            this.effectsVolumeslider.defaultValue = Setting.effectsVolume;
            this.musicVolumeslider.defaultValue = Setting.musicVolume;
            this.menuBgSound.volume = Setting.musicVolume;
        }
    }

    public virtual IEnumerator Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "ShowSetting");
        NotificationCenter.DefaultCenter().AddObserver(this, "BackSetting");
        NotificationCenter.DefaultCenter().AddObserver(this, "SetSetting");
        // The one-second wait comes after registration and nothing follows it, so the observers
        // are active from the first frame.
        yield return new WaitForSeconds(1);
    }

    public virtual void ShowSetting()
    {
        this.menu_buttons.volume = Setting.effectsVolume;
        if ((Setting.effectsVolume > 0) && this.menu_buttons) this.menu_buttons.Play();
        NotificationCenter.DefaultCenter().PostNotification(this, "ShowAlpha");
        this.mypan.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        Debug.Log("显示设置");
        ExitUI.cnMyGameStates = 6;
    }

    public virtual void BackSetting()
    {
        this.mypan.StartTransition(UIPanelManager.SHOW_MODE.DismissForward);
        // Each flag is cleared after use, so a later opening from the menu takes the final branch,
        // which hides the overlay and returns to state 0.
        if (this.gameProgress && !this.helpOption)
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "ShowPauses");
            this.gameProgress = false;
        }
        else if (!this.gameProgress && this.helpOption)
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "MenuShowPauses");
            this.helpOption = false;
        }
        else
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "HideAlpha");
            ExitUI.cnMyGameStates = 0;
        }
        NotificationCenter.DefaultCenter().PostNotification(this, "PlayMenu_buttons");
    }

    public virtual void SetEffectsVolume()
    {
        // Lerp from 0 to 1 clamps its parameter, so this stores the slider value limited to 0..1;
        // for example, 0.35 stays 0.35 and 1.2 becomes 1.
        Setting.effectsVolume = Mathf.Lerp(0f, 1f, this.effectsVolumeslider.Value);
        PlayerPrefs.SetFloat("EffectsVolume", Setting.effectsVolume);
    }

    public virtual void SetMusicVolume()
    {
        Setting.musicVolume = Mathf.Lerp(0f, 1f, this.musicVolumeslider.Value);
        PlayerPrefs.SetFloat("MusicVolume", Setting.musicVolume);
        if (this.menuBgSound) this.menuBgSound.volume = Setting.musicVolume;
        if (this.gameBgSound) this.gameBgSound.volume = Setting.musicVolume;
    }

    public virtual void InGameShowSetting()
    {
        NotificationCenter.DefaultCenter().PostNotification(this, "ShowAlpha");
        NotificationCenter.DefaultCenter().PostNotification(this, "TemporaryHidePause");
        this.mypan.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        // Any state other than 7, 8 or 12 leaves both flags as they were.
        if (ExitUI.cnMyGameStates == 7)
        {
            this.gameProgress = false;
            this.helpOption = true;
        }
        else if ((ExitUI.cnMyGameStates == 8) || (ExitUI.cnMyGameStates == 12))
        {
            this.gameProgress = true;
            this.helpOption = false;
        }
        ExitUI.cnMyGameStates = 9;
        NotificationCenter.DefaultCenter().PostNotification(this, "PlayMenu_buttons");
    }

    public virtual void SetSetting()
    {
        this.gameProgress = false;
        this.helpOption = false;
    }

}

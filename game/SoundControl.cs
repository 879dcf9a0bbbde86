/*
 * Plays short effect clips when their notifications arrive, and each handler has the same name as
 * its notification. Every handler copies Setting.effectsVolume onto its source at play time, so
 * slider changes take effect from the next sound, and it skips playback entirely when the volume
 * is 0.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundControl : MonoBehaviour
{
    public AudioSource menu_buttons;

    public AudioSource select;

    public AudioSource put;

    public AudioSource pickNumber;

    public AudioSource tapBlank;

    public virtual void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "PlayMenu_buttons");
        NotificationCenter.DefaultCenter().AddObserver(this, "PlaySelect");
        NotificationCenter.DefaultCenter().AddObserver(this, "PlayPut");
        NotificationCenter.DefaultCenter().AddObserver(this, "PlayPickNumber");
        NotificationCenter.DefaultCenter().AddObserver(this, "PlayTapBlank");
    }

    /// <summary>
    /// The same pattern holds in every handler below: the volume is set even when it is 0, and Play
    /// runs only when it is above 0.
    /// </summary>
    public virtual void PlayMenu_buttons()
    {
        this.menu_buttons.volume = Setting.effectsVolume;
        if (Setting.effectsVolume > 0) this.menu_buttons.Play();
    }

    public virtual void PlaySelect()
    {
        this.select.volume = Setting.effectsVolume;
        if (Setting.effectsVolume > 0) this.select.Play();
    }

    public virtual void PlayPut()
    {
        this.put.volume = Setting.effectsVolume;
        if (Setting.effectsVolume > 0) this.put.Play();
    }

    public virtual void PlayPickNumber()
    {
        this.pickNumber.volume = Setting.effectsVolume;
        if (Setting.effectsVolume > 0) this.pickNumber.Play();
    }

    public virtual void PlayTapBlank()
    {
        this.tapBlank.volume = Setting.effectsVolume;
        if (Setting.effectsVolume > 0) this.tapBlank.Play();
    }

}

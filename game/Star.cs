/*
 * Turns this object's renderer on when the ShowManiMenu notification arrives and off on
 * BackManiMenu, while the object itself stays active.
 */
using System;
using UnityEngine;

[Serializable]
public class Star : MonoBehaviour
{
    public virtual void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "ShowManiMenu");
        NotificationCenter.DefaultCenter().AddObserver(this, "BackManiMenu");
    }

    public virtual void ShowManiMenu()
    {
        this.renderer.enabled = true;
    }

    public virtual void BackManiMenu()
    {
        this.renderer.enabled = false;
    }
}

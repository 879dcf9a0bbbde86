/*
 * Hides the win panel immediately whenever RedisplayLv, Restart or NextLevel is posted, the three
 * names that Start registers.
 */
using UnityEngine;
[System.Serializable]
public class WinGameBar : MonoBehaviour {
    public UIBistateInteractivePanel myAnim;

    public virtual void Start () {
        NotificationCenter.DefaultCenter().AddObserver (this, "RedisplayLv");
        NotificationCenter.DefaultCenter().AddObserver (this, "Restart");
       NotificationCenter.DefaultCenter().AddObserver (this, "NextLevel");
    }

    public virtual void RedisplayLv () {
        myAnim.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY);
    }
    public virtual void Restart () {
        myAnim.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY);
    } 
    public virtual void NextLevel () {
        myAnim.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY);
    } 
    /// <summary>
    /// NextLevelBt is not registered in Start, so no notification reaches it.
    /// </summary>
    public virtual void NextLevelBt () {
        myAnim.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY);
    } 
}

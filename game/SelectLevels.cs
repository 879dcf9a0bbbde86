/*
 * Drives a level-selection strip that the player swipes sideways and that is shown and hidden
 * through notifications. While hidden, Update parks the strip at x = 720. While shown, a drag
 * moves it, and on release Update picks a page target that MoveTarget then eases toward. Pages sit
 * 514 units apart from 0 down to -2570, one per SelectLevel method. Choosing a level posts that
 * level's notification, hides the strip and sets the shared ExitUI.cnMyGameStates to 2, but levels
 * 2 to 6 open the shop instead while the UnlockNow preference is 0.
 */
using System;
using UnityEngine;

[Serializable]
public class SelectLevels : MonoBehaviour
{
    /// <summary>
    /// The strip that dragging and MoveTarget both move.
    /// </summary>
    public Transform tr;

    /// <summary>
    /// Page x that the strip eases toward; Update only ever assigns it a multiple of -514 from 0 to
    /// -2570.
    /// </summary>
    private float targetx;

    /// <summary>
    /// Screen position where the current touch began, compared with the release point to tell a
    /// short drag from a swipe.
    /// </summary>
    private Vector2 lastPos;

    /// <summary>
    /// Gates all touch handling in Update; only ShowManiLevel and BackManiLevel change it.
    /// </summary>
    private bool showLv;

    public UIBistateInteractivePanel myAnim;

    public GameObject mainLevel;

    public AudioSource selectSound;

    public GameObject shopBtn;

    public virtual void Start()
    {
        // The strip starts hidden; the observers registered below use the same names as the
        // handler methods of this class.
        this.mainLevel.SetActiveRecursively(false);
        NotificationCenter.DefaultCenter().AddObserver(this, "ShowManiLevel");
        NotificationCenter.DefaultCenter().AddObserver(this, "BackManiLevel");
    }

    public virtual void ShowManiLevel()
    {
        this.showLv = true;
        this.mainLevel.SetActiveRecursively(true);
        ExitUI.cnMyGameStates = 1;
        // Once everything is unlocked, the shop button on the level screen is hidden.
        if (PlayerPrefs.GetInt("UnlockNow") == 1) this.shopBtn.active = false;
    }

    public virtual void BackManiLevel()
    {
        this.showLv = false;
        this.mainLevel.SetActiveRecursively(false);
    }

    public virtual void SelectLevel1()
    {
        NotificationCenter.DefaultCenter().PostNotification(this, "SelevtLevel_1");
        this.BackManiLevel();
        ExitUI.cnMyGameStates = 2;
        NotificationCenter.DefaultCenter().PostNotification(this, "PlaySelect");
    }

    public virtual void SelectLevel2()
    {
        // A value of 0, which is also what GetInt returns for a key never written, sends the
        // player to the shop instead of starting the level; SelectLevel3 to SelectLevel6 repeat
        // the same gate.
        if (PlayerPrefs.GetInt("UnlockNow") == 0) NotificationCenter.DefaultCenter().PostNotification(this, "ShowShop"); else
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "SelevtLevel_2");
            this.BackManiLevel();
            ExitUI.cnMyGameStates = 2;
            NotificationCenter.DefaultCenter().PostNotification(this, "PlaySelect");
        }
    }

    public virtual void SelectLevel3()
    {
        if (PlayerPrefs.GetInt("UnlockNow") == 0) NotificationCenter.DefaultCenter().PostNotification(this, "ShowShop"); else
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "SelevtLevel_3");
            this.BackManiLevel();
            ExitUI.cnMyGameStates = 2;
            NotificationCenter.DefaultCenter().PostNotification(this, "PlaySelect");
        }
    }

    public virtual void SelectLevel4()
    {
        if (PlayerPrefs.GetInt("UnlockNow") == 0) NotificationCenter.DefaultCenter().PostNotification(this, "ShowShop"); else
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "SelevtLevel_4");
            this.BackManiLevel();
            ExitUI.cnMyGameStates = 2;
            NotificationCenter.DefaultCenter().PostNotification(this, "PlaySelect");
        }
    }

    public virtual void SelectLevel5()
    {
        if (PlayerPrefs.GetInt("UnlockNow") == 0) NotificationCenter.DefaultCenter().PostNotification(this, "ShowShop"); else
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "SelevtLevel_5");
            this.BackManiLevel();
            ExitUI.cnMyGameStates = 2;
            NotificationCenter.DefaultCenter().PostNotification(this, "PlaySelect");
        }
    }

    public virtual void SelectLevel6()
    {
        if (PlayerPrefs.GetInt("UnlockNow") == 0) NotificationCenter.DefaultCenter().PostNotification(this, "ShowShop"); else
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "SelevtLevel_6");
            this.BackManiLevel();
            ExitUI.cnMyGameStates = 2;
            NotificationCenter.DefaultCenter().PostNotification(this, "PlaySelect");
        }
    }

    public virtual void Update()
    {
        if (!this.showLv)
        {
            // Snapping to 720 every frame while hidden means that, when shown again, the strip
            // starts off to the side and eases back to the targetx kept from last time.
            if (this.tr.position.x != 720) this.tr.position = new Vector3(720, this.tr.position.y, this.tr.position.z);
        }
        else
        {
            // Easing runs only on frames with no touch, so the strip follows the finger while it
            // is held and glides only after release.
            var touchCount = Input.touchCount;
            if ((touchCount > 0) && this.showLv)
            {
                var touch = Input.GetTouch(0);
                // A drag moves the strip by 1% of the finger's movement in each frame, so 100
                // pixels of finger travel shift it 1 unit.
                if (touch.phase == TouchPhase.Began)
                this.lastPos = touch.position; else
                if (touch.phase == TouchPhase.Moved) this.tr.position = new Vector3(this.tr.position.x + touch.deltaPosition.x * 0.01f, this.tr.position.y, this.tr.position.z); else if ((touch.phase == TouchPhase.Ended) || (touch.phase == TouchPhase.Canceled))
                {
                    var endPos = touch.position;
                    var distance = (endPos - this.lastPos).magnitude;
                    // A total travel of 80 pixels or less counts as a slow drag, and the strip
                    // snaps to the nearest page using midpoints 257 units either side of each
                    // page. For example, x = -600 lies between -771 and -257, so targetx becomes
                    // -514.
                    if (distance <= 80)
                    {
                        if (this.tr.position.x > -257f) this.targetx = 0; else
                        {
                            if (this.tr.position.x > -771f && this.tr.position.x < -257f)
                            {
                                this.targetx = -514;
                            }
                            else if (this.tr.position.x > -1285 && this.tr.position.x < -771)
                            {
                                this.targetx = -1028;
                            }
                            else if (this.tr.position.x > -1799 && this.tr.position.x < -1285)
                            {
                                this.targetx = -1542;
                            }
                            else if (this.tr.position.x > -2313 && this.tr.position.x < -1799)
                            {
                                this.targetx = -2056;
                            }
                            else
                            {
                                this.targetx = -2570;
                            }
                        }
                        Debug.Log("targetx : " + this.targetx);
                    }
                    else
                    {
                        // A longer travel is a swipe, which steps one page from the previous
                        // target rather than from the current position. A leftward swipe moves
                        // toward -2570 and a rightward one toward 0, so targetx -514 with a
                        // leftward swipe becomes -1028, and at either end the target stays put.
                        if (this.lastPos.x > endPos.x)
                        {
                            if (this.targetx > -2570) this.targetx = this.targetx - 514;
                        }
                        else if (this.targetx < 0) this.targetx = this.targetx + 514;
                    }
                }
            }
            else this.MoveTarget();
        }

    }

    public virtual void MoveTarget()
    {
        // Each frame covers Time.deltaTime * 5 of the remaining distance, about 8% at 60 frames
        // per second, so the strip slows as it nears targetx; y and z are forced to 0.
        this.tr.position = Vector3.Lerp(this.tr.position, new Vector3(this.targetx, 0f, 0f), Time.deltaTime * 5f);
    }
}

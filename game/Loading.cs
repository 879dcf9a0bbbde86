using UnityEngine;
using System;
using System.Collections;

[Serializable]

public class Loading : MonoBehaviour
{
	public UIBistateInteractivePanel myAnim;

	/// <summary>
	/// True while the loading panel shows; the back key and the pen button wait for it.
	/// </summary>
	[NonSerialized]
	public static bool start;

	public virtual void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "ShowLoading");
	}

	/// <summary>
	/// Shows the panel until a little after the second that Player.ShowMyGame waits to lay the board.
	/// </summary>
	public virtual IEnumerator ShowLoading()
	{
		start = true;
		myAnim.StartTransition(UIPanelManager.SHOW_MODE.SHOW);
		yield return new WaitForSeconds(1.5f);
		myAnim.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY);
		start = false;
	}
}

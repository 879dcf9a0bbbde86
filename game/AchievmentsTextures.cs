using UnityEngine;
using System;

public partial class Achievments : MonoBehaviour
{
	/// <summary>
	/// Shows wallpaper name (placeholder art) in picObj; ExitUI state 14 closes it.
	/// </summary>
	public virtual void SetTextures(string name)
	{
		myMaterial.mainTexture = (Texture)Resources.Load(name);
		picObj.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		ExitUI.cnMyGameStates = 14;
	}

	/// <summary>
	/// The same for the second picture, picObj_1; ExitUI state 15 closes it.
	/// </summary>
	public virtual void SetTextures1(string name)
	{
		myMaterial1.mainTexture = (Texture)Resources.Load(name);
		picObj_1.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		ExitUI.cnMyGameStates = 15;
	}
}

using UnityEngine;
using System;

[Serializable]

public class Pauses : MonoBehaviour
{
	public UIBistateInteractivePanel pausePanel;
	public UIBistateInteractivePanel helpPanel;

	/// <summary>
	/// Whether the panel was opened over a game or from the main menu; ExitUI sets the state to -1
	/// before it posts PauseBackPage, so it is kept here.
	/// </summary>
	private bool inGame;

	public virtual void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "ShowPauses");
		NotificationCenter.DefaultCenter().AddObserver(this, "ShowPauses2");
		NotificationCenter.DefaultCenter().AddObserver(this, "MenuShowPauses");
		NotificationCenter.DefaultCenter().AddObserver(this, "TemporaryHidePause");
		NotificationCenter.DefaultCenter().AddObserver(this, "PauseBackPage");
		NotificationCenter.DefaultCenter().AddObserver(this, "Continue");
	}

	public virtual void ShowPauses()
	{
		inGame = true;
		pausePanel.StartTransition(UIPanelManager.SHOW_MODE.SHOW);
		ExitUI.cnMyGameStates = 8;
	}

	/// <summary>
	/// The help over the game.
	/// </summary>
	public virtual void ShowPauses2()
	{
		inGame = true;
		helpPanel.StartTransition(UIPanelManager.SHOW_MODE.SHOW);
		ExitUI.cnMyGameStates = 12;
	}

	/// <summary>
	/// The help from the main menu.
	/// </summary>
	public virtual void MenuShowPauses()
	{
		inGame = false;
		helpPanel.StartTransition(UIPanelManager.SHOW_MODE.SHOW);
		ExitUI.cnMyGameStates = 7;
	}

	/// <summary>
	/// Settings show over the panel; BackSetting brings it back.
	/// </summary>
	public virtual void TemporaryHidePause()
	{
		pausePanel.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY);
		helpPanel.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY);
	}

	public virtual void PauseBackPage()
	{
		TemporaryHidePause();
		NotificationCenter.DefaultCenter().PostNotification(this, "HideAlpha");
		if(inGame)
		{
			Time.timeScale = 1;
			ExitUI.cnMyGameStates = (int)MyGameStates.cnGame;
		}
		else
		{
			ExitUI.cnMyGameStates = 0;
		}
	}

	public virtual void Continue()
	{
		pausePanel.StartTransition(UIPanelManager.SHOW_MODE.HIDE_IMMEDIATELY);
		NotificationCenter.DefaultCenter().PostNotification(this, "HideAlpha");
		ExitUI.cnMyGameStates = (int)MyGameStates.cnGame;
	}
}

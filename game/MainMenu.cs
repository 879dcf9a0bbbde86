using UnityEngine;
using System;

[Serializable]

public class MainMenu : MonoBehaviour
{
	/// <summary>
	/// The six sets' level lists, in set order.
	/// </summary>
	public GameObject[] childLevelLists;

	private int cnList = -1;

	public virtual void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "BackLvChild");
		NotificationCenter.DefaultCenter().AddObserver(this, "SelevtLevel_1");
		NotificationCenter.DefaultCenter().AddObserver(this, "SelevtLevel_2");
		NotificationCenter.DefaultCenter().AddObserver(this, "SelevtLevel_3");
		NotificationCenter.DefaultCenter().AddObserver(this, "SelevtLevel_4");
		NotificationCenter.DefaultCenter().AddObserver(this, "SelevtLevel_5");
		NotificationCenter.DefaultCenter().AddObserver(this, "SelevtLevel_6");
		NotificationCenter.DefaultCenter().AddObserver(this, "HiedChildLevel");
		NotificationCenter.DefaultCenter().AddObserver(this, "RedisplayLv");
		NotificationCenter.DefaultCenter().AddObserver(this, "ShowManiLevelAndHied");
	}

	/// <summary>
	/// The main menu's play button: the menu's stars go and the set list shows.
	/// </summary>
	public virtual void PlayBt()
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "BackManiMenu");
		NotificationCenter.DefaultCenter().PostNotification(this, "ShowManiLevel");
		NotificationCenter.DefaultCenter().PostNotification(this, "PlayMenu_buttons");
	}

	/// <summary>
	/// Back from the set list to the main menu (ExitUI state 1).
	/// </summary>
	public virtual void BackLvChild()
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "BackManiLevel");
		NotificationCenter.DefaultCenter().PostNotification(this, "ShowManiMenu");
		ExitUI.cnMyGameStates = 0;
	}

	public virtual void SelevtLevel_1() { ShowList(0); }
	public virtual void SelevtLevel_2() { ShowList(1); }
	public virtual void SelevtLevel_3() { ShowList(2); }
	public virtual void SelevtLevel_4() { ShowList(3); }
	public virtual void SelevtLevel_5() { ShowList(4); }
	public virtual void SelevtLevel_6() { ShowList(5); }

	/// <summary>
	/// Shows a set's level list and remembers it; its Start spawns the tiles the first time, and
	/// each tile refreshes itself when shown again.
	/// </summary>
	public virtual void ShowList(int list)
	{
		cnList = list;
		RedisplayLv();
	}

	/// <summary>
	/// A level was chosen: its list hides while the game shows.
	/// </summary>
	public virtual void HiedChildLevel()
	{
		if(cnList >= 0) childLevelLists[cnList].SetActiveRecursively(false);
	}

	/// <summary>
	/// Back from a game to the level list that it was chosen from.
	/// </summary>
	public virtual void RedisplayLv()
	{
		if(cnList >= 0) childLevelLists[cnList].SetActiveRecursively(true);
	}

	/// <summary>
	/// Back from a level list to the set list (ExitUI state 2).
	/// </summary>
	public virtual void ShowManiLevelAndHied()
	{
		HiedChildLevel();
		NotificationCenter.DefaultCenter().PostNotification(this, "ShowManiLevel");
	}
}

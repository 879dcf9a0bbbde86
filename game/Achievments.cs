/*
 * Runs a 14-entry achievements panel whose saved state is the "AchievmentsState" int array, one
 * value per entry: 0 (never set), 1 (set by SetNewLog, new badge shown) or 2 (set by a ShowBtN
 * handler, badge hidden). SetAchievmentsState reads that array to choose which of each entry's two
 * buttons is active and whether its badge shows, then moves the panel into view and sets
 * ExitUI.cnMyGameStates to 3 so the back key reaches BackAchievments. Each ShowBtN handler passes
 * its number to SetTextures, logs its unlock event once per install and records state 2. The _1
 * handlers pass the matching "_1" key to SetTextures1.
 */
using UnityEngine;
using System;
 
[Serializable]

public partial class Achievments : MonoBehaviour
{
	/// <summary>
	/// Two buttons per entry: bts[2i] is active for a nonzero state and bts[2i+1] for state 0, so
	/// the array needs 28 elements.
	/// </summary>
	public GameObject[] bts;
	public Material myMaterial;
	public Material myMaterial1;
	public UIBistateInteractivePanel picObj;
	public UIBistateInteractivePanel picObj_1;
	
	/// <summary>
	/// One badge per entry, indexed like the state array, so it needs 14 elements.
	/// </summary>
	public GameObject[] newLog;
	
	public AudioSource menu_buttons;
	
	public virtual void Start()
	{
		// Registers for the back notifications ExitUI posts: BackAchievments from state 3, and
		// BackTextures and BackTextures1 from states 14 and 15.
		NotificationCenter.DefaultCenter().AddObserver(this,"BackAchievments");
		NotificationCenter.DefaultCenter().AddObserver(this,"BackTextures");
		NotificationCenter.DefaultCenter().AddObserver(this,"BackTextures1");
	}	
	
	/// <summary>
	/// i is one-based: SetNewLog(1) writes slot 0 and SetNewLog(14) writes slot 13; a value outside
	/// 1 to 14 indexes past the 14 slots. Writing 1 also overwrites a 2, so the badge returns on
	/// the next SetAchievmentsState.
	/// </summary>
	public virtual void SetNewLog(int i)
	{
		int[] intArray = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		intArray[i - 1] = 1;
		PlayerPrefsX.SetIntArray("AchievmentsState", intArray);
		
		Debug.Log("接收到消息 : " + i);
	}
	
	public virtual void SetAchievmentsState()
	{
		menu_buttons.volume = Setting.effectsVolume;
		// The click sound plays only when the effects volume is above zero.
		if(Setting.effectsVolume > 0 && menu_buttons) menu_buttons.Play();		
		
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		int btNum = 0;
		// btNum advances by 2 per entry, so entry i uses bts[2i] and bts[2i+1]. For example, entry
		// 3 with state 0 turns bts[6] off and bts[7] on, while state 2 does the opposite and keeps
		// newLog[3] hidden.
		for(int i = 0; i < 14; i++)
		{
			if(achieveState[i] == 0) 
			{
				bts[btNum].active = false;
				bts[btNum + 1].active = true;
				newLog[i].active = false;
			}
			else
			{
				bts[btNum].active = true;
				bts[btNum + 1].active = false;
				if(achieveState[i] == 1) newLog[i].active = true; else  newLog[i].active = false;
			}
			btNum += 2;
		}
		// Moves the panel to y 0; BackAchievments puts it back at y 1100.
		transform.position = new Vector3( 0, 0, -50.37f);
		ExitUI.cnMyGameStates = 3;
		Muneris.LogEvent("BTN_ACHIEVEMENT");
	}
	
	public virtual void BackAchievments()
	{
		transform.position = new Vector3(0,1100,-50.37f);
		// Resetting to 0 makes the next back key open ExitUI's quit prompt.
		ExitUI.cnMyGameStates = 0;
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}	
	
	public virtual void BackTextures()
	{
		// The panel is dismissed with DismissForward; SetTextures1 and its picObj_1 counterpart
		// follow the same path through BackTextures1.
		picObj.StartTransition(UIPanelManager.SHOW_MODE.DismissForward);
	}
	
	public virtual void BackTextures1()
	{
		picObj_1.StartTransition(UIPanelManager.SHOW_MODE.DismissForward);
	}
	
	public virtual void ShowBt1()
	{
		// The "isUnlock01" flag stays 1 after the first view, so the event is logged only once.
		if(PlayerPrefs.GetInt("isUnlock01") == 0)
		{
			Muneris.LogEvent("UNLOCK_WALLPAPER_01");
			PlayerPrefs.SetInt("isUnlock01",1);
		}
		SetTextures("1");
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		// State 2 keeps this entry's badge hidden in later SetAchievmentsState calls unless
		// SetNewLog(1) sets it back to 1.
		achieveState[0] = 2;
		PlayerPrefsX.SetIntArray("AchievmentsState", achieveState);
		
		// Hides the badge now as well, so the open panel does not have to be rebuilt.
		newLog[0].active = false;
		NotificationCenter.DefaultCenter().PostNotification(this,"PlaySelect");
	}
	
	/// <summary>
	/// The _1 handlers change no state, flags or badges and play the menu sound instead of the
	/// select sound.
	/// </summary>
	public virtual void ShowBt1_1()
	{
		SetTextures1("1_1");
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}
	
	/// <summary>
	/// Same steps as ShowBt1, for slot 1 and flag "isUnlock02".
	/// </summary>
	public virtual void ShowBt2()
	{
		if(PlayerPrefs.GetInt("isUnlock02") == 0)
		{
		    Muneris.LogEvent("UNLOCK_WALLPAPER_02");
			PlayerPrefs.SetInt("isUnlock02", 1);
		}
		SetTextures("2");
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		achieveState[1] = 2;
		PlayerPrefsX.SetIntArray("AchievmentsState", achieveState);
		
		newLog[1].active = false;
		NotificationCenter.DefaultCenter().PostNotification(this,"PlaySelect");
	}
	
	
	public virtual void ShowBt2_1()
	{
		SetTextures1("2_1");
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}
	
	
	public virtual void ShowBt3()
	{
		if(PlayerPrefs.GetInt("isUnlock03") == 0)
		{
		    Muneris.LogEvent("UNLOCK_WALLPAPER_03");
			PlayerPrefs.SetInt("isUnlock03", 1);
		}
		SetTextures("3");
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		achieveState[2] = 2;
		PlayerPrefsX.SetIntArray("AchievmentsState", achieveState);
		
		newLog[2].active = false;
		NotificationCenter.DefaultCenter().PostNotification(this,"PlaySelect");
	}
	
	public virtual void ShowBt3_1()
	{
		SetTextures1("3_1");
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}	
	
	/// <summary>
	/// Slot 3 and "isUnlock04"; slot numbers stay one below the button number through ShowBt14.
	/// </summary>
	public virtual void ShowBt4()
	{
		if(PlayerPrefs.GetInt("isUnlock04") == 0)
		{
		    Muneris.LogEvent("UNLOCK_WALLPAPER_04");
			PlayerPrefs.SetInt("isUnlock04", 1);
		}
		SetTextures("4");
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		achieveState[3] = 2;
		PlayerPrefsX.SetIntArray("AchievmentsState", achieveState);
		
		newLog[3].active = false;
		NotificationCenter.DefaultCenter().PostNotification(this,"PlaySelect");
	}
	
	public virtual void ShowBt4_1()
	{
		SetTextures1("4_1");
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}
	
	public virtual void ShowBt5()
	{
		if(PlayerPrefs.GetInt("isUnlock05") == 0)
		{
		    Muneris.LogEvent("UNLOCK_WALLPAPER_05");
			PlayerPrefs.SetInt("isUnlock05", 1);
		}
		SetTextures("5");
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		achieveState[4] = 2;
		PlayerPrefsX.SetIntArray("AchievmentsState", achieveState);
		
		newLog[4].active = false;
		NotificationCenter.DefaultCenter().PostNotification(this,"PlaySelect");
	}
	
	public virtual void ShowBt5_1()
	{
		SetTextures1("5_1");
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}
	
	public virtual void ShowBt6()
	{
		if(PlayerPrefs.GetInt("isUnlock06") == 0)
		{
		    Muneris.LogEvent("UNLOCK_WALLPAPER_06");
			PlayerPrefs.SetInt("isUnlock06", 1);
		}
		SetTextures("6");
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		achieveState[5] = 2;
		PlayerPrefsX.SetIntArray("AchievmentsState", achieveState);
		
		newLog[5].active = false;
		NotificationCenter.DefaultCenter().PostNotification(this,"PlaySelect");
	}
	public virtual void ShowBt6_1()
	{
		SetTextures1("6_1");
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}
	
	
	/// <summary>
	/// Slot 6 and "isUnlock07".
	/// </summary>
	public virtual void ShowBt7()
	{
		if(PlayerPrefs.GetInt("isUnlock07") == 0)
		{
		    Muneris.LogEvent("UNLOCK_WALLPAPER_07");
			PlayerPrefs.SetInt("isUnlock07", 1);
		}
		SetTextures("7");
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		achieveState[6] = 2;
		PlayerPrefsX.SetIntArray("AchievmentsState", achieveState);
		
		newLog[6].active = false;
		NotificationCenter.DefaultCenter().PostNotification(this,"PlaySelect");
	}	
	public virtual void ShowBt7_1()
	{
		SetTextures1("7_1");
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}
	
	
	public virtual void ShowBt8()
	{
		if(PlayerPrefs.GetInt("isUnlock08") == 0)
		{
		    Muneris.LogEvent("UNLOCK_WALLPAPER_08");
			PlayerPrefs.SetInt("isUnlock08", 1);
		}
		SetTextures("8");
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		achieveState[7] = 2;
		PlayerPrefsX.SetIntArray("AchievmentsState", achieveState);
		
		newLog[7].active = false;
		NotificationCenter.DefaultCenter().PostNotification(this,"PlaySelect");
	}
	public virtual void ShowBt8_1()
	{
		SetTextures1("8_1");
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}
		
	
	public virtual void ShowBt9()
	{
		if(PlayerPrefs.GetInt("isUnlock09") == 0)
		{
		    Muneris.LogEvent("UNLOCK_WALLPAPER_09");
			PlayerPrefs.SetInt("isUnlock09", 1);
		}
		SetTextures("9");
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		achieveState[8] = 2;
		PlayerPrefsX.SetIntArray("AchievmentsState", achieveState);
		
		newLog[8].active = false;
		NotificationCenter.DefaultCenter().PostNotification(this, "PlaySelect");
	}
	
	public virtual void ShowBt9_1()
	{
		SetTextures1("9_1");
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}	
	
	/// <summary>
	/// The two-digit flags run from "isUnlock10" to "isUnlock14", and the keys passed to
	/// SetTextures run from "10" to "14".
	/// </summary>
	public virtual void ShowBt10()
	{
		if(PlayerPrefs.GetInt("isUnlock10") == 0)
		{
		    Muneris.LogEvent("UNLOCK_WALLPAPER_10");
			PlayerPrefs.SetInt("isUnlock10", 1);
		}
		SetTextures("10");
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		achieveState[9] = 2;
		PlayerPrefsX.SetIntArray("AchievmentsState", achieveState);
		
		newLog[9].active = false;
		NotificationCenter.DefaultCenter().PostNotification(this,"PlaySelect");
	}
	public virtual void ShowBt10_1()
	{
		SetTextures1("10_1");
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}

	
	public virtual void ShowBt11()
	{
		if(PlayerPrefs.GetInt("isUnlock11") == 0)
		{
		    Muneris.LogEvent("UNLOCK_WALLPAPER_11");
			PlayerPrefs.SetInt("isUnlock11", 1);
		}
		SetTextures("11");
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		achieveState[10] = 2;
		PlayerPrefsX.SetIntArray("AchievmentsState", achieveState);
		
		newLog[10].active = false;
		NotificationCenter.DefaultCenter().PostNotification(this,"PlaySelect");
	}
	
	public virtual void ShowBt11_1()
	{
		SetTextures1("11_1");
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}	
	
	/// <summary>
	/// Slot 11 and "isUnlock12".
	/// </summary>
	public virtual void ShowBt12()
	{
		if(PlayerPrefs.GetInt("isUnlock12") == 0)
		{
		    Muneris.LogEvent("UNLOCK_WALLPAPER_12");
			PlayerPrefs.SetInt("isUnlock12", 1);
		}
		SetTextures("12");
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		achieveState[11] = 2;
		PlayerPrefsX.SetIntArray("AchievmentsState", achieveState);
		
		newLog[11].active = false;
		NotificationCenter.DefaultCenter().PostNotification(this,"PlaySelect");
	}
	
	public virtual void ShowBt12_1()
	{
		SetTextures1("12_1");
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}	
	
	public virtual void ShowBt13()
	{
		if(PlayerPrefs.GetInt("isUnlock13") == 0)
		{
		    Muneris.LogEvent("UNLOCK_WALLPAPER_13");
			PlayerPrefs.SetInt("isUnlock13", 1);
		}
		SetTextures("13");
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		achieveState[12] = 2;
		PlayerPrefsX.SetIntArray("AchievmentsState", achieveState);
		
		newLog[12].active = false;
		NotificationCenter.DefaultCenter().PostNotification(this,"PlaySelect");
	}
	public virtual void ShowBt13_1()
	{
		SetTextures1("13_1");
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}
	
	
	/// <summary>
	/// The last entry writes slot 13, the final index of the 14-value array.
	/// </summary>
	public virtual void ShowBt14()
	{
		if(PlayerPrefs.GetInt("isUnlock14") == 0)
		{
		    Muneris.LogEvent("UNLOCK_WALLPAPER_14");
			PlayerPrefs.SetInt("isUnlock14", 1);
		}
		SetTextures("14");
		int[] achieveState = PlayerPrefsX.GetIntArray("AchievmentsState",0,14);
		achieveState[13] = 2;
		PlayerPrefsX.SetIntArray("AchievmentsState", achieveState);
		
		newLog[13].active = false;
		NotificationCenter.DefaultCenter().PostNotification(this,"PlaySelect");
	}
	
	public virtual void ShowBt14_1()
	{	
		SetTextures1("14_1");
		// Only this _1 handler also sets "NewLogIndex" to 0.
		PlayerPrefs.SetInt("NewLogIndex", 0);
		NotificationCenter.DefaultCenter().PostNotification(this,"PlayMenu_buttons");
	}
}

/*
 * Routes the escape and space keys by way of the static cnMyGameStates, which other screens set as
 * they open, such as Achievments setting 3. CnExit posts the back notification for the current
 * state and then sets the next state. Several cases set -1, which has no case here, so further
 * presses do nothing until a screen sets a new state. State 0 slides the quit prompt into view at
 * x 0, and state 13, NoBt and YesBt close it or quit.
 */
using UnityEngine;
using System;
 
[Serializable]

public class ExitUI : MonoBehaviour
{
	//离开游戏调整
	[NonSerialized]
	public static int cnMyGameStates;
	
	public virtual void Update()
	{
		// Space is handled exactly like escape.
		if(Input.GetKeyDown("escape")) CnExit();
		if(Input.GetKeyDown(KeyCode.Space)) CnExit();
	}
	
	public virtual void CnExit()
	{
		//离开游戏嵌套
		switch(cnMyGameStates)
		{
		case 0://主菜单退出提示
			// State 13 makes the next press close the prompt.
			cnMyGameStates = 13;
			NotificationCenter.DefaultCenter().PostNotification(this,"ShowAlpha");
			Vector3 v3 = transform.position;
			v3.x = 0;
			transform.position = v3;
			break;
		case 1://二级菜单退出
			cnMyGameStates = -1;
			NotificationCenter.DefaultCenter().PostNotification(this,"BackLvChild");
			break;
		case 2://普通游戏第二个退出
			cnMyGameStates = -1;
			NotificationCenter.DefaultCenter().PostNotification(this,"ShowManiLevelAndHied");
			break;
		
		case 3://壁纸 退出响应
			cnMyGameStates = -1;
			NotificationCenter.DefaultCenter().PostNotification(this,"BackAchievments");
			break;
		
		// Ignored while Loading.start is true, so a press during loading does nothing.
		case (int)MyGameStates.cnGame://游戏中退出相应
			if(Loading.start == false)
			{
				cnMyGameStates = 11;
				NotificationCenter.DefaultCenter().PostNotification(this,"ShowBackMenuBar");
			}
			break;
		
		case 5://背景商店退出
			cnMyGameStates = -1;
			NotificationCenter.DefaultCenter().PostNotification(this, "BackShop");
			break;
		
		case 6://设置界面退出
			cnMyGameStates = -1;
			NotificationCenter.DefaultCenter().PostNotification(this, "BackSetting");
			break;
		
		case 7:
			cnMyGameStates =-1;
			NotificationCenter.DefaultCenter().PostNotification(this, "PauseBackPage");
			break;
		case 8:
			cnMyGameStates = -1;
			NotificationCenter.DefaultCenter().PostNotification(this, "PauseBackPage");
			break;
			
		case 9:
			cnMyGameStates = -1;
			NotificationCenter.DefaultCenter().PostNotification(this, "BackSetting");
			NotificationCenter.DefaultCenter().PostNotification(this, "PauseBackPage");
			break;
		
		case 10:
			cnMyGameStates = -1;
			NotificationCenter.DefaultCenter().PostNotification(this, "RestartBtNo");
			// The second assignment repeats the first, so the state stays -1 after both
			// notifications.
			cnMyGameStates = -1;
			NotificationCenter.DefaultCenter().PostNotification(this, "HiedBackMenuNo");
			break;
		
		case 11:
			cnMyGameStates = -1;
			NotificationCenter.DefaultCenter().PostNotification(this, "HiedBackMenuNo");
			break;
		case 12:
			NotificationCenter.DefaultCenter().PostNotification(this, "PauseBackPage");
			// Returns to the in-game state so the next press shows the back menu again.
			cnMyGameStates = (int)MyGameStates.cnGame;
			break;
		case 13:
			Vector3 v31 = transform.position;
			v31.x = -600;
			transform.position = v31;
			NotificationCenter.DefaultCenter().PostNotification(this,"HideAlpha");
			cnMyGameStates = 0;
			break;
		case 14:
			NotificationCenter.DefaultCenter().PostNotification(this,"BackTextures");
			cnMyGameStates = 3;
			break;
		case 15:
			NotificationCenter.DefaultCenter().PostNotification(this,"BackTextures1");
			cnMyGameStates = 3;
			break;
		case 16:
			NotificationCenter.DefaultCenter().PostNotification(this,"BackShop");
			cnMyGameStates = 1;
			break;
		case (int)MyGameStates.WinGame:
			NotificationCenter.DefaultCenter().PostNotification(this,"HideGames");
			// The state is left unchanged, so each press posts HideGames again.
			break;
		case 18:
			NotificationCenter.DefaultCenter().PostNotification(this,"remindMeLater");
			cnMyGameStates = (int)MyGameStates.WinGame;
			break;
		case 19:
			// Hides the purchase message directly instead of posting a notification.
			Shops.purchaseMsg.active = false;
			cnMyGameStates = (int)MyGameStates.WinGame;
			break;
		case 20:
			NotificationCenter.DefaultCenter().PostNotification(this,"okWarning");
			cnMyGameStates = (int)MyGameStates.cnGame;
			break;
		}
	}
	
	public virtual void YesBt()
	{
		// Ends the application; on platforms where Application.Quit is ignored, such as the
		// editor, nothing happens.
		Application.Quit();
	}
	
	public virtual void NoBt()
	{
		// Does the same as state 13: moves the prompt back to x −600, hides the backdrop and
		// returns to state 0.
		Vector3 v3 = transform.position;
		v3.x = -600;
		transform.position = v3;
		NotificationCenter.DefaultCenter().PostNotification(this,"HideAlpha");
		cnMyGameStates = 0;
	}
	
	public virtual void Main()
	{
	}
}

using UnityEngine;
using System;
 
[Serializable]

public class ChildLv : MonoBehaviour
{
	public UIRadioBtn myUIRadioBtn;
	public UIProgressBar myUIProgressBar;
	
	private POINTER_INFO pointer;
	
	private int lvInt;
	
	private int myMinLv;
	
	private GamePool gamePool;
	
	public virtual void Start()
	{
		gamePool = (GamePool)FindObjectOfType(typeof(GamePool));
	}
	
	public virtual void OnEnable()
	{
		// lvInt stays 0 until SetTates runs, so enables before setup are skipped.
		if(lvInt == 0) return;
		int cnLvInt =  PlayerPrefs.GetInt("WinLevel");
		// Re-reads prefs on each enable so a level won since spawning shows as open. Stars map
		// linearly (2 stars gives 0.667), unlike the 0.65 and 0.33 steps in SetTates.
		if(lvInt - 1 > cnLvInt) myUIProgressBar.gameObject.active = false;
		else
		{
			myUIRadioBtn.Text = lvInt.ToString();
			myUIRadioBtn.controlIsEnabled = true;
			string star = "Star" + lvInt.ToString();
			int cnSars =  PlayerPrefs.GetInt(star);
			myUIProgressBar.Value = cnSars / 3f;
			Debug.Log("lvInt : " + lvInt + " cnSars : " + cnSars);
		}
	}
	
	/// <summary>
	/// lv is the number shown, lvTime the star count (0-3), and cnLv the absolute level kept as
	/// lvInt.
	/// </summary>
	public virtual void SetTates(bool winLv,int lv,int lvTime,int cnLv)
	{
		lvInt = cnLv;
		if(winLv)
		{
			myUIRadioBtn.Text = lv.ToString();
			if(lvTime == 3) myUIProgressBar.Value = 1;
			else if(lvTime == 2) myUIProgressBar.Value = 0.65f;
			else if(lvTime == 1) myUIProgressBar.Value = 0.33f;
			else myUIProgressBar.Value =0;
		}
		else
		{
			// A locked tile shows no number and no bar, and ignores taps.
			myUIRadioBtn.Text = string.Empty;
			myUIProgressBar.gameObject.active = false;
			myUIRadioBtn.controlIsEnabled = false;
		}
		myMinLv = cnLv;
	}
	
	public virtual void SelectLevel()
	{
		NotificationCenter.DefaultCenter().PostNotification(this,"PlaySelect");
		NotificationCenter.DefaultCenter().PostNotification(this,"ShowLoading");
		PlayerPrefs.SetInt("CnLevel", lvInt);
		NotificationCenter.DefaultCenter().PostNotification(this,"HiedChildLevel");
		NotificationCenter.DefaultCenter().PostNotification(this,"ShowMyGame");
	}
	
	public virtual void Main()
	{
		pointer.evt = POINTER_INFO.INPUT_EVENT.TAP;
	}
}

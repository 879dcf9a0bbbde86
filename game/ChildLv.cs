using UnityEngine;
using System;
 
[Serializable]

public class ChildLv : MonoBehaviour
{
	public UIRadioBtn myUIRadioBtn;
	public UIProgressBar myUIProgressBar;
	
	private POINTER_INFO pointer;
	
	private int lvInt;
	
	private GamePool gamePool;
	
	public virtual void Start()
	{
		gamePool = (GamePool)FindObjectOfType(typeof(GamePool));
	}
	
	public virtual void OnEnable()
	{
		// lvInt stays 0 until SetStates runs, so enables before setup are skipped.
		if(lvInt == 0) return;
		int cnLvInt =  PlayerPrefs.GetInt("WinLevel");
		// Re-reads prefs on each enable so a level won since spawning shows as open. Stars map
		// linearly (2 stars gives 0.667), unlike the 0.65 and 0.33 steps in SetStates.
		if(lvInt - 1 > cnLvInt) myUIProgressBar.gameObject.active = false;
		else
		{
			myUIRadioBtn.Text = lvInt.ToString();
			myUIRadioBtn.controlIsEnabled = true;
			string star = "Star" + lvInt.ToString();
			int cnStars =  PlayerPrefs.GetInt(star);
			myUIProgressBar.Value = cnStars / 3f;
			Debug.Log("lvInt : " + lvInt + " cnStars : " + cnStars);
		}
	}
	
	/// <summary>
	/// lv is the number shown, lvStars the star count (0-3), and cnLv the absolute level kept as
	/// lvInt.
	/// </summary>
	public virtual void SetStates(bool winLv,int lv,int lvStars,int cnLv)
	{
		lvInt = cnLv;
		if(winLv)
		{
			myUIRadioBtn.Text = lv.ToString();
			if(lvStars == 3) myUIProgressBar.Value = 1;
			else if(lvStars == 2) myUIProgressBar.Value = 0.65f;
			else if(lvStars == 1) myUIProgressBar.Value = 0.33f;
			else myUIProgressBar.Value =0;
		}
		else
		{
			// A locked tile shows no number and no bar, and ignores taps.
			myUIRadioBtn.Text = string.Empty;
			myUIProgressBar.gameObject.active = false;
			myUIRadioBtn.controlIsEnabled = false;
		}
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

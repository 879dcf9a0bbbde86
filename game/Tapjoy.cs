/*
 * Reports day-based play milestones through Muneris by comparing now against a date saved in
 * PlayerPrefs. Start reads that date and reports one action per launch; OnApplicationQuit unbinds
 * the Google billing service and writes the date only when none is stored yet.
 */
using UnityEngine;

public class Tapjoy : MonoBehaviour {
	
	private System.DateTime oldDate ;
	
	void Start () {
		
		System.DateTime currentDate = System.DateTime.Now;
        
		if(PlayerPrefs.GetString("lastDate").Length > 0)
        {
			// The string is the Int64 from DateTime.ToBinary written at quit.
			oldDate = System.DateTime.FromBinary(System.Convert.ToInt64(PlayerPrefs.GetString("lastDate")));

			System.TimeSpan tspan = currentDate.Subtract(oldDate);  //subtract dates
		
			// Days counts whole days, so 1 day 23 hours still counts as the next day; under one
			// day or four and more days reports nothing.
			if (tspan.Days >= 1 && tspan.Days < 2)
			{
				Debug.Log("PPA: Play again on next day");
				Muneris.CompleteAction("played2ndday");
			}
			else if (tspan.Days >= 2 && tspan.Days < 3)
			{
				Debug.Log("PPA: Play again on 3rd day");
				Muneris.CompleteAction("played3rdday");
			}
			else if (tspan.Days >= 3 && tspan.Days < 4)
			{
				Debug.Log("PPA: Play again on 4th day");
				Muneris.CompleteAction("played4thday");
			}	
		}	
		
		
	}
	
	void Update () {
		
	}
	
	void OnApplicationQuit()
	{
		GoogleIAB.unbindService();
		
		// Only the first day played is kept, so the 2nd, 3rd and 4th days count from it.
		if(PlayerPrefs.GetString("lastDate").Length > 0) return;
		
		PlayerPrefs.SetString("lastDate",System.DateTime.Now.ToBinary().ToString());
		print("Saving this date to prefs: " + System.DateTime.Now);
	}
}

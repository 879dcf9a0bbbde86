/*
 * Handles purchase outcomes: success stores the unlock flag, closes ads through Muneris and
 * destroys the shop buttons, panels and stars; failure shows an alert and cancellation is only
 * logged.
 */
using UnityEngine;

public class EventHandler : MonoBehaviour
{
	public GameObject shopBt1;
	public GameObject shopBt2;	
	public GameObject shop;
	public GameObject shopLog;
	public GameObject[] star;
	
    private void onPurchaseSucceeded(string itemName)
    {
        Debug.Log("Purchase has succeeded for item: " + itemName);
	
		// The stored 1 is the value GoogleIABEventListener checks to skip its inventory query on
		// later launches.
		PlayerPrefs.SetInt("UnlockNow",1);
		Muneris.CloseAds();		

		if(shopBt1) Destroy(shopBt1);
		if(shopBt2) Destroy(shopBt2);
		if(shop) Destroy(shop);
		if(shopLog) Destroy(shopLog);
		foreach(GameObject objTemp in star) Destroy(objTemp);
    }
 
    private void onPurchaseFailed(string itemName)
    {
        Muneris.DisplayAlert ("Welratra Sudoku", "Purchase has failed for item: " + itemName, null, new string[] { "Okay" });
        Debug.Log("Purchase has failed for item: " + itemName);
    }
 
    private void onPurchaseCancelled(string itemName)
    {
        Debug.Log("Purchase has cancelled for item: " + itemName);
    }
}

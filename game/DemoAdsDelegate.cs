using UnityEngine;
 
/** The banner listener that Player hands to Muneris.LoadAds. */
class DemoAdsDelegate: Muneris.AdsListener {
 
    // This method is called when the banner failed to load.
    public void DidFailedToLoadAds () {
        Debug.LogError("Ads load has failed");
    }
}

using UnityEngine;
 
/** Please note that this is only a Demo of the API functioning. The behaviour of this demo class is not the same as a normal implementation of OfferListener and TakeoverListener. */
class DemoTakeoverDelegate: Muneris.OfferListener, Muneris.MessageListener, Muneris.TakeoverListener {
 
    public DemoTakeoverDelegate () {}
 
    // This method is called when Takeover load failed.
    public void DidFailedToLoadTakeover () {
        Debug.LogError("Takeover load has failed");
    }
 
    // This method is called when Takeover finished loaded.
    public void DidFinishedLoadingTakeover () {
        Debug.Log("Takeover has finished loading");
    }
 
    // This method is called when a Takeover needs to be dismissed.
    public void OnDismissTakeover () {
        Debug.Log("Takeover has been dismissed");
    }
 
    // Return false will abort the Takeover load session.
    public bool ShouldShowTakeover () {
        return true;
    }
 
    // This method is called when a Message load error has occurred.
    public void OnMessagesFailed (string error) {
 
        Debug.LogError(error);
    }
 
    // This method is called when Messages are received.
    public void OnMessagesReceived (Muneris.Message[] messages) {
        
        if (messages.Length == 0) {
            Debug.Log("No messages...");
            Muneris.DisplayAlert ("Messages", "No messages are available.", null, new string[] { "Okay" });
            return;
        }
        
        foreach (Muneris.Message message in messages)
        {
            Muneris.DisplayAlert (string.Empty, "You have received " + message.GetCredits() + " Welratra Points!", null, new string[] { "Okay" });
            Debug.Log("You have received " + message.GetCredits() + " Welratra Points!");
        }
    }
}

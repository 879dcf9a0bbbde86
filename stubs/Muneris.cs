// Stand-in for Muneris, the ads, analytics, offer-wall and alert service: it prints what it is
// given and never shows an ad. Offer credits arrive only when a caller hands messages to the
// listener that ShowOffers kept (offerListener).
using UnityEngine;

public class Muneris
{
	public enum AdAlignment { Top, Bottom }

	public interface TakeoverListener { void DidFailedToLoadTakeover(); }

	public interface OfferListener { void OnMessagesReceived(Message[] messages); }

	public interface MessageListener { }

	public interface AdsListener { void DidFailedToLoadAds(); }

	public class Message
	{
		string subject;
		int credits;

		public Message(string subject, int credits) { this.subject = subject; this.credits = credits; }
		public string GetSubject() { return subject; }
		public int GetCredits() { return credits; }
	}

	public static OfferListener offerListener;

	public static void LogEvent(string name) { Debug.Log("Muneris event " + name); }

	public static void LogEventParams(string name, object[] parameters) { Debug.Log("Muneris event " + name + " " + string.Join(" ", parameters)); }

	public static void CompleteAction(string action) { Debug.Log("Muneris action " + action); }

	public static void DisplayAlert(string title, string text, object listener, string[] buttons) { Debug.Log("Alert: " + title + ": " + text); }

	public static void LoadAds(string zone, AdsListener listener, AdAlignment alignment) { listener.DidFailedToLoadAds(); }

	public static void CloseAds() { }

	public static void LoadTakeover(string zone, TakeoverListener listener) { listener.DidFailedToLoadTakeover(); }

	public static void ShowOffers(OfferListener listener) { offerListener = listener; }
}

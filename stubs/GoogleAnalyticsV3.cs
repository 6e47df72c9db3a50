// Stand-in for the Google Analytics v3 plug-in (GoogleAnalyticsV3, EventHitBuilder): no analytics
// service is reached; each hit is printed as a line with its fields.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {
	public void LogScreen(string title) {
		Debug.Log("GA screen: " + title);
	}

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value) {
		Debug.Log("GA event: " + eventCategory + " " + eventAction + " " + eventLabel + " " + value);
	}

	public void LogEvent(EventHitBuilder builder) {
		Debug.Log("GA event: " + builder.eventCategory + " " + builder.eventAction);
	}
}

public class EventHitBuilder {
	internal string eventCategory;
	internal string eventAction;

	public EventHitBuilder SetEventCategory(string eventCategory) {
		this.eventCategory = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction(string eventAction) {
		this.eventAction = eventAction;
		return this;
	}
}

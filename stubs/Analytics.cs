// Stand-in for Google Universal Analytics: the Analytics behaviour and its tracker, which keeps
// every event hit in Debug.Log's lines instead of sending it.
using UnityEngine;

public class Analytics : MonoBehaviour
{
	public static Analytics Instance;
	public static GoogleUniversalAnalytics gua = new GoogleUniversalAnalytics();
	void Awake() { Instance = this; }
}

public class GoogleUniversalAnalytics
{
	public void sendEventHit(string category, string action, string label, int value)
	{
		Debug.Log("analytics " + category + " / " + action + " / " + label + " / " + value);
	}
}

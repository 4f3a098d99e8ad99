// Stand-ins for Prime31's Google billing and Play Games plugins (billing and sign-in services),
// written from the scripts' calls. Billing answers unpaid unless a test has called
// GoogleIAB.setPaidForTests(true); every answer comes 0.5 s later, as from the store's own dialog,
// and is logged.
// authenticate() signs a local player in, and the show calls log what they show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public class MonoBehaviourGUI : MonoBehaviour { }

	public static class Utils
	{
		public static void logObject(object value)
		{
			Debug.Log(value is IEnumerable items ? "[" + string.Join(", ", items.Cast<object>()) + "]" : value);
		}
	}
}

public class GooglePurchase
{
	public string productId;
	public override string ToString() { return productId; }
}

public class GoogleSkuInfo
{
	public string productId;
	public override string ToString() { return productId; }
}

public static class GoogleIABManager
{
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string, int> purchaseFailedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
}

public static class GoogleIAB
{
	static bool paid;
	static readonly List<string> owned = new List<string>();

	/// <summary>Tests only, never the example: purchases go through (true), or are answered unpaid again and those made are forgotten (false).</summary>
	public static void setPaidForTests(bool goesThrough)
	{
		paid = goesThrough;
		owned.Clear();
	}

	public static void init(string publicKey) { Debug.Log("billing init"); }

	public static void purchaseProduct(string sku, string developerPayload)
	{
		Debug.Log("billing purchase " + sku);
		Engine.Later(() =>
		{
			if (!paid)
			{
				Debug.Log("billing purchase failed: unpaid");
				GoogleIABManager.purchaseFailedEvent?.Invoke("unpaid", 1);
				return;
			}
			owned.Add(sku);
			Debug.Log("billing purchase succeeded " + sku);
			GoogleIABManager.purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		}, 0.5);
	}

	public static void queryInventory(string[] skus)
	{
		Engine.Later(() =>
		{
			Debug.Log("billing inventory: " + owned.Count + " purchases");
			GoogleIABManager.queryInventorySucceededEvent?.Invoke(
				owned.Select(s => new GooglePurchase { productId = s }).ToList(),
				skus.Select(s => new GoogleSkuInfo { productId = s }).ToList());
		}, 0.5);
	}
}

public static class PlayGameServices
{
	internal static bool signedIn;
	public static void enableDebugLog(bool shouldEnable) { }
	public static bool isSignedIn() { return signedIn; }
	public static void authenticate()
	{
		signedIn = true;
		Debug.Log("signed in: local player");
	}
	public static void showAchievements() { Debug.Log("show achievements"); }
	public static void showLeaderboard(string leaderboardId) { Debug.Log("show leaderboard " + leaderboardId); }
}

public static class GPGMultiplayer
{
	public static void showInvitationInbox() { Debug.Log("show invitation inbox"); }
}

/*
 * Runs a shop screen that sells nine in-app products through the GoogleIAB billing plugin and
 * records what was bought in PlayerPrefs. Start hides the no-ads button if a stored flag says it
 * was bought, then initializes billing, subscribes to its events and asks for the inventory of all
 * nine product IDs. Update turns a mouse click into a physics raycast and starts a purchase for
 * whichever product button was hit. The success and inventory handlers add coins or keys, or set
 * the no-ads flag, and then call checkLocks again. The onTimeclick flag, which clicks set and the
 * purchase callbacks clear, allows only one purchase request at a time.
 */
using UnityEngine;
using System.Collections.Generic;



public class JStore : MonoBehaviour
{
	/// <summary>
	/// Clicking this object calls gameConfigs.moreGames instead of starting a purchase.
	/// </summary>
	public GameObject mg ;
	/// <summary>
	/// Each of btn1 to btn9 is matched in Update to one product ID; btn1 is the no-ads product and
	/// is the only button checkLocks hides.
	/// </summary>
	public GameObject btn1 ;
	public GameObject btn2 ;
	public GameObject btn3 ;
	public GameObject btn4 ;
	public GameObject btn5 ;
	public GameObject btn6 ;
	public GameObject btn7 ;
	public GameObject btn8 ;
	public GameObject btn9 ;
	/// <summary>
	/// Set to true when a purchase starts and cleared only by purchaseSucceededEvent or
	/// purchaseFailedEvent; while it is true, every product button click is ignored.
	/// </summary>
	bool onTimeclick;
	bool mgamesclicked;
    void Start()
    {
		// Runs before billing is set up, so the no-ads button is hidden from the stored flag even
		// before the inventory query answers.
		checkLocks();
		   string googleKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
string applicationName = "com.daldalor.runkimrun" ; 
GoogleIAB.init( googleKey );


GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
onTimeclick = false;
// The IDs are applicationName plus a suffix, so ".10k" gives applicationName + ".10k"; they must
// match the literal strings compared in the handlers and in Update, or purchases will not be
// credited.
var skus = new string[] { applicationName + ".noads" , applicationName + ".10k" , applicationName + ".20k", applicationName + ".30k",applicationName+".75k",applicationName+".125k", applicationName+".200k",applicationName+".25keys",applicationName+".50keys"};
GoogleIAB.queryInventory( skus );
		
    }
/// <summary>
/// Only the exact stored string "true" hides btn1; nothing here shows the button again.
/// </summary>
void checkLocks()
	{
		if(PlayerPrefs.GetString(gameConfigs.NoAdsDone)=="true")
		{
			btn1.gameObject.SetActive(false);
			
		}
		
			   
	}
    /// <summary>
    /// Compares the product ID with each literal in turn; the IDs differ, so at most one branch
    /// runs per purchase.
    /// </summary>
    void purchaseSucceededEvent( GooglePurchase purchase )
	{
		onTimeclick = false;
		if(purchase.productId == "com.daldalor.runkimrun.noads")
		{
			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
			btn1.gameObject.SetActive(false);

		}
		
		if(purchase.productId == "com.daldalor.runkimrun.10k")
			{
				// Reads the balance, adds the pack size and writes it back; a stored balance of
				// 500 becomes 10500 after the 10k pack.
				int add = PlayerPrefs.GetInt(GameEnums.Coins);
				PlayerPrefs.SetInt(GameEnums.Coins,add+10000);
						}
						if(purchase.productId == "com.daldalor.runkimrun.20k")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Coins);
				PlayerPrefs.SetInt(GameEnums.Coins,add+20000);
						}
						if(purchase.productId == "com.daldalor.runkimrun.30k")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Coins);
				PlayerPrefs.SetInt(GameEnums.Coins,add+30000);
						}
						if(purchase.productId == "com.daldalor.runkimrun.75k")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Coins);
				PlayerPrefs.SetInt(GameEnums.Coins,add+75000);
						}
		
			if(purchase.productId == "com.daldalor.runkimrun.125k")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Coins);
				PlayerPrefs.SetInt(GameEnums.Coins,add+125000);
						}
				if(purchase.productId == "com.daldalor.runkimrun.200k")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Coins);
				PlayerPrefs.SetInt(GameEnums.Coins,add+200000);
						}
	
					// Key packs change the separate GameEnums.Keys counter, not the coin balance.
					if(purchase.productId == "com.daldalor.runkimrun.25keys")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Keys);
				PlayerPrefs.SetInt(GameEnums.Keys,add+25);
						}
	
						if(purchase.productId == "com.daldalor.runkimrun.50keys")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Keys);
				PlayerPrefs.SetInt(GameEnums.Keys,add+50);
						}
	
	
		
		
		// Applies the stored no-ads flag to the button again after any purchase.
		checkLocks();
	}
	
	
	void purchaseFailedEvent( string error, int ttt )
	{
		
		// Clearing the flag lets the user press a product button again after a failed or cancelled
		// purchase.
		onTimeclick = false;
		
		var skus = new string[] { "com.daldalor.runkimrun.noads" , "com.daldalor.runkimrun.10k" , "com.daldalor.runkimrun.20k", "com.daldalor.runkimrun.30k","com.daldalor.runkimrun.75k","com.daldalor.runkimrun.125k", "com.daldalor.runkimrun.200k","com.daldalor.runkimrun.25keys","com.daldalor.runkimrun.50keys"};
		
		
	}
	
	void queryInventoryFailedEvent( string error )
	{
		
	}
	
	/// <summary>
	/// For each purchase the store reports, grants the same rewards as purchaseSucceededEvent by
	/// matching the same product ID literals, then applies the no-ads flag through checkLocks.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		
		foreach(GooglePurchase purchase in purchases)
		{
			if(purchase.productId == "com.daldalor.runkimrun.noads")
			{
				PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
				btn1.gameObject.SetActive(false);
				
			}
			
			if(purchase.productId == "com.daldalor.runkimrun.10k")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Coins);
				PlayerPrefs.SetInt(GameEnums.Coins,add+10000);
						}
						if(purchase.productId == "com.daldalor.runkimrun.20k")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Coins);
				PlayerPrefs.SetInt(GameEnums.Coins,add+20000);
						}
						if(purchase.productId == "com.daldalor.runkimrun.30k")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Coins);
				PlayerPrefs.SetInt(GameEnums.Coins,add+30000);
						}
						if(purchase.productId == "com.daldalor.runkimrun.75k")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Coins);
				PlayerPrefs.SetInt(GameEnums.Coins,add+75000);
						}
		
			if(purchase.productId == "com.daldalor.runkimrun.125k")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Coins);
				PlayerPrefs.SetInt(GameEnums.Coins,add+125000);
						}
				if(purchase.productId == "com.daldalor.runkimrun.200k")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Coins);
				PlayerPrefs.SetInt(GameEnums.Coins,add+200000);
						}
	
					if(purchase.productId == "com.daldalor.runkimrun.25keys")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Keys);
				PlayerPrefs.SetInt(GameEnums.Keys,add+25);
						}
	
						if(purchase.productId == "com.daldalor.runkimrun.50keys")
			{
				int add = PlayerPrefs.GetInt(GameEnums.Keys);
				PlayerPrefs.SetInt(GameEnums.Keys,add+50);
						}
			
		}
		checkLocks();
		
	}
    // Update is called once per frame
    void Update()
    {
		// The ray is built every frame, but it is cast only on the frame the left button goes
		// down.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (Input.GetMouseButtonDown(0))
		{
		// While WebViewTest.ismoreGamesShowing is true, clicks on the shop are ignored entirely.
		if(WebViewTest.ismoreGamesShowing == false)
		{
			// Casts up to 1000 units and compares the collider's object by reference with each
			// assigned field; the checks are separate ifs, so every field that matches the hit
			// object is handled.
			if (Physics.Raycast(ray, out hit, 1000))
			{	
				if(hit.collider.gameObject == mg )
				{
					gameConfigs.moreGames();
					
				}
			
				if(hit.collider.gameObject == btn1 )
				{
					// Starts a purchase only when none is pending and marks one as pending until a
					// callback clears it.
					if(onTimeclick == false)
					{
						Debug.Log("Btn Click1");
						// The second argument is the developer payload string handed to the
						// billing plugin with the purchase.
						GoogleIAB.purchaseProduct("com.daldalor.runkimrun.noads","payload that gets stored and returned");
						onTimeclick = true;
					}
		
				}
				if(hit.collider.gameObject == btn2 )
				{
					if(onTimeclick == false)
					{	
						Debug.Log("Btn Click2");
						GoogleIAB.purchaseProduct("com.daldalor.runkimrun.10k","payload that gets stored and returned");
						onTimeclick = true;
					}
		
				}
				if(hit.collider.gameObject == btn3)
				{
					if(onTimeclick == false)
					{	
						Debug.Log("Btn Click3");
						GoogleIAB.purchaseProduct("com.daldalor.runkimrun.20k","payload that gets stored and returned");
						onTimeclick = true;
					}
		
				}
		
				if(hit.collider.gameObject == btn4 )
				{	
					if(onTimeclick == false)
					{
						Debug.Log("Btn Click4");
						GoogleIAB.purchaseProduct("com.daldalor.runkimrun.30k","payload that gets stored and returned");
						onTimeclick = true;
					}
		
				}
				if(hit.collider.gameObject == btn5 )
				{
					if(onTimeclick == false)
					{
						Debug.Log("Btn Click5");
						GoogleIAB.purchaseProduct("com.daldalor.runkimrun.75k","payload that gets stored and returned");
						onTimeclick = true;
					}
		
				}
				if(hit.collider.gameObject == btn6 )
				{
					if(onTimeclick == false)
					{
						Debug.Log("Btn Click6");
						GoogleIAB.purchaseProduct("com.daldalor.runkimrun.125k","payload that gets stored and returned");
						onTimeclick = true;
					}
		
				}
				if(hit.collider.gameObject == btn7 )
				{
					if(onTimeclick == false)
					{
						Debug.Log("Btn Click7");
						GoogleIAB.purchaseProduct("com.daldalor.runkimrun.200k","payload that gets stored and returned");
						onTimeclick = true;
					}
		
				}
		
				if(hit.collider.gameObject == btn8 )
				{
					if(onTimeclick == false)
					{
						Debug.Log("Btn Click8");
						GoogleIAB.purchaseProduct("com.daldalor.runkimrun.25keys","payload that gets stored and returned");
						onTimeclick = true;
					}
		
				}
					if(hit.collider.gameObject == btn9 )
				{
					if(onTimeclick == false)
					{
						Debug.Log("Btn Click9");
						GoogleIAB.purchaseProduct("com.daldalor.runkimrun.50keys","payload that gets stored and returned");
						onTimeclick = true;
					}
		
				}
		
		
			}
		}
		}
    }

}

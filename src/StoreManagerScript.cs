/*
 * Turns in-app purchases of six SKUs, made through the Prime31 GoogleIAB plugin, into coin grants
 * and hidden ads, keeping almost all of its state in PlayerPrefs. Start loads the saved flags,
 * builds the SKU, coin and price tables and starts an inventory query three seconds later. Each
 * frame, Update polls for a "ProductID" prefs string. SetPurchaseID credits that SKU once, and
 * CheckPurchasedID then moves the next queued "ProductID_11" to "ProductID_99" entry into
 * "ProductID". A separate scan, GetPurchasedProductIDPurchasedState, grants or takes back coins
 * from per-SKU ownership marks, while RemoveAds and Ads_StratAds keep the StartAds count that
 * decides whether the Android activity hides ads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class StoreManagerScript : MonoBehaviour
{
	public static int isModeUpdateValue;
	/// <summary>
	/// Set true whenever a recognized purchase or an owned SKU is processed; nothing in this class
	/// sets it back to false.
	/// </summary>
	public static bool isOnceUpdateValue = false;
	/// <summary>
	/// Six SKUs; index i lines up with ItemsPrice, GoogleItems, GooglePrice and pricesByItem.
	/// </summary>
	private string[] Items;
	/// <summary>
	/// Coins granted per SKU; the amount is also stored in that SKU's guard prefs key, so a revoke
	/// subtracts exactly what was added.
	/// </summary>
	private int[] ItemsPrice;
	/// <summary>
	/// Mirrors the "isRemoveAds" prefs key; true while the activity has been told to hide ads.
	/// </summary>
	public static bool isRemoveAds;
	/// <summary>
	/// Count of grants that hid ads, persisted under "StartAds"; RemoveAds adds one, Ads_StratAds
	/// removes one, and ads are shown again only once it reaches zero or below.
	/// </summary>
	public static int  StartAds;
	public static bool isInterestialAds;
	public static  int ActualCash;
	/// <summary>
	/// 0 from Start until an ownership scan finishes, then 1; mirrored in prefs under the same
	/// name.
	/// </summary>
	public static int isPurchaseStartMakingKeyVariable;
	/// <summary>
	/// Last count passed to PurchaseCount; while it is 0, taking back a SKU also clears the
	/// interstitial flag.
	/// </summary>
	private int val_pc;
	/// <summary>
	/// Pack SKUs granted during one scan, consumed together when that scan ends.
	/// </summary>
	List<string> buyItemId = new List<string>();
	/// <summary>
	/// SKU reported for each "PRICE_n" slot; stays "0" until that slot is read.
	/// </summary>
	private string[] GoogleItems;
	/// <summary>
	/// Display prices shared with other classes; these defaults hold until
	/// GettingPriceFromGooglePlay replaces them.
	/// </summary>
	public static string[] GooglePrice;
	private string[] pricesByItem;

	/// <summary>
	/// SKU being handled; neither "NA" nor the "N.A." set after handling matches any SKU, so
	/// SetPurchaseID returns false for both.
	/// </summary>
	string PurchaseId = "NA";
	void Start()
	{
		// Reset on every launch, so this reads 1 only after a scan has run in this session.
		PlayerPrefs.SetInt ("isPurchaseStartMakingKeyVariable", 0);
		isPurchaseStartMakingKeyVariable = 0;
		// Only the presence of the key matters here, not the value stored under it.
		if (PlayerPrefs.HasKey ("isInterestialAds")) {
			isInterestialAds = true;
		}
		if (PlayerPrefs.HasKey ("isRemoveAds")) {
			isRemoveAds = true;
			// Calls hideAds(true) on the object held in the Java class's static field "ctx"; the
			// using blocks release both Java references.
			using (AndroidJavaClass javaClass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
				using (AndroidJavaObject currentActivity = javaClass.GetStatic<AndroidJavaObject> ("ctx")) {
					currentActivity.Call ("hideAds", true);
				}
			}
		}
		// First launch stores 0; later launches continue the saved count.
		if (!PlayerPrefs.HasKey ("StartAds")) {
			StartAds = 0;
			PlayerPrefs.SetInt ("StartAds", StartAds);
		} else {
			StartAds = PlayerPrefs.GetInt ("StartAds");
		}
		Items = new string[] {"com.subwaysurf.removeads", "com.subwaysurf.pack_1", "com.subwaysurf.pack_2", "com.subwaysurf.pack_3", "com.subwaysurf.pack_4", "com.subwaysurf.pack_5" };
		GoogleItems = new string[]{ "0", "0", "0", "0", "0", "0" };
		GooglePrice = new string[]{ "$ 0.99", "$ 1.99", "$ 2.99", "$ 3.99", "$ 4.99", "$ 5.99" };
		pricesByItem = new string[]{ "0", "0", "0", "0", "0", "0" };
		ItemsPrice = new int[] { 5000, 12000, 21000, 32000, 45000, 60000 };
		string skusPublicKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
		// The plugin must be initialized before the queries and consumes issued by the other
		// methods.
		Prime31.GoogleIAB.init(skusPublicKey);
		string[] skus = new string[] {"com.subwaysurf.removeads", "com.subwaysurf.pack_1", "com.subwaysurf.pack_2", "com.subwaysurf.pack_3", "com.subwaysurf.pack_4", "com.subwaysurf.pack_5" };
		StartCoroutine("waitForIAPsetUp");
	}

	IEnumerator waitForIAPsetUp()
	{
		// The query is sent three seconds after init; its results are not read by this method.
		yield return new WaitForSeconds(3.0f);
		string[] skus = new string[] {"com.subwaysurf.removeads", "com.subwaysurf.pack_1", "com.subwaysurf.pack_2", "com.subwaysurf.pack_3", "com.subwaysurf.pack_4", "com.subwaysurf.pack_5" };
		Prime31.GoogleIAB.queryInventory (skus);
	}



	/// <summary>
	/// Consuming lets the store sell the item again; only the pack branches call this, never the
	/// remove-ads branch.
	/// </summary>
	void callIn_consumeProduct(string productID)
	{
		Prime31.GoogleIAB.consumeProduct(productID); // consume item.

	}



	void Update()
	{
		// With no pending "ProductID", the queue is checked so that a queued entry becomes pending
		// for the next frame's CheckResponse.
		if (!CheckResponse ()) {
			CheckResponse ();
			// If the first call found no entry or deleted one equal to PurchaseId, the second call
			// can promote the next queued slot.
			if (!CheckPurchasedID (PurchaseId)) {
				CheckPurchasedID (PurchaseId);
			}
		}
	}/// <summary>
	/// Check response.
	/// </summary>
	bool CheckResponse()
	{
		
		if (PlayerPrefs.HasKey("ProductID")) {
			PurchaseId = PlayerPrefs.GetString ("ProductID");
			// This method returns true even when the id is not recognized; that "ProductID" key
			// then stays, so each later frame reads it again.
			if (SetPurchaseID ()) {
				Prime31.GoogleIAB.buyPurchasedId.Add (PurchaseId);
			
				PlayerPrefs.DeleteKey ("ProductID");
				// Promotes the next queued entry right away; an entry equal to the id just granted
				// is deleted instead of promoted.
				CheckPurchasedID(PurchaseId);
				PurchaseId = "N.A.";
			}
			return true;
		}
		return false;

	
	}
	/// <summary>
	/// Matches PurchaseId against the SKUs in array order using Contains, which also covers exact
	/// equality, so the first SKU the id contains wins. It returns true for any match, even one
	/// already granted, and false otherwise.
	/// </summary>
	private bool SetPurchaseID()
	{
		if(PurchaseId.Contains("com.subwaysurf.removeads") || PurchaseId.Equals("com.subwaysurf.removeads"))
		{
			// The guard key doubles as the granted amount. Example: coins 1000 become 1000 + 5000
			// = 6000, and later deliveries of this SKU add nothing while "1K" exists.
			if (!PlayerPrefs.HasKey("1K"))
			{
				PlayerPrefs.SetInt ("1K", ItemsPrice[0]);
				PlayerPrefs.SetInt ("isInterestialAds", 1);
				isInterestialAds = true;
				RemoveAds ();
				ActualCash = GameData.LoadCoin ();
				GameData.SaveCoin (ActualCash + PlayerPrefs.GetInt ("1K"));
				ActualCash = 0;

				// Requires an object named "Store_Panel" with a StoreInApp component in the scene,
				// whose button 0 is then shown as bought.
				GameObject.Find ("Store_Panel").GetComponent<StoreInApp> ().Purchased_State_Buy_Btn_Sprite (0);
			}
			isOnceUpdateValue = true;
			return true;
		}
		else if(PurchaseId.Contains("com.subwaysurf.pack_1") || PurchaseId.Equals("com.subwaysurf.pack_1"))
		{
			
			if (!PlayerPrefs.HasKey("2K"))
			{
				PlayerPrefs.SetInt ("2K", ItemsPrice[1]);
				PlayerPrefs.SetInt ("isInterestialAds", 1);
				isInterestialAds = true;
				ActualCash = GameData.LoadCoin ();
				RemoveAds ();
				GameData.SaveCoin (ActualCash + PlayerPrefs.GetInt ("2K"));
				ActualCash = 0;
				// Packs are consumed after crediting; the remove-ads SKU is never consumed, so it
				// stays owned.
				callIn_consumeProduct (PurchaseId);
			}
			isOnceUpdateValue = true;
			return true;
		}
		else if(PurchaseId.Contains("com.subwaysurf.pack_2") || PurchaseId.Equals("com.subwaysurf.pack_2"))
		{
			// Example: coins 2000 become 2000 + 21000 = 23000, and "5K" keeps 21000 for a later
			// revoke.
			if (!PlayerPrefs.HasKey("5K"))
			{
				PlayerPrefs.SetInt ("5K", ItemsPrice[2]);
				PlayerPrefs.SetInt ("isInterestialAds", 1);
				isInterestialAds = true;
				ActualCash = GameData.LoadCoin ();
				RemoveAds ();
				GameData.SaveCoin (ActualCash + PlayerPrefs.GetInt ("5K"));
				ActualCash = 0;
				callIn_consumeProduct (PurchaseId);
			}
			isOnceUpdateValue = true;
			return true;
		}
		else if(PurchaseId.Contains("com.subwaysurf.pack_3") || PurchaseId.Equals("com.subwaysurf.pack_3"))
		{
			if (!PlayerPrefs.HasKey("10K"))
			{
				PlayerPrefs.SetInt ("10K", ItemsPrice[3]);
				PlayerPrefs.SetInt ("isInterestialAds", 1);
				isInterestialAds = true;
				ActualCash = GameData.LoadCoin ();
				RemoveAds ();
				GameData.SaveCoin (ActualCash + PlayerPrefs.GetInt ("10K"));
				ActualCash = 0;
				callIn_consumeProduct (PurchaseId);
			}
			isOnceUpdateValue = true;
			return true;
		}
		else if(PurchaseId.Contains("com.subwaysurf.pack_4") || PurchaseId.Equals("com.subwaysurf.pack_4"))
		{
			if (!PlayerPrefs.HasKey("20K"))
			{
				PlayerPrefs.SetInt ("20K", ItemsPrice[4]);
				PlayerPrefs.SetInt ("isInterestialAds", 1);
				isInterestialAds = true;
				ActualCash = GameData.LoadCoin ();
				RemoveAds ();
				GameData.SaveCoin (ActualCash + PlayerPrefs.GetInt ("20K"));
				ActualCash = 0;
				callIn_consumeProduct (PurchaseId);
			}
			isOnceUpdateValue = true;
			return true;
		}
		else if(PurchaseId.Contains("com.subwaysurf.pack_5") || PurchaseId.Equals("com.subwaysurf.pack_5"))
		{
			if (!PlayerPrefs.HasKey("50K"))
			{
				PlayerPrefs.SetInt ("50K", ItemsPrice[5]);
				PlayerPrefs.SetInt ("isInterestialAds", 1);
				ActualCash = GameData.LoadCoin ();
				RemoveAds ();
				GameData.SaveCoin (ActualCash + PlayerPrefs.GetInt ("50K"));
				ActualCash = 0;
				callIn_consumeProduct (PurchaseId);
				isInterestialAds = true;
			}
			isOnceUpdateValue = true;
			return true;
		}
		return false;
	}
	/// <summary>
	/// Handles only the first present slot from _11 to _99 per call. When that slot's value differs
	/// from PID, it is copied to "ProductID" and true is returned; when it equals PID, the slot is
	/// deleted and false is returned.
	/// </summary>
	private bool CheckPurchasedID(string PID)
	{
		if (PlayerPrefs.HasKey ("ProductID_11")) {
			// The condition is false only for an exact match. Example: PID "N.A." and slot
			// "com.subwaysurf.pack_1" give true, so the slot is promoted.
			if(!PID.Contains(PlayerPrefs.GetString("ProductID_11")) || !PID.Equals(PlayerPrefs.GetString("ProductID_11")))
			{
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_11"));
				PlayerPrefs.DeleteKey ("ProductID_11");
				return true;
			}
			else
			{
				PlayerPrefs.DeleteKey ("ProductID_11");
				return false;
			}
		} 
		else if (PlayerPrefs.HasKey ("ProductID_22")) {
			if(!PID.Contains(PlayerPrefs.GetString("ProductID_22")) || !PID.Equals(PlayerPrefs.GetString("ProductID_22")))
			{
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_22"));
				PlayerPrefs.DeleteKey ("ProductID_22");
				return true;
			}
			else
			{
				PlayerPrefs.DeleteKey ("ProductID_22");
				return false;
			}
		}
		else if (PlayerPrefs.HasKey ("ProductID_33")) {
			if(!PID.Contains(PlayerPrefs.GetString("ProductID_33")) || !PID.Equals(PlayerPrefs.GetString("ProductID_33")))
			{
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_33"));
				PlayerPrefs.DeleteKey ("ProductID_33");
				return true;
			}
			else
			{
				PlayerPrefs.DeleteKey ("ProductID_33");
				return false;
			}
		}
		else if (PlayerPrefs.HasKey ("ProductID_44")) {
			if(!PID.Contains(PlayerPrefs.GetString("ProductID_44")) || !PID.Equals(PlayerPrefs.GetString("ProductID_44")))
			{
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_44"));
				PlayerPrefs.DeleteKey ("ProductID_44");
				return true;
			}
			else
			{
				PlayerPrefs.DeleteKey ("ProductID_44");
				return false;
			}
		}
		else if (PlayerPrefs.HasKey ("ProductID_55")) {
			if(!PID.Contains(PlayerPrefs.GetString("ProductID_55")) || !PID.Equals(PlayerPrefs.GetString("ProductID_55")))
			{
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_55"));
				PlayerPrefs.DeleteKey ("ProductID_55");
				return true;
			}
			else
			{
				PlayerPrefs.DeleteKey ("ProductID_55");
				return false;
			}
		}
			else if (PlayerPrefs.HasKey ("ProductID_66")) {
			if(!PID.Contains(PlayerPrefs.GetString("ProductID_66")) || !PID.Equals(PlayerPrefs.GetString("ProductID_66")))
			{
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_66"));
				PlayerPrefs.DeleteKey ("ProductID_66");
				return true;
			}
			else
			{
				PlayerPrefs.DeleteKey ("ProductID_66");
				return false;
			}
		}
			else if (PlayerPrefs.HasKey ("ProductID_77")) {
			if(!PID.Contains(PlayerPrefs.GetString("ProductID_77")) || !PID.Equals(PlayerPrefs.GetString("ProductID_77")))
			{
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_77"));
				PlayerPrefs.DeleteKey ("ProductID_77");
				return true;
			}
			else
			{
				PlayerPrefs.DeleteKey ("ProductID_77");
				return false;
			}
		}
			else if (PlayerPrefs.HasKey ("ProductID_88")) {
			if(!PID.Contains(PlayerPrefs.GetString("ProductID_88")) || !PID.Equals(PlayerPrefs.GetString("ProductID_88")))
			{
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_88"));
				PlayerPrefs.DeleteKey ("ProductID_88");
				return true;
			}
			else
			{
				PlayerPrefs.DeleteKey ("ProductID_88");
				return false;
			}
		}
			else if (PlayerPrefs.HasKey ("ProductID_99")) {
			if(!PID.Contains(PlayerPrefs.GetString("ProductID_99")) || !PID.Equals(PlayerPrefs.GetString("ProductID_99")))
			{
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_99"));
				PlayerPrefs.DeleteKey ("ProductID_99");
				return true;
			}
			else
			{	
				PlayerPrefs.DeleteKey ("ProductID_99");
				return false;
			}
		}
		return false;
	}
	/// <summary>
	/// For each SKU whose prefs key exists, a value of 1 or 2 means owned and grants coins if not
	/// yet granted. Any other value takes back coins already granted. Afterwards the key is reset
	/// to 0. Run it after SetPurchasedProductIDPurchasedState has marked the currently owned SKUs,
	/// or everything granted is taken back.
	/// </summary>
	void GetPurchasedProductIDPurchasedState()
	{
		if (PlayerPrefs.HasKey (Items [0].ToString ())) {
			// 1 or 2 come from SetPurchasedProductIDPurchasedState; 0 comes from
			// SetSkusProductIDPurchasedState or an earlier scan.
			if (PlayerPrefs.GetInt (Items [0].ToString ()) == 1 || PlayerPrefs.GetInt (Items [0].ToString ()) == 2) {
				if (!PlayerPrefs.HasKey ("1K")) {
					PlayerPrefs.SetInt ("1K", ItemsPrice [0]);
					PlayerPrefs.SetInt ("isInterestialAds", 1);
					isInterestialAds = true;
					RemoveAds ();
					ActualCash = GameData.LoadCoin ();
					GameData.SaveCoin (ActualCash + PlayerPrefs.GetInt ("1K"));
					ActualCash = 0;
				} else {
					// Only for this SKU, a guard key left at 0 also counts as not yet granted.
					if (PlayerPrefs.GetInt ("1K") == 0) {
						PlayerPrefs.SetInt ("1K", ItemsPrice [0]);
						PlayerPrefs.SetInt ("isInterestialAds", 1);
						isInterestialAds = true;
						RemoveAds ();
						ActualCash = GameData.LoadCoin ();
						GameData.SaveCoin (ActualCash + PlayerPrefs.GetInt ("1K"));
						ActualCash = 0;
					}
				}

				isOnceUpdateValue = true;
			} else {
				// Example: coins 9000 with "1K" = 5000 become 4000, and one StartAds grant is
				// removed.
				if (PlayerPrefs.HasKey ("1K")) {
					GameData.SaveCoin (GameData.LoadCoin () - PlayerPrefs.GetInt ("1K"));
					PlayerPrefs.DeleteKey ("1K");
					Ads_StratAds ();
					// With a purchase count of 0 the interstitial flag is dropped both in prefs
					// and in memory.
					if (val_pc == 0) {
						PlayerPrefs.DeleteKey ("isInterestialAds");
						isInterestialAds = false;
					}
				}
			}
			// Resetting means a later scan revokes this SKU unless it is marked owned again in
			// between.
			PlayerPrefs.SetInt (Items [0].ToString (), 0);
		}
		if (PlayerPrefs.HasKey (Items [1].ToString ())) {
			if (PlayerPrefs.GetInt (Items [1].ToString ()) == 1 || PlayerPrefs.GetInt (Items [1].ToString ()) == 2) {
				if (!PlayerPrefs.HasKey ("2K")) {
					PlayerPrefs.SetInt ("2K", ItemsPrice [1]);
					PlayerPrefs.SetInt ("isInterestialAds", 1);
					isInterestialAds = true;
					RemoveAds ();
					// Queued so that all newly granted packs are consumed in one call at the end
					// of the scan.
					buyItemId.Add (Items [1]);	
					ActualCash = GameData.LoadCoin ();
					GameData.SaveCoin (ActualCash + PlayerPrefs.GetInt ("2K"));
					ActualCash = 0;
				}

				isOnceUpdateValue = true;
			} else {
				if (PlayerPrefs.HasKey ("2K")) {
					GameData.SaveCoin (GameData.LoadCoin () - PlayerPrefs.GetInt ("2K"));
					Ads_StratAds ();

					PlayerPrefs.DeleteKey ("2K");
					if (val_pc == 0) {
						PlayerPrefs.DeleteKey ("isInterestialAds");
						isInterestialAds = false;
					}
				}
			}
			PlayerPrefs.SetInt (Items [1].ToString (), 0);
		}
		if (PlayerPrefs.HasKey (Items [2].ToString ())) {
			if (PlayerPrefs.GetInt (Items [2].ToString ()) == 1 || PlayerPrefs.GetInt (Items [2].ToString ()) == 2) {
				if (!PlayerPrefs.HasKey ("5K")) {
					PlayerPrefs.SetInt ("5K", ItemsPrice [2]);
					PlayerPrefs.SetInt ("isInterestialAds", 1);
					isInterestialAds = true;
					RemoveAds ();
					buyItemId.Add (Items [2]);
					ActualCash = GameData.LoadCoin ();
					GameData.SaveCoin (ActualCash + PlayerPrefs.GetInt ("5K"));
					ActualCash = 0;
				}

				isOnceUpdateValue = true;
			} else {
				if (PlayerPrefs.HasKey ("5K")) {
					GameData.SaveCoin (GameData.LoadCoin () - PlayerPrefs.GetInt ("5K"));
					Ads_StratAds ();

					PlayerPrefs.DeleteKey ("5K");
					if (val_pc == 0) {
						PlayerPrefs.DeleteKey ("isInterestialAds");
						isInterestialAds = false;
					}
				}
			}
			PlayerPrefs.SetInt (Items [2].ToString (), 0);
		}
		if (PlayerPrefs.HasKey (Items [3].ToString ())) {
			if (PlayerPrefs.GetInt (Items [3].ToString ()) == 1 || PlayerPrefs.GetInt (Items [3].ToString ()) == 2) {
				if (!PlayerPrefs.HasKey ("10K")) {
					PlayerPrefs.SetInt ("10K", ItemsPrice [3]);
					PlayerPrefs.SetInt ("isInterestialAds", 1);
					isInterestialAds = true;
					RemoveAds ();
					buyItemId.Add (Items [3]);
					ActualCash = GameData.LoadCoin ();
					GameData.SaveCoin (ActualCash + PlayerPrefs.GetInt ("10K"));
					ActualCash = 0;
				}

				isOnceUpdateValue = true;
			} else {
				if (PlayerPrefs.HasKey ("10K")) {
					GameData.SaveCoin (GameData.LoadCoin () - PlayerPrefs.GetInt ("10K"));
					Ads_StratAds ();

					PlayerPrefs.DeleteKey ("10K");
					if (val_pc == 0) {
						PlayerPrefs.DeleteKey ("isInterestialAds");
						isInterestialAds = false;
					}
				}
			}
			PlayerPrefs.SetInt (Items [3].ToString (), 0);
		}
		if (PlayerPrefs.HasKey (Items [4].ToString ())) {
			if (PlayerPrefs.GetInt (Items [4].ToString ()) == 1 || PlayerPrefs.GetInt (Items [4].ToString ()) == 2) {
				if (!PlayerPrefs.HasKey ("20K")) {
					PlayerPrefs.SetInt ("20K", ItemsPrice [4]);
					PlayerPrefs.SetInt ("isInterestialAds", 1);
					isInterestialAds = true;
					RemoveAds ();
					buyItemId.Add (Items [4]);
					ActualCash = GameData.LoadCoin ();
					GameData.SaveCoin (ActualCash + PlayerPrefs.GetInt ("20K"));
					ActualCash = 0;
				}

				isOnceUpdateValue = true;
			} else {
				if (PlayerPrefs.HasKey ("20K")) {
					GameData.SaveCoin (GameData.LoadCoin () - PlayerPrefs.GetInt ("20K"));
					Ads_StratAds ();

					PlayerPrefs.DeleteKey ("20K");
					if (val_pc == 0) {
						PlayerPrefs.DeleteKey ("isInterestialAds");
						isInterestialAds = false;
					}
				}
			}
			PlayerPrefs.SetInt (Items [4].ToString (), 0);
		}
		if (PlayerPrefs.HasKey (Items [5].ToString ())) {
			if (PlayerPrefs.GetInt (Items [5].ToString ()) == 1 || PlayerPrefs.GetInt (Items [5].ToString ()) == 2) {
				if (!PlayerPrefs.HasKey ("50K")) {
					PlayerPrefs.SetInt ("50K", ItemsPrice [5]);
					PlayerPrefs.SetInt ("isInterestialAds", 1);
					RemoveAds ();
					buyItemId.Add (Items [5]);
					ActualCash = GameData.LoadCoin ();
					GameData.SaveCoin (ActualCash + PlayerPrefs.GetInt ("50K"));
					isInterestialAds = true;
				}

				isOnceUpdateValue = true;
			} else {
				if (PlayerPrefs.HasKey ("50K")) {
					GameData.SaveCoin (GameData.LoadCoin () - PlayerPrefs.GetInt ("50K"));
					Ads_StratAds ();

					PlayerPrefs.DeleteKey ("50K");
					if (val_pc == 0) {
						PlayerPrefs.DeleteKey ("isInterestialAds");
						isInterestialAds = false;
					}
				}
			}
			PlayerPrefs.SetInt (Items [5].ToString ().ToString (), 0);
		}
		// Copies the list into an array for consumeProducts, then replaces it with an empty list
		// so the next scan starts empty.
		if (buyItemId.Count > 0) {
			string[] strArray = new string[buyItemId.Count];
			for (int i = 0; i < buyItemId.Count; i++) {
				strArray [i] = buyItemId [i];
			}
			Prime31.GoogleIAB.consumeProducts (strArray);
			buyItemId = new List<string> ();
		}
		// Marks that a scan has completed this session.
		PlayerPrefs.SetInt ("isPurchaseStartMakingKeyVariable", 1);
		isPurchaseStartMakingKeyVariable = 1;
	}
	/// <summary>
	/// Sets the skus product identifier purchased state.
	/// </summary>
	/// <param name="PRODUCTID">PRODUCTID.</param>
	public void SetSkusProductIDPurchasedState(string PRODUCTID)
	{
		// Marks the SKU not owned, so the next scan takes back any coins granted for it.
		PlayerPrefs.SetInt (PRODUCTID.ToString(), 0);
	}
	/// <summary>
	/// Sets the purchased product identifier purchased state.
	/// </summary>
	/// <param name="PRODUCTID">PRODUCTID.</param>
	public void SetPurchasedProductIDPurchasedState(string PRODUCTID)
	{
		Prime31.GoogleIAB.buyPurchasedId.Add (PRODUCTID);
		if (PlayerPrefs.HasKey (PRODUCTID.ToString())) {
			// Stores 1 when the SKU already had a key and 2 when it is first seen; the scan treats
			// both as owned.
			PlayerPrefs.SetInt (PRODUCTID.ToString (), 1);
		} else {
			PlayerPrefs.SetInt (PRODUCTID.ToString (), 2); 
		}

	}
	/// <summary>
	/// Stores pc for the revoke checks, refreshes prices, and returns pc unchanged.
	/// </summary>
	private int PurchaseCount(int pc)
	{
		val_pc = pc;
		GettingPriceFromGooglePlay ();
		return pc;
	}
	/// <summary>
	/// Gettings the price from google play.
	/// </summary>
	void GettingPriceFromGooglePlay()
	{
		// Each "PRICE_n" holds "price;sku" for slot n-1; values that do not split into exactly two
		// parts are ignored.
		for (int i = 0; i < GooglePrice.Length; i++) {
			if (PlayerPrefs.HasKey ("PRICE_" + (i + 1).ToString ())) {
				// Example: "1.49;com.subwaysurf.pack_1" under "PRICE_2" sets GooglePrice[1] to
				// "1.49" and GoogleItems[1] to that SKU.
				string[] priceAndSku = PlayerPrefs.GetString ("PRICE_" + (i + 1).ToString ()).Split (new char[]{ ';' });
				if (priceAndSku.Length == 2) {
					GooglePrice [i] = priceAndSku [0];
					GoogleItems [i] = priceAndSku [1];
				}
			}
		}
		// Reorders the prices by SKU; when several slots match one item, the last matching slot
		// wins, and an item with no match keeps its previous pricesByItem value.
		for (int i = 0; i < Items.Length; i++) {
			for (int j = 0; j < Items.Length; j++) {
				if (Items [i].Contains (GoogleItems [j]) || Items [i].Equals (GoogleItems [j])) {
					pricesByItem [i] = GooglePrice [j];
				}
			}
		}
		// From here on, GooglePrice and pricesByItem are the same array, so later writes through
		// either one show in both.
		GooglePrice = pricesByItem;
	}
	/// <summary>
	/// Hides ads only on the first grant, while the flag is false, but counts every grant in
	/// StartAds and refreshes the coin display.
	/// </summary>
	void RemoveAds()
	{

		if (!isRemoveAds) {
			PlayerPrefs.SetInt ("isRemoveAds", 1);
			isRemoveAds = true;
			if (PlayerPrefs.HasKey ("isRemoveAds")) {
				using (AndroidJavaClass javaClass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
					using (AndroidJavaObject currentActivity = javaClass.GetStatic<AndroidJavaObject> ("ctx")) {
						currentActivity.Call ("hideAds", true);
					}
				}
			}

		}

	

		// Example: two pack grants leave StartAds at 2, so a single revoke keeps ads hidden.
		StartAds++;
		CoinUpdate ();
		PlayerPrefs.SetInt ("StartAds", StartAds);
	}
	/// <summary>
	/// Undoes one RemoveAds count. Example: StartAds at 1 drops to 0, which calls hideAds(false)
	/// and clears the remove-ads flag and its prefs key.
	/// </summary>
	void Ads_StratAds()
	{

		StartAds--;
		PlayerPrefs.SetInt ("StartAds", StartAds);
		if (StartAds <= 0) {

			using (AndroidJavaClass javaClass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
				using (AndroidJavaObject currentActivity = javaClass.GetStatic<AndroidJavaObject> ("ctx")) {
					currentActivity.Call ("hideAds", false);
				}
			}
			isRemoveAds = false;
			PlayerPrefs.DeleteKey ("isRemoveAds");
		}
	}

	void CoinUpdate()
	{
		// Skipped when no Coin_Key_Details instance exists; otherwise both labels show the saved
		// coin and key totals.
		if (Coin_Key_Details.instance != null) {
			Coin_Key_Details.instance.Coin_Text.GetComponent<Text> ().text = "" + GameData.LoadCoin ();
			Coin_Key_Details.instance.Key_Text.GetComponent<Text> ().text = "" + GameData.LoadKey ();
		}
	}




}

/*
 * Runs a shop panel for one power. The power's duration is saved in PlayerPrefs under PowerName,
 * and every frame SetUpgradePrice turns that duration into a tier: price, level, filled bars and
 * description. Update also swaps the upgrade button for the full-upgrade image once the top tier
 * is reached. An upgrade click only sets a flag, which the next frame's SetUpgradePrice hands to
 * UpgradeScooter to charge coins, add 3 seconds and save. A separate buy button spends
 * Scooter_Price coins on one more unit counted through GameData. When coins fall short, both paths
 * hide the panel and show GUIManager's coin purchase prompt.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScooterHandler : MonoBehaviour
{
	public string PowerName;

	public GameObject Power_Decs;

	public Image[] Boost;

	public GameObject UpgradePrice_Text;

	public GameObject BuyBtn;

	public GameObject FullUpgradeImage;

	public int UpgradePrice;

	/// <summary>
	/// Overwritten in Start by the saved value, so the Inspector value is replaced; it then grows
	/// only in 3-second steps.
	/// </summary>
	public float duration;

	public int Scooter_Price;

	public GameObject ScooterPrice_Text;

	public GameObject Upgrade_Btn;

	int TotalScooter;

	public GameObject Avialable_Scooter;

	int coin;

	public Sprite fill;

	public GameObject Scooter_Level_Text;

	/// <summary>
	/// Not saved: SetUpgradePrice derives it from duration, so the label Start writes shows the
	/// value from the last SetUpgradePrice run, or 0 at first.
	/// </summary>
	int level;

	/// <summary>
	/// Set only when duration reaches 30 and never cleared here; once true, SetUpgradePrice skips
	/// the tier block and any pending upgrade press.
	/// </summary>
	bool isfullupgrade;

	GUIManager guimanager;

	bool isupgradebtnpressed;

	// Use this for initialization
	void Start ()
	{
		// Looked up by object name on every Start and OnEnable; a scene without an object named
		// GUI_Player carrying GUIManager throws here.
		guimanager = GameObject.Find ("GUI_Player").GetComponent<GUIManager> ();
		// A first run seeds 15 s, the first tier. SetUpgradePrice only changes price, level and
		// bars for a duration of exactly 15, 18, 21, 24 or 27, or any value of 30 and above; other
		// values leave them as they are.
		if (!PlayerPrefs.HasKey (PowerName)) {
			duration = 15.0f;
			PlayerPrefs.SetFloat (PowerName, duration);
		} else
			duration = PlayerPrefs.GetFloat (PowerName);
		Scooter_Level_Text.GetComponent<Text> ().text = level.ToString ();
		ScooterPrice_Text.GetComponent<Text> ().text = "" + Scooter_Price;
		TotalScooter = GameData.LoadFriend ();
		Avialable_Scooter.GetComponent<Text> ().text = "" + TotalScooter;
		coin = GameData.LoadCoin ();
	}

	/// <summary>
	/// Unity calls OnEnable before Start, so the first activation runs Start twice. Later
	/// reactivations, such as after a coin prompt hid the panel, reload the saved duration, coins
	/// and count.
	/// </summary>
	void OnEnable ()
	{
		Start ();
	}

	// Update is called once per frame
	void Update ()
	{
		SetUpgradePrice ();
		if (isfullupgrade) {
			Upgrade_BtnFalse ();
		} else
			Upgrade_BtnTrue ();
	}

	void SetUpgradePrice ()
	{
		// Tiers and upgrade presses are handled only for ItemScooter; any other PowerName just
		// shows its Inspector UpgradePrice.
		if (PowerName == "ItemScooter") {
			if (!isfullupgrade) {
				// Exact float comparisons hold because duration starts at 15 and changes only by
				// adding 3.0f, and such small whole numbers are exact in a float.
				if (duration == 15) {
					UpgradePrice = 500;
					level = 0;
					Scooter_Level_Text.GetComponent<Text> ().text = level.ToString ();
					// The description shows the length after the next upgrade: at 15 it reads 18
					// seconds.
					Power_Decs.GetComponent<Text> ().text = "Hover Machine lasts\nfor " + (duration + 3.0f) + " Seconds";
					Boost [0].GetComponent<Image> ().sprite = fill;
					// Alpha 0 hides the bar, so tier 0 shows no bars even though bar 0 is given
					// the fill sprite.
					Boost [0].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
					Boost [1].GetComponent<Image> ().sprite = null;
					Boost [1].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
					Boost [2].GetComponent<Image> ().sprite = null;
					Boost [2].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
					Boost [3].GetComponent<Image> ().sprite = null;
					Boost [3].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
					Boost [4].GetComponent<Image> ().sprite = null;
					Boost [4].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
				} else if (duration == 18) {
					// Each higher tier shows one more bar at full alpha and raises the price: 18
					// gives level 1, one bar and 1000 coins.
					Boost [0].GetComponent<Image> ().sprite = fill;
					Boost [0].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					UpgradePrice = 1000;
					level = 1;
					Scooter_Level_Text.GetComponent<Text> ().text = level.ToString ();
					Power_Decs.GetComponent<Text> ().text = "Hover Machine lasts\nfor " + (duration + 3.0f) + " Seconds";
					Boost [1].GetComponent<Image> ().sprite = null;
					Boost [1].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
					Boost [2].GetComponent<Image> ().sprite = null;
					Boost [2].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
					Boost [3].GetComponent<Image> ().sprite = null;
					Boost [3].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
					Boost [4].GetComponent<Image> ().sprite = null;
					Boost [4].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
				} else if (duration == 21) {
					Boost [0].GetComponent<Image> ().sprite = fill;
					Boost [0].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					Boost [1].GetComponent<Image> ().sprite = fill;
					Boost [1].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					UpgradePrice = 1500;
					level = 2;
					Scooter_Level_Text.GetComponent<Text> ().text = level.ToString ();
					Power_Decs.GetComponent<Text> ().text = "Hover Machine lasts\nfor " + (duration + 3.0f) + " Seconds";
					Boost [2].GetComponent<Image> ().sprite = null;
					Boost [2].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
					Boost [3].GetComponent<Image> ().sprite = null;
					Boost [3].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
					Boost [4].GetComponent<Image> ().sprite = null;
					Boost [4].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
				} else if (duration == 24) {
					Boost [0].GetComponent<Image> ().sprite = fill;
					Boost [0].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					Boost [1].GetComponent<Image> ().sprite = fill;
					Boost [1].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					Boost [2].GetComponent<Image> ().sprite = fill;
					Boost [2].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					UpgradePrice = 2000;
					level = 3;
					Scooter_Level_Text.GetComponent<Text> ().text = level.ToString ();
					Power_Decs.GetComponent<Text> ().text = "Hover Machine lasts\nfor " + (duration + 3.0f) + " Seconds";
					Boost [3].GetComponent<Image> ().sprite = null;
					Boost [3].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
					Boost [4].GetComponent<Image> ().sprite = null;
					Boost [4].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
				} else if (duration == 27) {
					Boost [0].GetComponent<Image> ().sprite = fill;
					Boost [0].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					Boost [1].GetComponent<Image> ().sprite = fill;
					Boost [1].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					Boost [2].GetComponent<Image> ().sprite = fill;
					Boost [2].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					Boost [3].GetComponent<Image> ().sprite = fill;
					Boost [3].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					UpgradePrice = 3000;
					level = 4;
					Scooter_Level_Text.GetComponent<Text> ().text = level.ToString ();
					Power_Decs.GetComponent<Text> ().text = "Hover Machine lasts\nfor " + (duration + 3.0f) + " Seconds";
					Boost [4].GetComponent<Image> ().sprite = null;
					Boost [4].GetComponent<Image> ().color = new Color (1, 1, 1, 0);
				} else if (duration >= 30) {
					level = 5;
					Scooter_Level_Text.GetComponent<Text> ().text = level.ToString ();
					Power_Decs.GetComponent<Text> ().text = "Hover Machine lasts\nfor " + (duration + 3.0f) + " Seconds";
					Boost [0].GetComponent<Image> ().sprite = fill;
					Boost [0].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					Boost [1].GetComponent<Image> ().sprite = fill;
					Boost [1].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					Boost [2].GetComponent<Image> ().sprite = fill;
					Boost [2].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					Boost [3].GetComponent<Image> ().sprite = fill;
					Boost [3].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					Boost [4].GetComponent<Image> ().sprite = fill;
					Boost [4].GetComponent<Image> ().color = new Color (1, 1, 1, 1);
					isfullupgrade = true;
				}
				// The press is handled after the tier block so UpgradePrice matches the current
				// duration: at 21 the charge is 1500, and the new tier is drawn next frame.
				if (isupgradebtnpressed) {
					isupgradebtnpressed = false;
					UpgradeScooter ();
				}
			}
		}
		UpgradePrice_Text.GetComponent<Text> ().text = UpgradePrice.ToString ();
	}

	void UpgradeScooter ()
	{
		// The check and the charge use freshly loaded coins, which the other purchases on this
		// panel may have spent. Example: an upgrade from duration 15 costs 500 and moves to 18,
		// whose upgrade costs 1000.
		if (GameData.LoadCoin () >= UpgradePrice) {
			SoundManager.instance.PlayingSound ("Upgrade_Sound");
			coin = GameData.LoadCoin ();
			coin = coin - UpgradePrice;
			// Adding 3 moves duration to the next value SetUpgradePrice matches; for example, 27
			// becomes 30, the top tier.
			duration = duration + 3.0f;
			SaveDuration ();
		} else {
			// Records this panel's name in the static GUIManager.Coin_Purchase_Prompt, then hides
			// the panel and shows the prompt.
			GUIManager.Coin_Purchase_Prompt = "ScooterHandler";
			this.gameObject.SetActive (false);
			guimanager.Coin_Purchase_Prompt1.SetActive (true);
		}
	}

	void SaveDuration ()
	{
		Coin_Key_Details.instance.CoinUpdate (coin);
		PlayerPrefs.SetFloat (PowerName, duration);
		// Must run before SaveCoin, because LoadCoin still returns the old balance, so the
		// difference is the amount spent: 2000 saved minus 1500 new adds 500.
		Achivements.instance.Mission_Spend_Coins += GameData.LoadCoin () - coin;
		GameData.SaveMission_Spend_Coins (Achivements.instance.Mission_Spend_Coins);
		GameData.SaveCoin (coin);
	}

	void Upgrade_BtnFalse ()
	{
		Upgrade_Btn.SetActive (false);
		UpgradePrice_Text.SetActive (false);
		FullUpgradeImage.SetActive (true);
	}

	void Upgrade_BtnTrue ()
	{
		Upgrade_Btn.SetActive (true);
		UpgradePrice_Text.SetActive (true);
		FullUpgradeImage.SetActive (false);
	}

	public void Scooter_Buy_Btn ()
	{
		// Clicks are silently ignored while Coin_Key_Details reports a coin update in progress.
		if (Coin_Key_Details.instance.iscoinupdate)
			return;
		SoundManager.instance.PlayingSound ("Button");
		
		// Reloaded from GameData, as in the upgrade path.
		coin = GameData.LoadCoin ();
		if (coin >= Scooter_Price) {
			coin = coin - Scooter_Price;
			Coin_Key_Details.instance.CoinUpdate (coin);
			TotalScooter = TotalScooter + 1;
			// Here the spend is added as the price itself, not as a difference of loaded balances
			// as in SaveDuration.
			Achivements.instance.Mission_Spend_Coins += Scooter_Price;
			Achivements.instance.Mission_HoverBike_Purchase++;
			GameData.SaveMission_HoverBike_Purchase (Achivements.instance.Mission_HoverBike_Purchase);
			GameData.SaveMission_Spend_Coins (Achivements.instance.Mission_Spend_Coins);
			Avialable_Scooter.GetComponent<Text> ().text = "" + TotalScooter;
			GameData.SaveCoin (coin);
			GameData.SaveGetFriend (TotalScooter);
		} else {
			GUIManager.Coin_Purchase_Prompt = "ScooterHandler";
			this.gameObject.SetActive (false);
			guimanager.Coin_Purchase_Prompt1.SetActive (true);
		}
	}

	public void Upgrade_Btn_Click ()
	{
		// This is the same guard as on the buy button. The click only sets a flag, so the charge
		// happens in the next SetUpgradePrice at that frame's tier price.
		if (!Coin_Key_Details.instance.iscoinupdate) {
			isupgradebtnpressed = true;
			SoundManager.instance.PlayingSound ("Button");
		}
	}
}

/*
 * Runs a coin shop panel for two upgradable powerups and a heart purchase, with balances and
 * counts kept through GameData. Start, rerun on each OnEnable, loads the owned counts and each
 * power's duration (PlayerPrefs keyed by PowerName, default 3) and fills the labels. An upgrade
 * click only raises a flag on the Powers entry. Update then redraws the five-slot bar and upgrade
 * price from the duration and, if the flag is set, calls UpgradePower, which charges coins and
 * persists through SaveDuration. Buy clicks charge at once, and any purchase the saved balance
 * can't cover hides this panel and opens the coin-purchase prompt.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PowerupsHandler : MonoBehaviour
{
	private void Start()
	{
		// GameObject.Find returns null when no object is named GUI_Player, and the GetComponent
		// call then throws, so that object with a GUIManager must be in the scene.
		this.guimanager = GameObject.Find("GUI_Player").GetComponent<GUIManager>();
		this.Total_Headstart = GameData.LoadHeadstart();
		this.Total_5XMultiplier = GameData.Load5XMultiplier();
		this.Total_Heart = GameData.LoadKey();
		for (int i = 0; i < this.powers.Length; i++)
		{
			// A power with no saved duration starts at 3, and that default is written at once, so
			// SetUpgradePrice sees the first tier on the first frame.
			if (!PlayerPrefs.HasKey(this.powers[i].PowerName))
			{
				this.powers[i].duration = 3f;
				PlayerPrefs.SetFloat(this.powers[i].PowerName, this.powers[i].duration);
			}
			else
			{
				this.powers[i].duration = PlayerPrefs.GetFloat(this.powers[i].PowerName);
			}
			// Only indices 0 and 1 get an owned-count label. Any further entry shows its price and
			// upgrade price only.
			if (i == 0)
			{
				this.powers[i].Avialable_Power.GetComponent<Text>().text = string.Empty + this.Total_Headstart;
			}
			else if (i == 1)
			{
				this.powers[i].Avialable_Power.GetComponent<Text>().text = string.Empty + this.Total_5XMultiplier;
			}
			this.powers[i].Price_Text.GetComponent<Text>().text = string.Empty + this.powers[i].Price;
			this.powers[i].Upgrade_Price_Text.GetComponent<Text>().text = string.Empty + this.powers[i].Upgrade_Price;
			// isfullupgrade is not loaded from storage here, so this reflects the inspector value
			// or one set earlier in the session. SetUpgradePrice sets it on the next frame once
			// duration reaches 18.
			if (this.powers[i].isfullupgrade)
			{
				this.powers[i].Upgrade_Btn.SetActive(false);
				this.powers[i].FullUpgrade_Text.SetActive(true);
			}
			else
			{
				this.powers[i].Upgrade_Btn.SetActive(true);
				this.powers[i].FullUpgrade_Text.SetActive(false);
			}
		}
		this.heart_purchase.Avialable_Power.GetComponent<Text>().text = string.Empty + this.Total_Heart;
		this.heart_purchase.Price_Text.GetComponent<Text>().text = string.Empty + this.heart_purchase.Price;
		// Cached balance; every purchase reloads it before its check, since the hover bike's
		// purchases on this screen spend coins too.
		this.coin = GameData.LoadCoin();
	}

	private void OnEnable()
	{
		// On the first activation Unity calls OnEnable before Start, so the whole load runs twice.
		// That is harmless because the default duration is written only when the key is missing.
		this.Start();
	}

	private void Update()
	{
		// Polled every frame. Queued upgrade clicks are carried out here, not in the click
		// handlers.
		this.SetUpgradePrice();
	}

	/// <summary>
	/// Duration picks the tier: 3, 6, 9, 12 and 15 give upgrade prices 500, 1000, 1500, 2000 and
	/// 3000 and fill 0 to 4 of the five Boost slots (at 3, slot 0 has the sprite but zero alpha).
	/// At 18 or more all five are filled and the power is marked fully upgraded, so the outer check
	/// skips it afterwards and Upgrade_Price keeps its last value. The tests use exact float
	/// equality, so a saved duration off the 3-step grid, such as 4, matches no branch and leaves
	/// the images and price unchanged.
	/// </summary>
	private void SetUpgradePrice()
	{
		// Index 0 is processed only when its PowerName is exactly ItemHeadstart. Any other name
		// leaves it with no bar, price update or upgrade handling.
		if (this.powers[0].PowerName == "ItemHeadstart" && !this.powers[0].isfullupgrade)
		{
			int num = 0;
			if (this.powers[num].duration == 3f)
			{
				this.powers[num].Upgrade_Price = 500;
				this.powers[num].Boost[0].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num].Boost[1].GetComponent<Image>().sprite = null;
				this.powers[num].Boost[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num].Boost[2].GetComponent<Image>().sprite = null;
				this.powers[num].Boost[2].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num].Boost[3].GetComponent<Image>().sprite = null;
				this.powers[num].Boost[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num].Boost[4].GetComponent<Image>().sprite = null;
				this.powers[num].Boost[4].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			}
			else if (this.powers[num].duration == 6f)
			{
				this.powers[num].Boost[0].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].Upgrade_Price = 1000;
				this.powers[num].Boost[1].GetComponent<Image>().sprite = null;
				this.powers[num].Boost[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num].Boost[2].GetComponent<Image>().sprite = null;
				this.powers[num].Boost[2].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num].Boost[3].GetComponent<Image>().sprite = null;
				this.powers[num].Boost[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num].Boost[4].GetComponent<Image>().sprite = null;
				this.powers[num].Boost[4].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			}
			else if (this.powers[num].duration == 9f)
			{
				this.powers[num].Boost[0].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].Boost[1].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].Upgrade_Price = 1500;
				this.powers[num].Boost[2].GetComponent<Image>().sprite = null;
				this.powers[num].Boost[2].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num].Boost[3].GetComponent<Image>().sprite = null;
				this.powers[num].Boost[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num].Boost[4].GetComponent<Image>().sprite = null;
				this.powers[num].Boost[4].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			}
			else if (this.powers[num].duration == 12f)
			{
				this.powers[num].Boost[0].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].Boost[1].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].Boost[2].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[2].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].Upgrade_Price = 2000;
				this.powers[num].Boost[3].GetComponent<Image>().sprite = null;
				this.powers[num].Boost[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num].Boost[4].GetComponent<Image>().sprite = null;
				this.powers[num].Boost[4].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			}
			else if (this.powers[num].duration == 15f)
			{
				this.powers[num].Boost[0].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].Boost[1].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].Boost[2].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[2].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].Boost[3].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].Upgrade_Price = 3000;
				this.powers[num].Boost[4].GetComponent<Image>().sprite = null;
				this.powers[num].Boost[4].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			}
			else if (this.powers[num].duration >= 18f)
			{
				this.powers[num].Boost[0].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].Boost[1].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].Boost[2].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[2].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].Boost[3].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].Boost[4].GetComponent<Image>().sprite = this.fill;
				this.powers[num].Boost[4].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num].isfullupgrade = true;
				this.powers[num].Upgrade_Btn.SetActive(false);
				this.powers[num].FullUpgrade_Text.SetActive(true);
			}
			// Runs after the tier is drawn, so the charge uses this frame's price. For example, at
			// duration 9 a click costs 1500 and moves it to 12, and the 2000 price and third slot
			// appear on the next frame.
			if (this.powers[num].isupgradebtn)
			{
				this.powers[num].isupgradebtn = false;
				this.UpgradePower(num);
			}
			// Written every frame, so the label follows the tier price rather than any inspector
			// value.
			this.powers[num].Upgrade_Price_Text.GetComponent<Text>().text = this.powers[num].Upgrade_Price.ToString();
		}
		// Same procedure for index 1, gated on the name Item5XMultiplier.
		if (this.powers[1].PowerName == "Item5XMultiplier" && !this.powers[1].isfullupgrade)
		{
			int num2 = 1;
			if (this.powers[num2].duration == 3f)
			{
				this.powers[num2].Upgrade_Price = 500;
				this.powers[num2].Boost[0].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num2].Boost[1].GetComponent<Image>().sprite = null;
				this.powers[num2].Boost[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num2].Boost[2].GetComponent<Image>().sprite = null;
				this.powers[num2].Boost[2].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num2].Boost[3].GetComponent<Image>().sprite = null;
				this.powers[num2].Boost[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num2].Boost[4].GetComponent<Image>().sprite = null;
				this.powers[num2].Boost[4].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			}
			else if (this.powers[num2].duration == 6f)
			{
				this.powers[num2].Boost[0].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].Upgrade_Price = 1000;
				this.powers[num2].Boost[1].GetComponent<Image>().sprite = null;
				this.powers[num2].Boost[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num2].Boost[2].GetComponent<Image>().sprite = null;
				this.powers[num2].Boost[2].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num2].Boost[3].GetComponent<Image>().sprite = null;
				this.powers[num2].Boost[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num2].Boost[4].GetComponent<Image>().sprite = null;
				this.powers[num2].Boost[4].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			}
			else if (this.powers[num2].duration == 9f)
			{
				this.powers[num2].Boost[0].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].Boost[1].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].Upgrade_Price = 1500;
				this.powers[num2].Boost[2].GetComponent<Image>().sprite = null;
				this.powers[num2].Boost[2].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num2].Boost[3].GetComponent<Image>().sprite = null;
				this.powers[num2].Boost[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num2].Boost[4].GetComponent<Image>().sprite = null;
				this.powers[num2].Boost[4].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			}
			else if (this.powers[num2].duration == 12f)
			{
				this.powers[num2].Boost[0].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].Boost[1].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].Boost[2].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[2].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].Upgrade_Price = 2000;
				this.powers[num2].Boost[3].GetComponent<Image>().sprite = null;
				this.powers[num2].Boost[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				this.powers[num2].Boost[4].GetComponent<Image>().sprite = null;
				this.powers[num2].Boost[4].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			}
			else if (this.powers[num2].duration == 15f)
			{
				this.powers[num2].Boost[0].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].Boost[1].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].Boost[2].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[2].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].Boost[3].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].Upgrade_Price = 3000;
				this.powers[num2].Boost[4].GetComponent<Image>().sprite = null;
				this.powers[num2].Boost[4].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			}
			else if (this.powers[num2].duration >= 18f)
			{
				this.powers[num2].Boost[0].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].Boost[1].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].Boost[2].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[2].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].Boost[3].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].Boost[4].GetComponent<Image>().sprite = this.fill;
				this.powers[num2].Boost[4].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				this.powers[num2].isfullupgrade = true;
				this.powers[num2].Upgrade_Btn.SetActive(false);
				this.powers[num2].FullUpgrade_Text.SetActive(true);
			}
			// The flag raised by Multiplier5X_Upgrade_Btn_Click is consumed here exactly once.
			if (this.powers[num2].isupgradebtn)
			{
				this.powers[num2].isupgradebtn = false;
				this.UpgradePower(num2);
			}
			this.powers[num2].Upgrade_Price_Text.GetComponent<Text>().text = this.powers[num2].Upgrade_Price.ToString();
		}
	}

	/// <summary>
	/// Spends coins to add 3 seconds to powers[i]. Used for both head start and the multiplier
	/// When the saved balance is below the price, the panel is hidden and the
	/// coin-purchase prompt shown instead.
	/// </summary>
	private void UpgradePower(int i)
	{
		if (GameData.LoadCoin() >= this.powers[i].Upgrade_Price)
		{
			// The balance is reloaded from storage before subtracting, so the upgrade is checked
			// and charged against the saved coin count rather than the cached one, which the hover
			// bike's purchases on this panel do not change.
			this.coin = GameData.LoadCoin();
			this.coin -= this.powers[i].Upgrade_Price;
			// Each paid step adds exactly 3 seconds, which keeps duration on the values
			// SetUpgradePrice tests for.
			this.powers[i].duration += 3f;
			this.SaveDuration(i);
			SoundManager.instance.PlayingSound("Upgrade_Sound");
		}
		else
		{
			// The handler name is stored in the static field before this panel is deactivated. The
			// pending click flag was already cleared by SetUpgradePrice, so nothing retries when
			// the panel returns.
			GUIManager.Coin_Purchase_Prompt = "PowerupsHandler";
			base.gameObject.SetActive(false);
			this.guimanager.Coin_Purchase_Prompt1.SetActive(true);
		}
	}

	/// <summary>
	/// Persists an upgrade: it pushes the new balance to Coin_Key_Details, stores the duration
	/// under PowerName, adds the spend to the mission counter and saves the coins.
	/// </summary>
	private void SaveDuration(int i)
	{
		Coin_Key_Details.instance.CoinUpdate(this.coin);
		PlayerPrefs.SetFloat(this.powers[i].PowerName, this.powers[i].duration);
		// The spend is derived as stored balance minus the new balance, so this must run before
		// SaveCoin. For example, stored 800 with price 500 leaves coin at 300 and adds 500. Saving
		// first would add 0.
		Achivements.instance.Mission_Spend_Coins += GameData.LoadCoin() - this.coin;
		GameData.SaveMission_Spend_Coins(Achivements.instance.Mission_Spend_Coins);
		GameData.SaveCoin(this.coin);
	}

	public void Headstart_Upgrade_Btn_Click()
	{
		// Clicks are ignored while Coin_Key_Details reports iscoinupdate. Otherwise only the flag
		// is raised, and the charge happens on the next Update.
		if (!Coin_Key_Details.instance.iscoinupdate)
		{
			this.powers[0].isupgradebtn = true;
			SoundManager.instance.PlayingSound("Button");
		}
	}

	public void Multiplier5X_Upgrade_Btn_Click()
	{
		// Same gate and deferral as the head start upgrade, for index 1.
		if (!Coin_Key_Details.instance.iscoinupdate)
		{
			this.powers[1].isupgradebtn = true;
			SoundManager.instance.PlayingSound("Button");
		}
	}

	/// <summary>
	/// Buys one head start at Price, checked against a freshly loaded balance. Unlike upgrades, the
	/// mission counter is increased by Price directly.
	/// </summary>
	public void Headstart_Buy_Btn()
	{
		int num = 0;
		if (Coin_Key_Details.instance.iscoinupdate)
		{
			// This early return also skips the button sound, which otherwise plays on both success
			// and failure.
			return;
		}
		this.coin = GameData.LoadCoin();
		if (this.coin >= this.powers[num].Price)
		{
			this.coin -= this.powers[num].Price;
			Coin_Key_Details.instance.CoinUpdate(this.coin);
			// The count lives in this field between purchases and is reloaded from GameData only
			// in Start.
			this.Total_Headstart++;
			Achivements.instance.Mission_Spend_Coins += this.powers[num].Price;
			GameData.SaveMission_Spend_Coins(Achivements.instance.Mission_Spend_Coins);
			this.powers[num].Avialable_Power.GetComponent<Text>().text = string.Empty + this.Total_Headstart;
			GameData.SaveCoin(this.coin);
			GameData.SaveHeadstart(this.Total_Headstart);
		}
		else
		{
			GUIManager.Coin_Purchase_Prompt = "PowerupsHandler";
			base.gameObject.SetActive(false);
			this.guimanager.Coin_Purchase_Prompt1.SetActive(true);
		}
		SoundManager.instance.PlayingSound("Button");
	}

	public void Multiplier5X_Buy_Btn()
	{
		// Same sequence as Headstart_Buy_Btn for index 1, saved through Save5XMultiplier.
		int num = 1;
		if (Coin_Key_Details.instance.iscoinupdate)
		{
			return;
		}
		this.coin = GameData.LoadCoin();
		if (this.coin >= this.powers[num].Price)
		{
			this.coin -= this.powers[num].Price;
			Coin_Key_Details.instance.CoinUpdate(this.coin);
			this.Total_5XMultiplier++;
			Achivements.instance.Mission_Spend_Coins += this.powers[num].Price;
			GameData.SaveMission_Spend_Coins(Achivements.instance.Mission_Spend_Coins);
			this.powers[num].Avialable_Power.GetComponent<Text>().text = string.Empty + this.Total_5XMultiplier;
			GameData.SaveCoin(this.coin);
			GameData.Save5XMultiplier(this.Total_5XMultiplier);
		}
		else
		{
			GUIManager.Coin_Purchase_Prompt = "PowerupsHandler";
			base.gameObject.SetActive(false);
			this.guimanager.Coin_Purchase_Prompt1.SetActive(true);
		}
		SoundManager.instance.PlayingSound("Button");
	}

	/// <summary>
	/// Heart counts are saved with SaveKey and read back with LoadKey in Start. KeyUpdate is called
	/// only after that save.
	/// </summary>
	public void Heartpurchase_Buy_Btn()
	{
		if (Coin_Key_Details.instance.iscoinupdate)
		{
			return;
		}
		this.coin = GameData.LoadCoin();
		if (this.coin >= this.heart_purchase.Price)
		{
			this.coin -= this.heart_purchase.Price;
			Coin_Key_Details.instance.CoinUpdate(this.coin);
			this.Total_Heart++;
			Achivements.instance.Mission_Spend_Coins += this.heart_purchase.Price;
			GameData.SaveMission_Spend_Coins(Achivements.instance.Mission_Spend_Coins);
			this.heart_purchase.Avialable_Power.GetComponent<Text>().text = string.Empty + this.Total_Heart;
			GameData.SaveCoin(this.coin);
			GameData.SaveKey(this.Total_Heart);
			Coin_Key_Details.instance.KeyUpdate();
		}
		else
		{
			GUIManager.Coin_Purchase_Prompt = "PowerupsHandler";
			base.gameObject.SetActive(false);
			this.guimanager.Coin_Purchase_Prompt1.SetActive(true);
		}
		SoundManager.instance.PlayingSound("Button");
	}

	/// <summary>
	/// Sprite placed on filled Boost slots. Empty slots get a null sprite and zero alpha.
	/// </summary>
	public Sprite fill;

	/// <summary>
	/// SetUpgradePrice and the click handlers use index 0 for head start and index 1 for the
	/// multiplier, so at least two entries are required.
	/// </summary>
	public PowerupsHandler.Powers[] powers;

	public PowerupsHandler.HeartPurchase heart_purchase;

	/// <summary>
	/// Working balance. The buy buttons and UpgradePower reload it from GameData before charging,
	/// and the result is written back with SaveCoin.
	/// </summary>
	private int coin;

	/// <summary>
	/// Owned counts, loaded in Start and incremented by the buy buttons before being saved.
	/// </summary>
	private int Total_Headstart;

	private int Total_5XMultiplier;

	private int Total_Heart;

	/// <summary>
	/// Set in Start and used only to open Coin_Purchase_Prompt1 when coins run short.
	/// </summary>
	private GUIManager guimanager;

	[Serializable]
	public class Powers
	{
		public string PowerName;

		public GameObject Price_Text;

		public GameObject Upgrade_Price_Text;

		public int Price;

		/// <summary>
		/// Overwritten every frame by SetUpgradePrice from the duration tier, so an inspector value
		/// lasts only until the first Update.
		/// </summary>
		public int Upgrade_Price;

		public GameObject Upgrade_Btn;

		public GameObject Avialable_Power;

		/// <summary>
		/// Level slots. SetUpgradePrice indexes 0 through 4, so fewer than five images throws.
		/// </summary>
		public Image[] Boost;

		public GameObject FullUpgrade_Text;

		/// <summary>
		/// Seconds persisted in PlayerPrefs under PowerName, moving in steps of 3 from 3 up to 18.
		/// </summary>
		public float duration;

		public bool isfullupgrade;

		/// <summary>
		/// Set by the upgrade click handlers, then cleared and acted on by SetUpgradePrice.
		/// </summary>
		public bool isupgradebtn;
	}

	/// <summary>
	/// Hearts have only a price and an owned count, with no upgrade tiers.
	/// </summary>
	[Serializable]
	public class HeartPurchase
	{
		public GameObject Price_Text;

		public int Price;

		public GameObject Avialable_Power;
	}
}

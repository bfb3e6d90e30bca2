/*
 * Drives the shop screen's visibility. Start hides everything, the button handlers swap between
 * the two panels and show the matching switch button, and a static flag polled in Update opens the
 * coin purchase prompt. Back_Btn reuses Start to reset the screen before returning to the home
 * page.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Switches between the boost and store panels. lastPanel records which one ShowLastPanel reopens: 0
/// for boost, 1 for store.
/// </summary>
public class Shop1 : MonoBehaviour
{
	public GameObject BoostPanel;
	public GameObject StorePanel;

	public GameObject Back_btn;
	public GameObject Boost_btn;
	public GameObject Store_btn;
	public GameObject Coin_Purchase_Prompt;

	GUIManager guimanager;	


	int lastPanel = 0;
	public static bool iscoinpurchase=false;
	int coin;
	
	/// <summary>
	/// Back_Btn runs this again, so it is also the reset path; it looks up GUI_Player each time it
	/// runs.
	/// </summary>
	void Start()
	{
		guimanager=GameObject.Find("GUI_Player").GetComponent<GUIManager>();
		BoostPanel.SetActive(false);
		StorePanel.SetActive(false);
		Coin_Purchase_Prompt.SetActive(false);
		Back_btn.SetActive(false);
		Store_btn.SetActive(false);
		Boost_btn.SetActive(false);
	}
	public void ShowLastPanel()
	{
		if(lastPanel==0)
		{
			BoostPanel.SetActive(true);
			StorePanel.SetActive(false);
			Boost_btn.SetActive(false);
			Store_btn.SetActive(true);
			
		}
		
		else
		{
			BoostPanel.SetActive(false);
			StorePanel.SetActive(true);
			Boost_btn.SetActive(true);
			Store_btn.SetActive(false);
			
		}
		
		Back_btn.SetActive(true);
		
		Coin_Purchase_Prompt.SetActive(false);
	}

	void Update()
	{
		// Any code can set the static flag. Clearing it before opening the prompt makes each set
		// show the prompt once.
		if(iscoinpurchase==true)
		{
			iscoinpurchase=false;
			Coins_Purchase_Prompt();
		}
	}

	void Store_Panel_Btn()
	{
		BoostPanel.SetActive(false);
		StorePanel.SetActive(true);
		Store_btn.SetActive(false);
		Boost_btn.SetActive(true);
		lastPanel=1;
		SoundManager.instance.PlayingSound("Button");
	}
	
	void Boost_Panel_Btn()
	{
		BoostPanel.SetActive(true);
		StorePanel.SetActive(false);
		Store_btn.SetActive(true);
		Boost_btn.SetActive(false);
		lastPanel=0;
		SoundManager.instance.PlayingSound("Button");
	}
	

	/// <summary>
	/// Has the same effect as Store_Panel_Btn.
	/// </summary>
	void Buy_Coin_Btn()
	{
		BoostPanel.SetActive(false);
		StorePanel.SetActive(true);
		Store_btn.SetActive(false);
		Boost_btn.SetActive(true);
		lastPanel=1;	
		SoundManager.instance.PlayingSound("Button");
	}


	public void Back_Btn()
	{
		Start();
		guimanager.HomePage_true();
		GameObject.Find("GameController").GetComponent<GameController>().isscenechange=true;
		SoundManager.instance.PlayingSound("Close_Button");
	}

	public void Coins_Purchase_Prompt()
	{
		// Records the prompt's origin in a static field on GUIManager. The boost panel is hidden
		// but lastPanel is kept, so ShowLastPanel can still reopen it.
		GUIManager.Coin_Purchase_Prompt="PowerBooster";
		Coin_Purchase_Prompt.SetActive(true);
		BoostPanel.SetActive(false);
	}
	
	/// <summary>
	/// Swaps the prompt for the store panel without changing lastPanel or the switch buttons.
	/// </summary>
	void BuyCoin_Btn()
	{
		Coin_Purchase_Prompt.SetActive(false);
		StorePanel.SetActive(true);
	}
	
	void Cancel_Btn()
	{
		guimanager.Coin_Purchase_Prompt_False();
	}
	
}

/*
 * Shows or hides the reward-video buttons from gamelogic_engine.is_reward_btn, once at start and
 * again on every engine onClicked event. A button handler asks the engine to play a rewarded ad.
 * When the engine raises ShowReward with is_RewardReceived set, the flag is cleared, the
 * congratulation prompt opens and 50 coins are held as pending. A claim handler then adds the
 * pending amount to the "Coin" PlayerPrefs value, zeroes it and closes the prompt. A separate
 * method fills the prompt's labels from the "language_select" preference.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


public class AdCoVideoAdCalling : MonoBehaviour {


	public GameObject AdCoButton;
	public GameObject AdCoButton_exit;
	public static bool  configure;
	private int amountForVideo;
	public GameObject VideoAddCongoPrompt;
	public GameObject homeCoinsLbl;

	static Dictionary<string,int> cs;







	/// <summary>
	/// Subscribes only while enabled so the buttons and the reward prompt follow engine events;
	/// OnDisable removes the same two handlers so a disabled object no longer reacts.
	/// </summary>
	void OnEnable()
	{
		gamelogic_engine.onClicked += updateRewardButton;
		gamelogic_engine.ShowReward += RewardReceived;
		
	}
	void OnDisable()
	{
		gamelogic_engine.onClicked -= updateRewardButton;
		gamelogic_engine.ShowReward -= RewardReceived;
	}

	void Start () {
		// The prompt starts hidden and is opened only by RewardReceived.
		VideoAddCongoPrompt.SetActive (false);
	
		if(gamelogic_engine.is_reward_btn)
		{
			ShowButton();
		}
		else
		{
			HideButton();
		
		}
	
	}


	/// <summary>
	/// Handler for gamelogic_engine.onClicked; it re-reads is_reward_btn so the buttons match the
	/// engine state after each event.
	/// </summary>
	private void updateRewardButton()
	{
		if(gamelogic_engine.is_reward_btn)
		{
			ShowButton();
		}
		else
		{
			HideButton();
			
		}
	}


	
	public void RewardReceived()
	{

		
		// Clearing the flag before opening the prompt means a repeated ShowReward event without a
		// new reward leaves the prompt and the pending amount untouched.
		if(gamelogic_engine.is_RewardReceived)
		{
			gamelogic_engine.is_RewardReceived=false;
			VideoAddCongoPrompt.SetActive (true);

			// The amount is held, not paid, until a claim handler runs; it is assigned rather than
			// added, so two rewards before one claim still pay 50.
			amountForVideo=50;
			
		}
	}




	public void onVideoAddCalling()
	{

		gamelogic_engine.showRewardAd ();
	}


	void ShowButton()
	{
		NGUITools.SetActive (AdCoButton, true);
		// AdCoButton_exit may be left unassigned, so it is the only button checked for null.
		if(AdCoButton_exit!=null)
		{
			NGUITools.SetActive (AdCoButton_exit, true);
		}

	}

	void HideButton()
	{
		NGUITools.SetActive (AdCoButton, false);
		if(AdCoButton_exit!=null)
		{
			NGUITools.SetActive (AdCoButton_exit, false);
		}
		
	}



	/// <summary>
	/// Claim handler, e.g. a stored Coin of 120 with 50 pending saves 170 and the label shows
	/// "170"; zeroing the amount makes a second press add nothing. homeCoinsLbl needs a
	/// UnityEngine.UI Text component.
	/// </summary>
	public void videoOkyBtn()
	{
		PlayerPrefs.SetInt("Coin",PlayerPrefs.GetInt("Coin")+amountForVideo);
		homeCoinsLbl.GetComponent<Text>().text=PlayerPrefs.GetInt("Coin").ToString();
		amountForVideo=0;
		
		VideoAddCongoPrompt.SetActive (false);
	}





	/// <summary>
	/// Same claim as videoOkyBtn but leaves homeCoinsLbl untouched, for screens that have no coin
	/// label.
	/// </summary>
	public void videoOkyBtn1()
	{
		PlayerPrefs.SetInt("Coin",PlayerPrefs.GetInt("Coin")+amountForVideo);
		amountForVideo=0;
		
		VideoAddCongoPrompt.SetActive (false);
	}














	/// <summary>
	/// Sets the prompt's three labels through child paths under "videoBg"; each path must exist
	/// with an NGUI UILabel on it.
	/// </summary>
	void VideoAddCongoPrompt_Language()
	{
		
		// There is no default case, so a language value not listed here leaves the labels as they
		// are.
		switch (PlayerPrefs.GetString("language_select")) 
			{
			case "english":
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl_2").gameObject.GetComponent<UILabel>().text="You have received";
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl").gameObject.GetComponent<UILabel>().text="Rewards!";
			VideoAddCongoPrompt.transform.FindChild("videoBg/okBtn/Label").gameObject.GetComponent<UILabel>().text="Claim";
			break;
			
			case "spanish":
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl_2").gameObject.GetComponent<UILabel>().text="Has recibido";
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl").gameObject.GetComponent<UILabel>().text="recompensas!";
			VideoAddCongoPrompt.transform.FindChild("videoBg/okBtn/Label").gameObject.GetComponent<UILabel>().text="Reclamación";
			break;
			
			case "france":
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl_2").gameObject.GetComponent<UILabel>().text="Vous avez reçu";
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl").gameObject.GetComponent<UILabel>().text="Récompenses!";
			VideoAddCongoPrompt.transform.FindChild("videoBg/okBtn/Label").gameObject.GetComponent<UILabel>().text="revendication";
			break;
			
			case "russian":
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl_2").gameObject.GetComponent<UILabel>().text="Вы получили";
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl").gameObject.GetComponent<UILabel>().text="Награды!";
			VideoAddCongoPrompt.transform.FindChild("videoBg/okBtn/Label").gameObject.GetComponent<UILabel>().text="Запрос";
			break;
			
			case "korean":
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl_2").gameObject.GetComponent<UILabel>().text="당신은 받았습니다";
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl").gameObject.GetComponent<UILabel>().text="보상!";
			VideoAddCongoPrompt.transform.FindChild("videoBg/okBtn/Label").gameObject.GetComponent<UILabel>().text="청구";
			break;
			
			case "portuguese":
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl_2").gameObject.GetComponent<UILabel>().text="Você recebeu";
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl").gameObject.GetComponent<UILabel>().text="Recompensas!";
			VideoAddCongoPrompt.transform.FindChild("videoBg/okBtn/Label").gameObject.GetComponent<UILabel>().text="reivindicação";
			break;
			
			case "japenese":
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl_2").gameObject.GetComponent<UILabel>().text="あなたは受け取った";
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl").gameObject.GetComponent<UILabel>().text="報酬！";
			VideoAddCongoPrompt.transform.FindChild("videoBg/okBtn/Label").gameObject.GetComponent<UILabel>().text="請求";
			break;
			
			case "german":
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl_2").gameObject.GetComponent<UILabel>().text="Du hast erhalten";
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl").gameObject.GetComponent<UILabel>().text="Belohnt!";
			VideoAddCongoPrompt.transform.FindChild("videoBg/okBtn/Label").gameObject.GetComponent<UILabel>().text="Anspruch";
			break;
			
			
			
			case "italian":
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl_2").gameObject.GetComponent<UILabel>().text="Hai ricevuto";
			VideoAddCongoPrompt.transform.FindChild("videoBg/lbl").gameObject.GetComponent<UILabel>().text="Premi!";
			VideoAddCongoPrompt.transform.FindChild("videoBg/okBtn/Label").gameObject.GetComponent<UILabel>().text="Richiesta";
			break;	
			}
	

	}


}

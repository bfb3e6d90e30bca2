/*
 * Shows the coin packs. Enabling greys out the buy button of any pack whose PlayerPrefs key exists
 * and fills in prices from StoreManagerScript. Each Pack_ handler starts a Prime31 GoogleIAB
 * purchase unless its key exists. Update polls a static flag on StoreManagerScript to refresh coin
 * totals, and Back_Btn hides the object so the next enable redraws everything.
 */
using UnityEngine;
using UnityEngine.UI;


public class StoreInApp : MonoBehaviour 
{

	public AudioClip sfxButton;
	public GameObject Coin_Text,Key_Text;
	/// <summary>
	/// Reassigned in OnEnable. Entry i is the PlayerPrefs key for both pack i+1 and btn_g[i], so
	/// btn_g needs at least six entries.
	/// </summary>
	public string[] IDArray;	
	public Sprite BuyBtnDisable,BuyBtnEnablePressed,BuyBtnEnable;
	
	public GameObject[] btn_g;
	public Text[] Price_Text;
	/// <summary>
	/// One struct is reused for every button. Because SpriteState is a value type, each Button
	/// keeps a copy made at assignment.
	/// </summary>
	SpriteState sp_state;

	void Start()
	{
		

		Coin_Text.GetComponent<Text>().text=string.Empty+GameData.LoadCoin();
		Key_Text.GetComponent<Text>().text=string.Empty+GameData.LoadKey();
	}

	void OnEnable () 
	{
		IDArray = new string[6]{"1K","2K","5K","10K","20K","50K"};
		Purchased_State_Buy_Btn_Sprite(-1);
		BuyBtnEnablePressed=Resources.Load<Sprite>("BuyBtnEnablePressed");
		BuyBtnDisable=Resources.Load<Sprite>("BuyBtnDisable");
		sp_state.pressedSprite=BuyBtnEnablePressed;

		// Price_Text[i] takes GooglePrice[i], so GooglePrice must be at least as long as
		// Price_Text.
		for(int i=0;i<Price_Text.Length;i++)
		{


				Price_Text[i].text=StoreManagerScript.GooglePrice[i];

				
				
				
			}
		
	}

	void Update () 
	{


		
		if(StoreManagerScript.isOnceUpdateValue==true)
		{
			// Cleared first so the refresh runs once per flag set.
			StoreManagerScript.isOnceUpdateValue=false;
			
			Coin_Text.GetComponent<Text>().text=string.Empty+GameData.LoadCoin();

			// Only the Shop scene has the two prompts and the Camera/Shop ShopCharacter that also
			// receive the new total.
			if(Application.loadedLevelName=="Shop")
			{
				GameObject.Find("Canvas").transform.FindChild("CharacterSelection_Prompt").GetComponent<Coin_Key_Details>().Coin_Text.GetComponent<Text>().text=string.Empty+GameData.LoadCoin();
				GameObject.Find("Canvas").transform.FindChild("Char_1_OutfitSelection_Prompt").GetComponent<Coin_Key_Details>().Coin_Text.GetComponent<Text>().text=string.Empty+GameData.LoadCoin();
				GameObject.Find("Camera/Shop").GetComponent<ShopCharacter>().coin=GameData.LoadCoin();
			}

		}

	
	}

	public void Purchased_State_Buy_Btn_Sprite(int index)
	{
		// -1 redraws every button from saved keys. Any other index marks just that button as
		// bought, without checking PlayerPrefs.
		if(index==-1)	
		{
			for(int i=0;i<IDArray.Length;i++)
			{
				if(PlayerPrefs.HasKey(IDArray[i]))
				{
					btn_g[i].GetComponent<Image>().sprite=BuyBtnDisable;
					sp_state.pressedSprite=BuyBtnDisable;
					btn_g[i].GetComponent<Button>().spriteState= sp_state;
				}
				else
				{
					btn_g[i].GetComponent<Image>().sprite=BuyBtnEnable;
					sp_state.pressedSprite=BuyBtnEnablePressed;
					btn_g[i].GetComponent<Button>().spriteState= sp_state;
				}
			}
		}
		else if(index!=-1)
		{
			btn_g[index].GetComponent<Image>().sprite=BuyBtnDisable;
			sp_state.pressedSprite=BuyBtnDisable;
			btn_g[index].GetComponent<Button>().spriteState= sp_state;
			
		}
			
		

		
	}
	
	
	void Pack_1()
	{
		// Pack_2 to Pack_6 repeat this with keys 2K to 50K. The request is skipped once the key
		// exists, and the sound plays only if sfxButton is set.
		if(!PlayerPrefs.HasKey("1K"))
		{
			ConsumeMultipleProducts();
			Prime31.GoogleIAB.purchaseProduct("com.subwaysurf.removeads","payload that gets stored and returned");
			if(sfxButton!=null)
			{
				AudioSource.PlayClipAtPoint(sfxButton,transform.position);
			}
		}
	}
	
	void Pack_2()
	{
		if(!PlayerPrefs.HasKey("2K"))
		{
			ConsumeMultipleProducts();
			Prime31.GoogleIAB.purchaseProduct("com.subwaysurf.pack_1","payload that gets stored and returned");
			if(sfxButton!=null)
			{
				AudioSource.PlayClipAtPoint(sfxButton,transform.position);
			}
		}
	}
	
	void Pack_3()
	{
		if(!PlayerPrefs.HasKey("5K"))
		{
			ConsumeMultipleProducts();
			Prime31.GoogleIAB.purchaseProduct("com.subwaysurf.pack_2","payload that gets stored and returned");
			if(sfxButton!=null)
			{
				AudioSource.PlayClipAtPoint(sfxButton,transform.position);
			}
		}
	}
	
	void Pack_4()
	{
		if(!PlayerPrefs.HasKey("10K"))
		{
			ConsumeMultipleProducts();
			Prime31.GoogleIAB.purchaseProduct("com.subwaysurf.pack_3","payload that gets stored and returned");
			if(sfxButton!=null)
			{
				AudioSource.PlayClipAtPoint(sfxButton,transform.position);
			}
		}
	}
	
	void Pack_5()
	{
		if(!PlayerPrefs.HasKey("20K"))
		{
			ConsumeMultipleProducts();
			Prime31.GoogleIAB.purchaseProduct("com.subwaysurf.pack_4","payload that gets stored and returned");
			if(sfxButton!=null)
			{
				AudioSource.PlayClipAtPoint(sfxButton,transform.position);
			}
		}
	}
	
	void Pack_6()
	{
		if(!PlayerPrefs.HasKey("50K"))
		{
			ConsumeMultipleProducts();
			Prime31.GoogleIAB.purchaseProduct("com.subwaysurf.pack_5","payload that gets stored and returned");
			if(sfxButton!=null)
			{
				AudioSource.PlayClipAtPoint(sfxButton,transform.position);
			}
		}
	}

	void ConsumeMultipleProducts()
	{

	}
	
	public void Back_Btn()
	{
		// On the next activation Unity calls OnEnable again, which reloads IDArray, sprites and
		// prices.
		this.gameObject.SetActive(false);
	}
}

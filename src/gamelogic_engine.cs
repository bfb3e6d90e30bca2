/*
 * Keeps one persistent object that bridges Unity to a native Android activity: each call opens the
 * activity class, fetches its static ctx object and invokes one method by name. On startup it
 * configures ads and a recommend button, gates play behind a stored privacy-policy flag, and
 * starts sign-in when the native side reports no login. Each frame it compares a shared static
 * counter with the ad interval fetched from the native side and, on a match, shows an
 * interstitial; while is_show_prompt is set it draws a scaled exit prompt. String-taking handlers
 * fill friend, score and request data from "##"-delimited records, persist handled ids, and raise
 * static events when reward-ad availability or a reward result changes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class gamelogic_engine : MonoBehaviour {
	
	/// <summary>
	/// Compared with full_ads_counter in Update; when the two are equal and the interval is
	/// non-zero, Update resets this to 0 and shows an interstitial.
	/// </summary>
	public static int show_fulladscounter;                     // used for showing full_ads
	/// <summary>
	/// Interval read from the native getInterval call; it stays 0 until wait_ads_counter gets a
	/// non-zero value, and 0 turns off the interstitial check in Update.
	/// </summary>
	public static int full_ads_counter;
    public static GUISkin ads_skin;
    public static string AppID;
	public static bool isShare;
    public static bool is_menu;
	public static bool is_menu_close;
	public static int _CkechSound;
	public static int _checkbtnsound;

    private AudioClip bg_sound;														// used for btn sounds
    public static bool btn_soundon;
    public static bool btn_sound_on = true;
    public static bool btn_sound_off;
    public static bool game_sound_on;
    public static bool game_sound_off;
	
	private bool is_login;
	public static bool al_login;
	
	public delegate void clickEvent ();											
	/// <summary>
	/// Raised with no arguments whenever reward-ad availability changes, after is_reward_btn has
	/// been updated, so subscribers read the new value.
	/// </summary>
	public static event clickEvent onClicked;
	
	public static bool isFirst_Time_Loading;
	public static bool isGame_Restart;
	public static bool isTemp_Tutorial;
	
	public GameObject PrivacyPolicy_Prompt;
	
	public static int fullAds_counter;
	/// <summary>
	/// Frame counter for SwipeTexture; it advances only while is_show_prompt is set.
	/// </summary>
	private int swipe_frame;
	
	public static bool is_active_menu;  							//menu
    /// <summary>
    /// Shared flag that turns on both the exit prompt in OnGUI and the texture cycling in
    /// SwipeTexture; every prompt button that acts clears it.
    /// </summary>
    public static bool is_show_prompt;
    public Texture txt_bg;
    public Texture txt_back;
    public Texture txt_exit;
	public Texture _txt_rateus;
	public Texture txt_exit_text;
	public Texture more_games;
	public Texture download_games;
	public Texture games;
	public Texture game_bg;
	public Texture watch_video_btn;
	
	public static int is_show_sticky;		
    /// <summary>
    /// Passed to loadInterstital and flipped after each call, so successive interstitials alternate
    /// false, true, false, starting with false.
    /// </summary>
    private bool is_alternate_ads;

	public Texture2D[] FriendsProfilePicArray;
	public string[] FriendsScoreArray;
	public string[] FriendsAppIDArray;
	public string[] FriendsNameArray;
	public int get_length;
	/// <summary>
	/// Raw score records from getScoreArray, kept so that FetchFacebookHighScoreData can parse
	/// entry i after ScoreDetails has returned.
	/// </summary>
	private string[] scoreArray;
	//// message handler ///// 
	public List<string> mail_receive_AppIDArray;
	public List<string> mail_recieve_FriendsNameArray;
	public List<string> mail_receive_unique_id;
	public List<string> mail_receive_type;
	public List<string> mail_request_AppIDArray;
	public List<string> mail_request_FriendsNameArray;
	public List<string> mail_request_unique_id;
	public List<string> mail_request_type;

	
	
	public string[] req_str;
	public int fb_mail_req_length;
	public int fb_mail_receive_length;
	private int req_count;
	private int rec_count;
	
		////////
		string[] req_string_arr;
		string[] rec_string_arr;
		public string unique_id= string.Empty;
		/// <summary>
		/// Unique ids already handled by gameRequest; saved under delete_fb_entry and checked so
		/// that the same id is neither deleted nor counted twice.
		/// </summary>
		public List<string> mail_rec_delete_arr = new List<string>();
		/// <summary>
		/// Ids reported by requestDeleted; the whole list is saved under add_deleted_mail_entry
		/// after each addition.
		/// </summary>
		public List<string> mail_delete_list = new List<string>();

	/// <summary>
	/// Percentage by which every prompt button is enlarged: 15 turns a 100-pixel texture into 115
	/// reference pixels.
	/// </summary>
	private float _size = 15f;
	
	/////// Rewarded ads/////////
	public static bool is_reward_btn = false;
	/// <summary>
	/// Set by onRewardRecieved just before ShowReward fires; true only when the reward message is
	/// exactly "1".
	/// </summary>
	public static bool is_RewardReceived = false;
	public static event clickEvent ShowReward;
	
private void Awake() {
// Keeps this object, with its coroutines and handlers, alive across Application.LoadLevel, which
// Start may call in its first frame.
DontDestroyOnLoad(this);			//compulsary to add


    // Both the class and the ctx object are disposed by using, so every native call repeats the
    // lookup.
    using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))

    {
				using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
                {
					jobj_Activity.Call("hideAds",true);                //compulsary to add for initialize menu ads
				}
    }
    using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
    {
				using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
                {
					jobj_Activity.Call("IntializeIntertital");
				}
    }
    using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
    {
				using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
                {
					jobj_Activity.Call("setBuildForGplay", "1");
				}
    }
    using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
    {
				using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
                {
					jobj_Activity.Call("intailizeGPlusButton", 0, 10, 20);
				}
    }
    using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
    {
				using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
                {
					jobj_Activity.Call("intailizeGPlusText", "#FEFBF6", "Recommend us", 9);
				}
    }
    using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
    {
				using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
                {
					jobj_Activity.Call("hideplusOneButton", true);
				}
    }
    // Starts polling the native ad interval; see wait_ads_counter.
    StartCoroutine("wait_ads_counter");
    PrivacyPolicy_Prompt.SetActive(false);
    // Seeds the privacy flag as false on first run, so Start, which runs after Awake, reads a
    // defined value.
    if(!PlayerPrefs.HasKey("isPrivacyPolicy"))
    {
        PlayerPrefsX.SetBool("isPrivacyPolicy", false);
    }
}
void Start() {
    // With the policy accepted the game goes straight to GamePlay; otherwise the prompt stays up
    // until Privacy_Accept_Btn. The rest of Start runs in either case.
    if(PlayerPrefsX.GetBool("isPrivacyPolicy"))
    {
        Application.LoadLevel("GamePlay");
    }
    else
    {
        PrivacyPolicy_Prompt.SetActive(true);
    }
    // Hides the native splash 0.3 s later; the coroutine outlives the scene load because this
    // object is kept by DontDestroyOnLoad.
    StartCoroutine("Hide");	
    // draw_exit_prompt uses this skin; a missing or mistyped Resources asset leaves it null.
    ads_skin = Resources.Load("New GUISkin") as GUISkin;

    AppID = "YOUR_APP_ID";
    using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
	{using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
			{ jobj_Activity.Call("set_AppId", AppID);
		}
    }
		
//=============== add for facebook adding ================
	using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
    {
				using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
                {
					is_login=jobj_Activity.Call<bool>("isLogin");
				}
    }
	// Native sign-in is started only when isLogin returned false.
	if(!is_login)
	{
		using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
				using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
				{
					jobj_Activity.Call("onSignInButtonClicked");
				}
        }
	}
}

public void Privacy_Accept_Btn()
{
	// Persisting acceptance makes later launches skip the prompt in Start.
	PlayerPrefsX.SetBool("isPrivacyPolicy", true);
	Application.LoadLevel("GamePlay");
}


private IEnumerator Hide()
{
	yield return new WaitForSeconds(0.3f);
	using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
    {
				using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
				{
					jobj_Activity.Call("hideSplashView");
				}
    }
}

	/// <summary>
	/// Cycles the more-games texture while the prompt is open: one image for swipe_frame 30..51, the other
	/// for 0..29, wrapping every 52 frames.
	/// </summary>
	void SwipeTexture()
	{
            if (is_show_prompt)
            {
                if (swipe_frame >= 30)
                {
                    // Overwrites games, which draw_exit_prompt draws as the last link button.
                    games = more_games;
                }
                else if (swipe_frame < 30)
                {
                    games = download_games;
                }

                if(swipe_frame > 50)
                {
                    // After a reset the counter resumes at 1, so after the first pass each cycle
                    // shows download_games for frames 1 to 29 and more_games for 30 to 51, 51
                    // frames in all.
                    swipe_frame = 0;
                }
                swipe_frame++;
            }
	}

	// Update is called once per frame
	void Update () {
	
		SwipeTexture();
		// The full_ads_counter check stops a 0 interval from matching a 0 counter. Example: with
		// an interval of 5, the ad shows when the counter equals 5, and the counter goes back to
		// 0.
		if(show_fulladscounter == full_ads_counter && full_ads_counter != 0)
		{
			show_fulladscounter = 0;
			showfullAds();
		}
	}
	
	/// <summary>
	/// Static so that other scripts can hide or show native ads without a reference to this object;
	/// HideAds passes true and UnHideAds passes false.
	/// </summary>
	public static void HideAds()
	{
		using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
			{
				jobj_Activity.Call("hideAds",true);
			}
		}
	}
	public static void UnHideAds()
	{
		using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
			{
				jobj_Activity.Call("hideAds",false);
			}
		}
	}
	
	
	
	void OnGUI () {

        #region Exit_Prompt
        // OnGUI can run several times per frame, so the whole prompt, buttons included, is laid
        // out again on every call while the flag is set.
        if (is_show_prompt) {
			 draw_exit_prompt();
		}
		
		#endregion
	}
void draw_exit_prompt()
{
            // Positions assume a 480x800 reference screen: x scales by Screen.width/480 and y by
            // Screen.height/800, while button sizes scale by Screen.width/480 on both axes to keep
            // their aspect. Example: on a screen 960 wide, a 100x40 texture becomes 230x92.
            GUI.skin = ads_skin;
            GUI.skin = ads_skin;
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 50);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), game_bg);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), txt_bg);
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 255);

            GUI.DrawTexture(new Rect((Screen.width * 70f) / 480f, (Screen.height * 110f) / 800f, (Screen.width * txt_exit_text.width) / 480f, (Screen.height * txt_exit_text.height) / 800f), txt_exit_text);
            // Yes Button 
            GUI.DrawTexture(new Rect((Screen.width * 10f) / 480f, (Screen.height * 500f) / 800f, (Screen.width * (txt_exit.width + (_size * txt_exit.width) / 100)) / 480, (Screen.width * (txt_exit.height + (_size * txt_exit.height) / 100)) / 480), txt_exit);
            // Each button is an empty-labelled GUI.Button over the same rectangle as its texture,
            // so the texture is what the player sees and the button only catches the press.
            if (GUI.Button(new Rect((Screen.width * 10f) / 480f, (Screen.height * 500f) / 800f, (Screen.width * (txt_exit.width + (_size * txt_exit.width) / 100)) / 480, (Screen.width * (txt_exit.height + (_size * txt_exit.height) / 100)) / 480), ("")))
            {
				using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
						using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
						 {
								jobj_Activity.Call("exit_Activity");
						 }
				}
                is_show_prompt = false;
                is_active_menu = true;

            }
			
				// Rate us Button 
            GUI.DrawTexture(new Rect((Screen.width * 140f) / 480f, (Screen.height * 600f) / 800f, (Screen.width * (_txt_rateus.width + (_size * _txt_rateus.width) / 100)) / 480, (Screen.width * (_txt_rateus.height + (_size * _txt_rateus.height) / 100)) / 480), _txt_rateus);
            if (GUI.Button(new Rect((Screen.width * 140f) / 480f, (Screen.height * 600f) / 800f, (Screen.width * (_txt_rateus.width + (_size * _txt_rateus.width) / 100)) / 480, (Screen.width * (_txt_rateus.height + (_size * _txt_rateus.height) / 100)) / 480), ("")))
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
            }

            // Back Button 
            GUI.DrawTexture(new Rect((Screen.width * 320f) / 480f, (Screen.height * 500f) / 800f, (Screen.width * (txt_back.width + (_size * txt_back.width) / 100)) / 480, (Screen.width * (txt_back.height + (_size * txt_back.height) / 100)) / 480), txt_back);
            if (GUI.Button(new Rect((Screen.width * 320f) / 480f, (Screen.height * 500f) / 800f, (Screen.width * (txt_back.width + (_size * txt_back.width) / 100)) / 480, (Screen.width * (txt_back.height + (_size * txt_back.height) / 100)) / 480), ("")))
            {
                // Back only closes the prompt and reactivates the menu.
                is_show_prompt = false;
                is_active_menu = true;
            }
			
            GUI.DrawTexture(new Rect((Screen.width * 130f) / 480f, (Screen.height * 680f) / 800f, (Screen.width * (games.width + (_size * games.width) / 100)) / 480, (Screen.width * (games.height + (_size * games.height) / 100)) / 480), games);
            if (GUI.Button(new Rect((Screen.width * 130f) / 480f, (Screen.height * 680f) / 800f, (Screen.width * (games.width + (_size * games.width) / 100)) / 480, (Screen.width * (games.height + (_size * games.height) / 100)) / 480), ("")))
            {
                Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
                
            }
			
			// Watch video Button 
			if(is_reward_btn)
			{
				// Drawn only while is_reward_btn is true, which onAdcolonyAdFilled sets; the
				// reward result comes back later through onRewardRecieved.
				GUI.DrawTexture(new Rect((Screen.width * 360f) / 480f, (Screen.height * 20f) / 800f, (Screen.width * (watch_video_btn.width + (_size * watch_video_btn.width) / 100)) / 480, (Screen.width * (watch_video_btn.height + (_size * watch_video_btn.height) / 100)) / 480), watch_video_btn);
				if (GUI.Button(new Rect((Screen.width * 360f) / 480f, (Screen.height * 20f) / 800f, (Screen.width * (watch_video_btn.width + (_size * watch_video_btn.width) / 100)) / 480, (Screen.width * (watch_video_btn.height + (_size * watch_video_btn.height) / 100)) / 480), ("")))
				{
					showRewardAd();
					is_show_prompt = false;
					is_active_menu = true;
				}
			}			
			
                // Clearing the skin makes later IMGUI drawing use the default skin.
                GUI.skin = null;	
}		
	IEnumerator wait_ads_counter()
	{
		
		yield return new WaitForSeconds(1);
				using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
						using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
						{
								full_ads_counter = jobj_Activity.Call<int>("getInterval");
					
						}
				}
		// While the interval is 0 the coroutine restarts itself, so the native value is read again
		// after each further second until it is non-zero.
		if(full_ads_counter == 0)	{
			StopCoroutine("wait_ads_counter");
			StartCoroutine("wait_ads_counter");
		}
	}
	


	private void showfullAds()
    {
        using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
				using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
				{
						jobj_Activity.Call("loadInterstital",is_alternate_ads);
						is_alternate_ads = !is_alternate_ads;
				}
        }
    }
	



/// <summary>
/// msg is not read. The handler asks the native side for pending requests, the friend list and
/// scores, then sets al_login.
/// </summary>
private void loggedIn(string msg)
	{
			using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
					using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
					{
						jobj_Activity.Call("readAllRequest");  // for delivering mails//
					}
			}
			using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
					using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
					{
							jobj_Activity.Call("getFriendList");      // Getting friend list//
					}
			}
			
			using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
					using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
					{
							jobj_Activity.Call("readScoreFromFB","YOUR_FACEBOOK_APP_ID");	// for Reading score from server //
					}
			}
		
			al_login = true;
			
			// Requires an active GameObject named GUI_Player with a GUIManager in the current
			// scene; GameObject.Find returns null otherwise, and the call then throws.
			GameObject.Find("GUI_Player").GetComponent<GUIManager>().Facebook_Btn();	
	}
	
	private void setResult(string message)
    {
       // A message of "0" skips the friend lookup.
       if(!message.Equals("0")){
            using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
					using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
					{
							try
							{
                            string[] friends = jobj_Activity.Call<string[]>("getFriendsArray");
                                if (friends != null && friends.Length > 0)
								{
									PlayerPrefs.SetInt("MyFacebookFriendListCount", friends.Length);
									get_length = friends.Length;
									// Only friends[0] is used, stored as the player's own name;
									// the loop body runs once.
									for (int i = 0; i < 1; i++)
									{
								//////////////////// add the self name and score
										PlayerPrefs.SetString("MyFacebookName", friends[0]);
										// If scoreArray or FriendsNameArray is still null here,
										// this line throws and the empty catch swallows the
										// exception; the count and name were saved before it.
										Debug.Log("set name" + friends[0] + "Limit Length " + get_length + "Score Length " + scoreArray.Length + " a "+ friends.Length +"F L "+ FriendsNameArray.Length);
								////////////////////
									}
								}
							}
							catch(System.Exception)
							{
							}
					   
					}
            }
        }
	}
	
	
	// ..............................Fetch score,name and url //
    IEnumerator FetchFacebookHighScoreData(int i)
    {
        // Each record reads as app id, score, name and picture URL. Example: "a##120##Ann##u"
        // splits into a, 120, Ann and u. Commas already in a record also split it, and a record
        // with three or fewer fields leaves slot i null.
        string fbData = scoreArray[i].Replace("##", ",");
        string[] fields = fbData.Split(',');
        if (fields.Length > 3)
        {
                FriendsAppIDArray[i] = fields[0].ToString();
                FriendsScoreArray[i] = fields[1].ToString();
                FriendsNameArray[i] = fields[2].ToString();

                WWW url = new WWW(fields[3]);
				// The 128x128 texture only holds the result; LoadImageIntoTexture replaces its
				// contents with the downloaded image.
				Texture2D picture =new Texture2D(128, 128, TextureFormat.DXT1, false);
                // Waits for the download before filling the texture; the picture goes into the
                // array of this fetch, which ScoreDetails or ScorePosted may replace meanwhile.
                Texture2D[] pics = FriendsProfilePicArray;
                yield return url;
                url.LoadImageIntoTexture(picture);
                pics[i] = picture;
        }
    }

    private void ScoreDetails(string message)
    {
        // A "null" message leaves the existing arrays as they are.
        if (!message.Equals("null"))
        {

            using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {


                using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))

                {

                    scoreArray = jobj_Activity.Call<string[]>("getScoreArray");

					//           for score          //
					
                    if (scoreArray != null && scoreArray.Length > 0)
                    {
                        // All four arrays are reallocated to the record count before any fetch
                        // starts, so every index a coroutine writes exists.
                        FriendsProfilePicArray = new Texture2D[scoreArray.Length];
                        FriendsNameArray = new string[scoreArray.Length];
                        FriendsScoreArray = new string[scoreArray.Length];
                        FriendsAppIDArray = new string[scoreArray.Length];

                        for (int i = 0; i < scoreArray.Length; i++)
                        {
                            {
                                // Started by name with i as its argument, each coroutine fills its
                                // text fields at once, up to its first yield; the pictures arrive
                                // in whatever order the downloads finish.
                                StartCoroutine("FetchFacebookHighScoreData", i);
                            }
                        }
                    }
                }
            }
        }
    }

    private void ScorePosted(string message)
    {
        // Drops the previous results before asking for a fresh score read; code that reads these
        // arrays must handle null until they are reallocated.
        FriendsProfilePicArray = null;
        FriendsNameArray = null;
        FriendsScoreArray = null;
        FriendsAppIDArray = null;

        using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {

            using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
            {

                jobj_Activity.Call("readScoreFromFB","YOUR_FACEBOOK_APP_ID");

            }
        }
    }
	
	
	private void loggedOut(string msg)
	{
			// Clears al_login and notifies the GUI_Player GUIManager; this needs the same scene
			// object as loggedIn.
			al_login = false;
			GameObject.Find("GUI_Player").GetComponent<GUIManager>().Facebook_Close();
	}
	
	
	private void gameInvite(string message)
	    {
	        // Adds the count in message to the stored total, which is 0 when the key is missing.
	        // Example: a stored 3 and "2" give 5. Any text other than "null" that is not an
	        // integer makes int.Parse throw.
	        if(!message.Equals("null"))
	        {
	            int total_requests = PlayerPrefs.GetInt("total_friend_request");
	            total_requests+= int.Parse(message);
	            PlayerPrefs.SetInt("total_friend_request",total_requests);
	        }
	    }
	
	
	
	
	//// Message hadler////
		
	private void gameRequest(string message)
		{
			
			// message is not read. The id comes from unique_id, which must be set before this runs
			// and is cleared once it is handled.
			using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
					using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
					{
						// An empty id, or one already in mail_rec_delete_arr, does nothing, so
						// repeated messages neither delete nor count the same id twice.
						if((unique_id!=string.Empty)&&(!mail_rec_delete_arr.Contains(unique_id)))
						{
						mail_rec_delete_arr.Add(unique_id);
						PlayerPrefsX.SetStringArray("delete_fb_entry",mail_rec_delete_arr.ToArray());   // saving collected unique ids
						jobj_Activity.Call("deleteRequest",unique_id);     // for deleting 
					 	unique_id =string.Empty;
							
							// The counter is capped at 20: a stored 19 becomes 20, and 20 stays
							// 20.
							if(PlayerPrefs.GetInt("Achieve_send_life")<20)
							{
							int no_of_req = PlayerPrefs.GetInt("Achieve_send_life");
							no_of_req++;
							PlayerPrefs.SetInt("Achieve_send_life",no_of_req);
							}
						
						}
						
					}
			}
		}

    private void requestDetails(string message)
    {
        // A "null" message keeps the previous lists.
        if (!message.Equals("null"))
        {

            using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
					using(AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
					{
					       req_str = jobj_Activity.Call<string[]>("getRequestArray");
                            if (req_str != null && req_str.Length > 0)
							{
							 	// A first pass sorts records by their fourth field into two packed
							 	// arrays, then one loop per array splits each kept record into
							 	// four lists. Example: types requesting, accepting and other give
							 	// req_count 1 and rec_count 1, and the third record is dropped.
							 	req_count = 0;
								rec_count = 0;
								 
								req_string_arr = new string[req_str.Length];
								rec_string_arr = new string[req_str.Length];
								
								//// collect_different_string_to_array//// 
								
								for(int i=0; i<req_str.Length; i++)
								{
									string fbData = req_str[i].Replace("##", ",");
        							string[] fields = fbData.Split(',');
									
									// Only the two known type strings are kept; other entries are
									// dropped. Every entry must have at least four fields, or
									// indexing fields[3] throws.
									if(fields[3].ToString()=="requesting for life")
									{
										req_count++;
										// Pre-increment then index by count-1 packs matches at the
										// front, so only the first req_count slots are filled.
										req_string_arr[req_count-1]=req_str[i];
									}
									else if(fields[3].ToString()=="Accepting Life request")
									{
										rec_count++;
										rec_string_arr[rec_count-1]=req_str[i];
									}
								}
								
								///////////////////
								fb_mail_receive_length = rec_count;
								fb_mail_req_length = req_count;
								
								// The lists are rebuilt on every call, so earlier entries are
								// discarded; the counts only set the initial capacity.
								mail_request_AppIDArray= new List<string>(fb_mail_req_length);
								mail_request_FriendsNameArray= new List<string>(fb_mail_req_length);
								mail_request_unique_id= new List<string>(fb_mail_req_length);
								mail_request_type= new List<string>(fb_mail_req_length);
								
								mail_receive_AppIDArray= new List<string>(fb_mail_receive_length);
								mail_recieve_FriendsNameArray= new List<string>(fb_mail_receive_length);
								mail_receive_unique_id= new List<string>(fb_mail_receive_length);
								mail_receive_type= new List<string>(fb_mail_receive_length);


								////for rquest////
								for(int i=0; i<fb_mail_req_length; i++)		// for main request
								{
									// The fields are app id, friend name, unique id and type, in
									// that order; the receive loop reads them the same way.
									string fbData = req_string_arr[i].Replace("##", ",");
        							string[] fields = fbData.Split(',');
									
									mail_request_AppIDArray.Add(fields[0].ToString());
									mail_request_FriendsNameArray.Add(fields[1].ToString());
									mail_request_unique_id.Add(fields[2].ToString());
									mail_request_type.Add(fields[3].ToString());
								}
								
								///////// for receive ///////
								
								for(int i=0; i<fb_mail_receive_length; i++)		// for receive
								{
									string fbData = rec_string_arr[i].Replace("##", ",");
        							string[] fields = fbData.Split(',');
									
									mail_receive_AppIDArray.Add(fields[0].ToString());
									mail_recieve_FriendsNameArray.Add(fields[1].ToString());
									mail_receive_unique_id.Add(fields[2].ToString());
									mail_receive_type.Add(fields[3].ToString());
								}
							}						
					}
            }
        }
    } 
	
	private void requestDeleted(string id)
	{
		if(!id.Equals("null"))
		{
			// Ids are appended without a duplicate check, and the whole list is saved again after
			// each one.
			mail_delete_list.Add(id);
			PlayerPrefsX.SetStringArray("add_deleted_mail_entry",mail_delete_list.ToArray());
		}
	}


	private void onNotificationRecieved(string notificationid){
	}
	private void onNotificationResume(string notificationid){
	}

	
	
	private void temp_test()
	{
		// Fills the three text arrays with 50 entries each, Test_0 to Test_49, and leaves
		// FriendsProfilePicArray untouched.
		FriendsScoreArray = new string[50];
		FriendsAppIDArray = new string[50];
		FriendsNameArray = new string[50];
		for(int i=0; i<FriendsNameArray.Length; i++)
		{
			FriendsNameArray[i] = "Test_"+i.ToString();
			FriendsScoreArray[i] = "Test_"+i.ToString();
			FriendsAppIDArray[i] = "Test_"+i.ToString();
		}
	}

    /// <summary>
    /// Static so that the prompt and other scripts can request a rewarded ad; the outcome arrives
    /// through onRewardRecieved.
    /// </summary>
    public static void showRewardAd()
    {
        using(AndroidJavaClass plugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject jobj_Activity = plugin.GetStatic<AndroidJavaObject>("ctx"))
            {
                jobj_Activity.Call("showRewardAd");
            }
        }

    }
    //// Call from unity side//////
	
	// after recieve adcolony reward//
	private void onRewardRecieved(string str)
	{
		
		// Any string other than "1" counts as no reward. ShowReward is checked for null because an
		// event with no subscribers is null.
		if(str=="1")
		{
			is_RewardReceived=true;
		}	
		else{
			is_RewardReceived=false;
		}
		if (ShowReward != null) {										
			ShowReward();
		}
	}
	private void onAdcolonyAdFilled(string str)
	{
		// A filled ad makes the watch-video button available, while the not-filled and opened
		// handlers hide it; all three raise onClicked so listeners see the change.
		is_reward_btn=true;
		if (onClicked != null) {										
			onClicked();
		}
	}

	private void onAdcolonyAdNotFilled(string str)
	{
		is_reward_btn=false;
		if (onClicked != null) {										
			onClicked();
		}
	}
	
	private void onAdcolonyAdOpened(string str)
	{
		is_reward_btn=false;
		if (onClicked != null) {										
			onClicked();
		}
	}
}

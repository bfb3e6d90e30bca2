/*
 * Shows a friends score list when the player is logged in, and a not-connected panel otherwise,
 * each time the object starts or is enabled. The friends' scores, names and profile pictures are
 * parallel arrays on gamelogic_engine. They are sorted together here by score, highest first,
 * before DynamicScrollView is told how many entries to build.
 */
using UnityEngine;

public class TopRunner : MonoBehaviour {

	bool al_login;

	public GameObject FaceBook_Panel, Facebook_Not_Connected_Panel;

	gamelogic_engine engine;

	// Use this for initialization

	void Start () {


		// The engine is found again in OnEnable because OnEnable runs before Start on first
		// activation, and Facebook_Btn needs the engine at that point.
		engine = GameObject.Find ("Engine").GetComponent<gamelogic_engine> ();

		FaceBook_Panel.SetActive (false);
		Facebook_Not_Connected_Panel.SetActive (false);
		Facebook_Btn ();
	}

	void OnEnable()
	{
		engine = GameObject.Find ("Engine").GetComponent<gamelogic_engine> ();

		Facebook_Btn ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Facebook_Btn()
	{
		// Reads the static login flag on gamelogic_engine, not the local field.
		if (gamelogic_engine.al_login) {
			FaceBook_Panel.SetActive (true);
			Facebook_Not_Connected_Panel.SetActive (false);

			Facebook_ScoreList_Open ();
		} else if (!gamelogic_engine.al_login) {
			Facebook_Not_Connected_Panel.SetActive (true);
			FaceBook_Panel.SetActive (false);
		}

		// The sound plays on every call, including the automatic calls from Start and OnEnable.
		SoundManager.instance.PlayingSound ("Button");

	}

	void Facebook_ScoreList_Open()
	{
		int friendCount = 0;

		// A null ID array counts as zero friends, which leaves the panels as Facebook_Btn set
		// them.
		if (engine.FriendsAppIDArray != null) {
			friendCount = engine.FriendsAppIDArray.Length;
		}

		if (friendCount > 0) {
			FaceBook_Panel.SetActive (true);
			Sorting (friendCount);

		} else {

		}
	}


	void Sorting(int limit)
	{
		// Scores are stored as strings and are parsed once so that comparisons are numeric.
		// int.Parse throws on any entry that is not an integer.
		int[] scores = System.Array.ConvertAll(engine.FriendsScoreArray, int.Parse);
		string SwapValue=string.Empty;
		string SwapName=string.Empty;
		Texture2D SwapPic=null;


		// Bubble sort in descending order. For example, scores 10, 30, 20 become 30, 20, 10 during
		// the first pass.
		for(int i=0;i<engine.FriendsScoreArray.Length;i++)
		{

			for(int j=0;j<engine.FriendsScoreArray.Length-1;j++)
			{
				// Every swap moves the score string, the name and the picture at the same indices,
				// so the three arrays stay aligned.
				if(scores[j]<scores[j+1])
				{
					int SwapInt=scores[j+1];
					scores[j+1]=scores[j];
					scores[j]=SwapInt;

					SwapValue=engine.FriendsScoreArray[j+1];
					engine.FriendsScoreArray[j+1]=engine.FriendsScoreArray[j];
					engine.FriendsScoreArray[j]=SwapValue;

					SwapName=engine.FriendsNameArray[j+1];
					engine.FriendsNameArray[j+1]=engine.FriendsNameArray[j];
					engine.FriendsNameArray[j]=SwapName;

					SwapPic=engine.FriendsProfilePicArray[j+1];
					engine.FriendsProfilePicArray[j+1]=engine.FriendsProfilePicArray[j];
					engine.FriendsProfilePicArray[j]=SwapPic;
				}

			}
		}


		// The list size comes from the friend ID count passed in, not from the length of the score
		// array.
		FaceBook_Panel.GetComponent<DynamicScrollView>().InitializeList(limit);
	}
	
}

/*
 * Fills one score row's name and score Text components. At Start, when gamelogic_engine.al_login
 * is false, the row shows "Me" with the locally saved high score. Me_Score turns the row green and
 * never shows less than the saved high score. Friends_Score writes the given values as they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class FacebookScoreList : MonoBehaviour
{
	public GameObject icon;
	public GameObject Name;
	public GameObject Score;

	// Use this for initialization
	void Start ()
	{
		if(!gamelogic_engine.al_login)
		{
			Name.GetComponent<Text>().text = "Me";
			Score.GetComponent<Text>().text = GameData.LoadHighScore().ToString();
		}
	}

	// Update is called once per frame
	void Update ()
	{
	}

	public void Me_Score(string name, string score)
	{
		// Example: with a saved 500 and a score of "300", the row shows "500". A non-numeric score
		// makes int.Parse throw.
		if(GameData.LoadHighScore() > int.Parse(score))
		{
			score = GameData.LoadHighScore().ToString();
		}

		Name.GetComponent<Text>().color = Color.green;
		Score.GetComponent<Text>().color = Color.green;

		Name.GetComponent<Text>().text = name;
		Score.GetComponent<Text>().text = score;
	}

	public void Friends_Score(string name, string score)
	{
		Name.GetComponent<Text>().text = name;
		Score.GetComponent<Text>().text = score;
	}
}

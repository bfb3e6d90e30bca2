using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The leaderboard list on TopRunner's Facebook panel: one row per entry of gamelogic_engine's
/// sorted arrays, stacked down from the top.
/// </summary>
public class DynamicScrollView : MonoBehaviour
{
    // Copied for each row; it carries a FacebookScoreList.
    public GameObject Row;
    public float Row_Height = 100f;

    List<GameObject> rows = new List<GameObject>();

    public void InitializeList(int count)
    {
        gamelogic_engine engine = GameObject.Find("Engine").GetComponent<gamelogic_engine>();
        // The rows of the last opening are replaced.
        foreach (GameObject old in rows)
        {
            Destroy(old);
        }
        rows.Clear();
        for (int i = 0; i < count; i++)
        {
            GameObject row = Instantiate(Row, Vector3.zero, Quaternion.identity) as GameObject;
            row.transform.SetParent(transform);
            row.transform.localPosition = new Vector3(0, -i * Row_Height, 0);
            row.SetActive(true);
            rows.Add(row);
            // The signed-in player's own entry (setResult keeps its name) is the green Me row.
            if (engine.FriendsNameArray[i] == PlayerPrefs.GetString("MyFacebookName"))
            {
                row.GetComponent<FacebookScoreList>().Me_Score(engine.FriendsNameArray[i], engine.FriendsScoreArray[i]);
            }
            else
            {
                row.GetComponent<FacebookScoreList>().Friends_Score(engine.FriendsNameArray[i], engine.FriendsScoreArray[i]);
            }
        }
    }
}

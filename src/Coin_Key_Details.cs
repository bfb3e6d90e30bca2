using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Coin_Key_Details : MonoBehaviour
{
    public GameObject Coin_Text, Key_Text, Face_Text;
    /// <summary>
    /// Set in OnEnable, so it points to the most recently enabled counter.
    /// </summary>
    public static Coin_Key_Details instance;
    public bool iscoinupdate;
    public int TotalCoins;
    public int TotalFaces;
    public bool isfaceupdate;
    // Use this for initialization
    public void Start()
    {
        Coin_Text.GetComponent<UnityEngine.UI.Text>().text = "" + GameData.LoadCoin();
        Key_Text.GetComponent<UnityEngine.UI.Text>().text = "" + GameData.LoadKey();
        // Face_Text is optional; coins and keys are always shown.
        if (Face_Text != null)
        {
            Face_Text.GetComponent<UnityEngine.UI.Text>().text = "" + GameData.LoadFaces();
        }
    }

    void OnEnable()
    {
        instance = this;
        Coin_Text.GetComponent<UnityEngine.UI.Text>().text = "" + GameData.LoadCoin();
        Key_Text.GetComponent<UnityEngine.UI.Text>().text = "" + GameData.LoadKey();
        if (Face_Text != null)
        {
            Face_Text.GetComponent<UnityEngine.UI.Text>().text = "" + GameData.LoadFaces();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

   /// <summary>
   /// Only runs while the object is active, because a coroutine cannot start on an inactive one.
   /// </summary>
   public void CoinUpdate(int targetCoins)
    {
        if (this.gameObject.activeSelf)
        {
            TotalCoins = GameData.LoadCoin();
            StartCoroutine(Coin_Update(targetCoins));
            iscoinupdate = true;
        }
    }

    /// <summary>
    /// Counts the shown value from the saved total toward targetCoins, down or up, playing GetCoin each
    /// frame. Step is fixed at start, at least one: 200 saved, targetCoins 100, deltaTime 0.02 gives 2
    /// per frame, 50 frames.
    /// </summary>
    IEnumerator Coin_Update(int targetCoins)
    {
        float step = ((TotalCoins - targetCoins) * Time.deltaTime);
        while (TotalCoins != targetCoins)
        {
            TotalCoins = (int)Mathf.MoveTowards(TotalCoins, targetCoins, Mathf.Max(Mathf.Abs(step), 1f));
            Coin_Text.GetComponent<UnityEngine.UI.Text>().text = TotalCoins.ToString();
            SoundManager.instance.PlayingSound("GetCoin");
            yield return 0;
        }
        StopCoroutine(Coin_Update(targetCoins));
        // The saved total ends equal to targetCoins. If the object is deactivated mid-count, the
        // coroutine ends before this save.
        GameData.SaveCoin(TotalCoins);
        Coin_Text.GetComponent<UnityEngine.UI.Text>().text = TotalCoins.ToString();
        iscoinupdate = false;
    }

    public void KeyUpdate()
    {
        // Keys are not animated; the saved value is shown at once.
        Key_Text.GetComponent<UnityEngine.UI.Text>().text = "" + GameData.LoadKey();
    }

    public void FaceUpdate(int targetFaces)
    {
        TotalFaces = GameData.LoadFaces();
        StartCoroutine(Face_Update(targetFaces));
        isfaceupdate = true;
    }

    /// <summary>
    /// Counts the shown value up from the saved total to targetFaces, at least one a frame, then saves it.
    /// </summary>
    IEnumerator Face_Update(int targetFaces)
    {
        float step = ((targetFaces - TotalFaces) * Time.deltaTime);
        while (TotalFaces != targetFaces)
        {
            TotalFaces = (int)Mathf.MoveTowards(TotalFaces, targetFaces, Mathf.Max(step, 1f));
            Face_Text.GetComponent<UnityEngine.UI.Text>().text = TotalFaces.ToString();
            SoundManager.instance.PlayingSound("GetCoin");
            yield return 0;
        }
        StopCoroutine(Face_Update(targetFaces));
        GameData.SaveFaces(TotalFaces);
        Face_Text.GetComponent<UnityEngine.UI.Text>().text = TotalFaces.ToString();
        isfaceupdate = false;
    }

    public void OnDisable()
    {
        StopCoroutine(Face_Update(TotalFaces));
        StopCoroutine(Coin_Update(TotalCoins));
        // Flags are cleared so no count appears to be in progress after disable.
        iscoinupdate = false;
        isfaceupdate = false;
    }
}

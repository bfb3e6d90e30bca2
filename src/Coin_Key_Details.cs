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
   public void CoinUpdate(int oldcoin)
    {
        if (this.gameObject.activeSelf)
        {
            TotalCoins = GameData.LoadCoin();
            StartCoroutine(Coin_Update(oldcoin));
            iscoinupdate = true;
        }
    }

    /// <summary>
    /// Counts the shown value from the saved total toward oldcoin, down or up, playing GetCoin each
    /// frame. Step is fixed at start, at least one: 200 saved, oldcoin 100, deltaTime 0.02 gives 2
    /// per frame, 50 frames.
    /// </summary>
    IEnumerator Coin_Update(int oldcoin)
    {
        float t = ((TotalCoins - oldcoin) * Time.deltaTime);
        while (TotalCoins != oldcoin)
        {
            TotalCoins = (int)Mathf.MoveTowards(TotalCoins, oldcoin, Mathf.Max(Mathf.Abs(t), 1f));
            Coin_Text.GetComponent<UnityEngine.UI.Text>().text = TotalCoins.ToString();
            SoundManager.instance.PlayingSound("GetCoin");
            yield return 0;
        }
        StopCoroutine(Coin_Update(oldcoin));
        // The saved total ends equal to oldcoin. If the object is deactivated mid-count, the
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

    public void FaceUpdate(int oldface)
    {
        TotalFaces = GameData.LoadFaces();
        StartCoroutine(Face_Update(oldface));
        isfaceupdate = true;
    }

    /// <summary>
    /// Counts the shown value up from the saved total to oldface, at least one a frame, then saves it.
    /// </summary>
    IEnumerator Face_Update(int oldface)
    {
        float t = ((oldface - TotalFaces) * Time.deltaTime);
        while (TotalFaces != oldface)
        {
            TotalFaces = (int)Mathf.MoveTowards(TotalFaces, oldface, Mathf.Max(t, 1f));
            Face_Text.GetComponent<UnityEngine.UI.Text>().text = TotalFaces.ToString();
            SoundManager.instance.PlayingSound("GetCoin");
            yield return 0;
        }
        StopCoroutine(Face_Update(oldface));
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

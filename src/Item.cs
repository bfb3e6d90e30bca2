using UnityEngine;
using System.Collections;

/// <summary>
/// A pickup on the track (tag "Item", trigger collider). ItemGet gives what it holds when the
/// player touches it, raises the counters that name it, and hides it.
/// </summary>
public class Item : MonoBehaviour
{
    public enum TypeItem { Null, Coin, Magnet, JumpDouble, Rocket, Multiply, Sprint, Slow, Heart, Face }

    /// <summary>
    /// The last item woken; Controller starts the hover bike through it.
    /// </summary>
    public static Item instance;
    /// <summary>
    /// Pitch of the coin sound; Jetpack_Coin_Sound_Manager puts it back to 1 when a streak ends.
    /// </summary>
    public static float Coin_Pitch = 1f;

    public TypeItem typeItem;
    // Seconds a power lasts.
    public float duration = 10f;
    // Spawned where a coin is picked up (the coin that flies to the HUD).
    public GameObject effect;
    public ItemRotate itemRotate;
    [HideInInspector]
    public bool isMagnet, useAbsorb, isCollisionEnter;
    [HideInInspector]
    public Vector3 targetobj;

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        // A coin the magnet caught is pulled to where the player stood at the catch and picked up
        // there, unless the player touches it first.
        if (isMagnet)
        {
            useAbsorb = true;
            transform.position = Vector3.MoveTowards(transform.position, targetobj, 20f * Time.deltaTime);
            if (transform.position == targetobj)
            {
                ItemGet();
            }
        }
    }

    /// <summary>
    /// During a rocket flight each coin of a streak rings higher; a gap of 0.3 s ends the streak.
    /// </summary>
    public void CoinSoundEffects()
    {
        if (Controller.instance.isRocket)
        {
            Coin_Pitch += 0.05f;
            Jetpack_Coin_Sound_Manager.instance.TimerStart(true, 0.3f);
        }
        else
        {
            Coin_Pitch = 1f;
        }
        SoundManager.instance.PlayingSound("GetCoin", Coin_Pitch);
    }

    public void ItemGet()
    {
        Controller controller = Controller.instance;
        Achivements achievements = Achivements.instance;
        switch (typeItem)
        {
            case TypeItem.Coin:
                // A coin the magnet caught already rang when it was caught.
                if (!isMagnet) CoinSoundEffects();
                GameAttribute.gameAttribute.coin++;
                achievements.MissionCoin++;
                achievements.Onerun_Mission_Coin++;
                Objectives.OneRun_Coin++;
                if (controller.magnet.activeSelf) achievements.Mission_Coin_with_Magnet++;
                else achievements.Mission_Coin_without_Magnet++;
                Instantiate(effect, transform.position, Quaternion.identity);
                break;
            case TypeItem.Magnet:
                controller.Magnet(duration);
                achievements.Mission_Magnet++;
                achievements.Onerun_Mission_Magnet++;
                break;
            case TypeItem.JumpDouble:
                controller.JumpDouble(duration);
                if (controller.positionStand == Controller.Position.Middle) Objectives.OneRun_DoubleJump_MiddleLane++;
                break;
            case TypeItem.Rocket:
                controller.Rocket(GameAttribute.gameAttribute.speed, duration);
                achievements.Mission_JetPack++;
                achievements.Onerun_Mission_Jetpack++;
                break;
            case TypeItem.Multiply:
                // A 2X taken while one runs only restarts it, and it ends once: count it once.
                if (controller.isMultiply) GUIManager.PowerActive--;
                controller.Multiply(duration);
                break;
            case TypeItem.Sprint:
                controller.Sprint(GameAttribute.gameAttribute.speed * 1.5f, duration);
                achievements.MissionSprint++;
                achievements.Onerun_Mission_Sprint++;
                break;
            case TypeItem.Slow:
                // As with 2X: a Slow taken while one runs stops its countdown, so it ends once.
                if (controller.timeSlow > 0) GUIManager.PowerActive--;
                controller.Slow(GameAttribute.gameAttribute.speed, duration);
                break;
            case TypeItem.Heart:
                // A heart is one more key, the save-me currency.
                GameData.SaveKey(GameData.LoadKey() + 1);
                Coin_Key_Details.instance.KeyUpdate();
                achievements.Mission_Heart++;
                Objectives.OneRun_HeartPower++;
                break;
            case TypeItem.Face:
                // FaceUpdate counts up to the new total and saves it at the end of its count.
                Coin_Key_Details.instance.FaceUpdate(GameData.LoadFaces() + 1);
                break;
        }
        // The Controller's powers each lower PowerActive when they end.
        if (typeItem >= TypeItem.Magnet && typeItem <= TypeItem.Slow)
        {
            GUIManager.PowerActive++;
            achievements.MissionPowerups++;
        }
        isMagnet = useAbsorb = false;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Starts the hover bike for the duration the shop keeps under "ItemScooter" (15 s, its first
    /// tier, until the shop has seeded it), with its start effects on the player.
    /// </summary>
    public void ScooterPower(GameObject startParticle, GameObject startParticle1)
    {
        foreach (GameObject particle in new GameObject[] { startParticle, startParticle1 })
        {
            (Instantiate(particle, Controller.instance.transform.position, Quaternion.identity) as GameObject).transform.parent = Controller.instance.transform;
        }
        GUIManager.PowerActive++;
        Achivements.instance.Mission_Hoverbike_use++;
        Controller.instance.Scooter(PlayerPrefs.GetFloat("ItemScooter", 15f));
    }
}

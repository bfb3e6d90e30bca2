/*
 * Applies what the player touched, chosen by col_with, to achievement counters and camera tunnel
 * flags when PlayerHit runs with iscol set, and undoes the tunnel state on PlayerHitExit. Tunnel
 * and stone overlaps are counted in static fields shared by all instances, so a camera flag clears
 * only 0.2 seconds after the last overlapping piece is left. The static istraintouch blocks the
 * train-jump count while a train roof touch is recorded.
 */
using UnityEngine;
public class Collision_Test : MonoBehaviour
{
    public bool iscol;

    public CollideWith col_with;

    private static bool istraintouch;
    private GameObject Prev;
    private static int tunnelStoneOverlaps;
    private static int tunnelOverlaps;

    public enum CollideWith
    {
        Null,
        Barrier,
        TaTa_407,
        Train_Roof,
        Road,
        Box,
        Tata_407_Jump,
        Car_Roof,
        Car,
        Container_Roof,
        Container,
        Tunne_Stone,
        Tunnel
    }

    /// <summary>
    /// Holds the instance that started most recently.
    /// </summary>
    public static Collision_Test instance = null;

    private void Start()
    {
        instance = this;
    }

    void Update()
    {

    }
    public void PlayerHit()
    {
        // Callers must set iscol first; otherwise nothing is recorded.
        if (!iscol)
        {
            return;
        }


        // A Bumped object marks its parent's Item as hit, so the parent needs an Item component.
        if (this.gameObject.tag == "Bumped")
        {
            if (gameObject.transform.parent != null)
            {
                gameObject.transform.parent.GetComponent<Item>().isCollisionEnter = true;
            }
        }
        switch (col_with)
        {
            case CollideWith.Barrier:
                Achivements.instance.Mission_Dodge_Barrier++;
                Achivements.instance.Onerun_Mission_Dodge++;
                break;
            case CollideWith.TaTa_407:
                Achivements.instance.Onerun_Mission_BumpedTrain++;
                break;
            case CollideWith.Box:
                Achivements.instance.Mission_Bump_Boxes++;
                break;
            case CollideWith.Train_Roof:
                istraintouch = true;
                break;
            case CollideWith.Car_Roof:
                break;
            case CollideWith.Car:
                break;
            case CollideWith.Container_Roof:
                break;
            case CollideWith.Tunne_Stone:
                CameraFollow.instance.isTunnelStone = true;
                tunnelStoneOverlaps++;
                break;
            case CollideWith.Tunnel:
                CameraFollow.instance.isTunnel = true;
                tunnelOverlaps++;
                break;
            case CollideWith.Container:
                break;
            case CollideWith.Tata_407_Jump:
                // A train jump counts only if no roof touch is recorded. Train_Roof sets that
                // touch, and exiting a Tata_407_Jump piece clears it.
                if (!istraintouch)
                {
                    Achivements.instance.Mission_Jump_Train++;
                    Achivements.instance.Onerun_Mission_Jump_Trains++;
                }
                break;
            case CollideWith.Road:
                break;

            default:
                break;
        }
    }

    public void PlayerHitExit()
    {
        iscol = false;
        if (col_with == CollideWith.Tata_407_Jump)
        {
            istraintouch = false;
        }
        if (col_with == CollideWith.Tunne_Stone)
        {
            tunnelStoneOverlaps--;
            // Example: entering two stone pieces gives 2, exiting one leaves 1 and keeps the flag,
            // and exiting the second reaches 0. Clamping at 0 covers exits with no matching entry.
            if (tunnelStoneOverlaps <= 0)
            {
                tunnelStoneOverlaps = 0;
                Invoke("CameraRepos", 0.2f);
            }
        }
        if (col_with == CollideWith.Tunnel)
        {
            tunnelOverlaps--;
            if (tunnelOverlaps <= 0)
            {
                tunnelOverlaps = 0;
                Invoke("CameraRepos_Tunnel", 0.2f);
            }
        }
    }

    void CameraRepos()
    {
        CameraFollow.instance.isTunnelStone = false;
    }
    void CameraRepos_Tunnel()
    {
        CameraFollow.instance.isTunnel = false;
    }
    public void Reset()
    {
        // Both overlap counts are zeroed 0.2 seconds later.
        Invoke("Reset1", 0.2f);
    }
    void Reset1()
    {
        tunnelStoneOverlaps = 0;
        tunnelOverlaps = 0;
    }
}

/*
 * Sets isCollision once the player's z reaches headParent's z. It looks the player up by tag each
 * frame until found, and nothing here clears the flag.
 */
using UnityEngine;
public class ColliderSpawnCheck : MonoBehaviour
{
    public bool isCollision;
    public GameObject headParent;
    public string  nameColliderHit;
    public bool checkByName, checkByTag;
    public float nextPos;
    GameObject player;
    public void Update()
    {
        if (player == null)
        {

            player = GameObject.FindGameObjectWithTag("Player");
        }
        else
        {
            if (player.transform.position.z >= headParent.transform.position.z)
            {
                isCollision = true;
            }
        }
    }
}

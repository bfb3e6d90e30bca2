/*
 * Plays the coin animation on Item-tagged colliders that enter this trigger and carry an
 * itemRotate.
 */
using UnityEngine;

public class CoinRotation : MonoBehaviour
{

		void OnTriggerEnter (Collider col)
		{
				if (col.tag == "Item") {
						if (col.GetComponent<Item> ().itemRotate != null) {
								col.GetComponent<Item> ().itemRotate.PlayCoin ();
						}
				}
		}
}

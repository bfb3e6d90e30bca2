/*
 * Coin items entering the trigger get this object's position as their target, their magnet flag
 * set and their coin sound played.
 */
using UnityEngine;

public class Magnet : MonoBehaviour {

	void OnTriggerEnter(Collider col){
		if(col.tag == "Item" && col.GetComponent<Item>().typeItem == Item.TypeItem.Coin){
			col.GetComponent<Item>().CoinSoundEffects();
			col.GetComponent<Item>().targetobj = this.transform.position;
			col.GetComponent<Item>().isMagnet = true;
		}
	}
}

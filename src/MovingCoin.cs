/*
 * Moves this object toward the seventh score prompt of GUI_Player's GUIManager by a fixed step
 * each frame, destroying it on arrival.
 */
using UnityEngine;

public class MovingCoin : MonoBehaviour {
	private GUIManager guimanager;
	void Start () {
		guimanager = GameObject.Find("GUI_Player").GetComponent<GUIManager>();
	}

	void Update () {
		Vector3 target = guimanager.Score_Prompt[6].transform.position;
		transform.position = Vector3.MoveTowards(transform.position, target, GameAttribute.gameAttribute.speed);

		if(transform.position == target){
			Destroy(this.gameObject);
		}
	}
}

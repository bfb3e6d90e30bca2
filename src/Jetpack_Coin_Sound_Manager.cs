/*
 * Counts down a timer armed by TimerStart during rocket mode, then resets both coin pitch values
 * to 1.
 */
using UnityEngine;

public class Jetpack_Coin_Sound_Manager : MonoBehaviour {
	public static Jetpack_Coin_Sound_Manager instance;
	public bool isCoinCollect;
	public float Pitch;

	private float Timer;

	void Start () {
		instance = this;
	}

	void Update () {
		if(Controller.instance != null && Controller.instance.isRocket && isCoinCollect) {
			// Outside rocket mode the timer pauses rather than expiring.
			if(Timer >= 0.01f) {
				Timer -= 1.0f * Time.deltaTime;
			}
			else {
				Pitch = 1;
				Item.Coin_Pitch = 1;
				isCoinCollect = false;
			}
		}
	}

	public void TimerStart(bool iscollect, float timer) {
		isCoinCollect = iscollect;
		Timer = timer;
	}
}

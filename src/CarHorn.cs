/*
 * Picks a horn clip from the car's lane x at start and, once HornStart is called, sounds it twice
 * per repeating cycle while effects are on, the game is unpaused and life remains.
 */
using UnityEngine;
using System.Collections;

public class CarHorn : MonoBehaviour
{
		public AudioClip[] HornSound;

		void Start ()
		{
		// Train-tagged objects keep their clip, and x values other than -2, 0 or 2 leave it
		// unchanged.
		if (gameObject.tag != "Train") {
						if (transform.position.x == -2.0f) {
								GetComponent<AudioSource> ().audio.clip = HornSound [0];
						} else if (transform.position.x == 0.0f) {
								GetComponent<AudioSource> ().audio.clip = HornSound [1];
						} else if (transform.position.x == 2.0f) {
								GetComponent<AudioSource> ().audio.clip = HornSound [2];
						}
				}
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		public void HornStart ()
		{
				StartCoroutine ("CarHornStart");
		}

		IEnumerator CarHornStart ()
		{
				yield return new WaitForSeconds (0.5f);
		if (SoundManager.sfx==1) {
						if (GameAttribute.gameAttribute.pause == false && GameAttribute.gameAttribute.life > 0f) {
								audio.Play ();
						}
				}
				yield return new WaitForSeconds (2f);
		if (SoundManager.sfx==1) {
						if (GameAttribute.gameAttribute.pause == false && GameAttribute.gameAttribute.life > 0f) {
								audio.Play ();
						}
				}
				yield return new WaitForSeconds (1.5f);
				// Restarting itself makes a 0.5 + 2 + 1.5 = 4 second cycle.
				StartCoroutine ("CarHornStart");
		}

}

/*
 * Follows the main camera and fades two legacy ParticleEmitter children: child 0 is snow and child
 * 1 is rain, each with an inner emitter that fades alongside. Snow_Start and Rain_Start enable one
 * child, disable the other and raise emission a step per frame in a coroutine. Rain_Stop lowers
 * the one chosen by weatherKind, and isSnowEnd stays true until that fade ends. Coroutines are
 * started and stopped by string name, so those strings must match the IEnumerator method names.
 */
using UnityEngine;
using System.Collections;

public class Snow_n_Rain : MonoBehaviour
{
	public GameObject Main_Camera;
	public GameObject Snow_Camera;
	public bool isSnowEnd;
	/// <summary>
	/// Only read here, by Rain_Stop, so it must hold the current weather before that call.
	/// </summary>
	public static int weatherKind;
	public static Snow_n_Rain instance;

	// Use this for initialization
	void Start ()
	{
		// instance stays null until the first Start has run.
		instance = this;	
	}

	void LateUpdate ()
	{
		// Lerp from the camera toward this object's own position by 5 times deltaTime: at 60 fps
		// that is about 0.083, so each frame the object moves roughly 92% of the way to the
		// camera.
		transform.position = Vector3.Lerp (Main_Camera.transform.position, transform.position, 5 * Time.deltaTime);
	}

	public void Rain_Start ()
	{
		transform.GetChild (0).gameObject.SetActive (false);
		transform.GetChild (1).gameObject.SetActive (true);
		StopCoroutine ("RainEnd");
		StartCoroutine ("RainStart");
	}

	public void Rain_Stop ()
	{
		// The static weatherKind picks which effect fades: 0 is snow, 1 is rain, and any other value does
		// nothing. Stopping before restarting keeps repeated calls to a single fade, and a fade-in
		// still running is stopped so the two do not cancel each other out.
		if (weatherKind == 0) {
			StopCoroutine ("SnowStart");
			StopCoroutine ("SnowEnd");
			StartCoroutine ("SnowEnd");
			isSnowEnd = true;
			transform.GetChild (1).gameObject.SetActive (false);
		} else if (weatherKind == 1) {
			StopCoroutine ("RainStart");
			StopCoroutine ("RainEnd");
			StartCoroutine ("RainEnd");
			isSnowEnd = true;
			transform.GetChild (0).gameObject.SetActive (false);
		}
	}

	public void Snow_Start ()
	{
		transform.GetChild (1).gameObject.SetActive (false);
		transform.GetChild (0).gameObject.SetActive (true);
		StopCoroutine ("SnowEnd");
		StartCoroutine ("SnowStart");
	}

	IEnumerator RainStart ()
	{
		GameObject particle = transform.GetChild (1).gameObject;
		// Emission is zeroed first, so each rain fade-in starts from nothing.
		particle.GetComponent<ParticleEmitter> ().minEmission = 0;
		particle.GetComponent<ParticleEmitter> ().maxEmission = 0;
		particle.transform.GetChild (0).GetComponent<ParticleEmitter> ().minEmission = 0;
		particle.transform.GetChild (0).GetComponent<ParticleEmitter> ().maxEmission = 0;
		// At 2 per frame the outer emitter reaches 800 in 400 frames, while the inner one climbs
		// 0.5 per frame and stops at 50 after 100 frames.
		while (particle.GetComponent<ParticleEmitter> ().maxEmission < 800) {
			particle.GetComponent<ParticleEmitter> ().minEmission += 2;
			particle.GetComponent<ParticleEmitter> ().maxEmission += 2;
			if (particle.transform.GetChild (0).GetComponent<ParticleEmitter> ().minEmission < 50) {
				particle.transform.GetChild (0).GetComponent<ParticleEmitter> ().minEmission += 0.5f;
				particle.transform.GetChild (0).GetComponent<ParticleEmitter> ().maxEmission += 0.5f;
			}
			yield return 0;
		}

	}

	IEnumerator RainEnd ()
	{
		GameObject particle = transform.GetChild (1).gameObject;
		while (particle.GetComponent<ParticleEmitter> ().maxEmission > 1) {
			particle.GetComponent<ParticleEmitter> ().minEmission -= 2;
			particle.GetComponent<ParticleEmitter> ().maxEmission -= 2;
			if (particle.transform.GetChild (0).GetComponent<ParticleEmitter> ().minEmission > 0) {
				particle.transform.GetChild (0).GetComponent<ParticleEmitter> ().minEmission -= 2;
				particle.transform.GetChild (0).GetComponent<ParticleEmitter> ().maxEmission -= 2;
			}
			yield return 0;
		}
		// Reached only when the fade finishes, so isSnowEnd marks a fade-out still in progress.
		isSnowEnd = false;
	}

	IEnumerator SnowEnd ()
	{
		GameObject particle = transform.GetChild (0).gameObject;
		while (particle.GetComponent<ParticleEmitter> ().minEmission > 0.1f) {
			particle.GetComponent<ParticleEmitter> ().minEmission -= 2;
			particle.GetComponent<ParticleEmitter> ().maxEmission -= 2;
			particle.transform.GetChild (0).GetComponent<ParticleEmitter> ().minEmission -= 2;
			particle.transform.GetChild (0).GetComponent<ParticleEmitter> ().maxEmission -= 2;
			yield return 0;
		}
		isSnowEnd = false;
	}

	IEnumerator SnowStart ()
	{
		GameObject particle = transform.GetChild (0).gameObject;
		// Unlike RainStart, nothing is zeroed, so snow resumes from the current emission; from 0
		// it takes 400 frames.
		while (particle.GetComponent<ParticleEmitter> ().minEmission < 800) {
			particle.GetComponent<ParticleEmitter> ().minEmission += 2;
			particle.GetComponent<ParticleEmitter> ().maxEmission += 2;
			particle.transform.GetChild (0).GetComponent<ParticleEmitter> ().minEmission += 2;
			particle.transform.GetChild (0).GetComponent<ParticleEmitter> ().maxEmission += 2;
			yield return 0;
		}
	}

	public void Reset ()
	{
		isSnowEnd = false;
		transform.GetChild (0).gameObject.SetActive (false);
		transform.GetChild (1).gameObject.SetActive (false);
		// Stopped fades leave emission where it was, which a later SnowStart continues from.
		StopAllCoroutines ();
	}
}

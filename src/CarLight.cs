/*
 * Pulses the brightness value of two materials, Light and Indi, between about 1.5 and 3.5 with
 * self-restarting coroutines, and halts each loop eight seconds after its Stop coroutine is
 * started. The brightness values are static, so every instance shares them.
 */
using UnityEngine;
using System.Collections;

public class CarLight : MonoBehaviour
{
		public Material Light;
		public Material Indi;
		public bool is_light_paused;
		public bool is_light_on;
		static float indi_Brightness=3.5f;
		static float light_Brightness=3.5f;

		void Start ()
		{

		}

		public void OnPause_Start_Light ()
		{
				light_Brightness = 3.5f;
				StartCoroutine ("LightBlink");
				is_light_on=true;
		}

		public void OnPause_Start_Indi ()
		{

				indi_Brightness = 3.5f;
				StartCoroutine ("IndiBlink");
				is_light_on=true;
		}

		public IEnumerator LightBlink_Stop ()
		{
				// It must be started with StartCoroutine, and it resets only the tracked value to
				// 3.5, not the material's current value.
				yield return new WaitForSeconds (8f);
				StopCoroutine ("LightBlink");
				light_Brightness = 3.5f;
				is_light_on=false;
		}
	
		public IEnumerator IndiBlink_Stop ()
		{
				yield return new WaitForSeconds (8f);
				StopCoroutine ("IndiBlink");
				indi_Brightness = 3.5f;
				is_light_on=false;
		}

		void Update ()
		{
		
		}

		public IEnumerator IndiBlink ()
		{
				is_light_on=true;
				// Steps 0.1 per frame from 3.5 down until below 1.5 (about 21 frames), then up
				// until above 3.5, then restarts.
				while (Indi.GetFloat ("_Brightness") >= 1.5f) {
						indi_Brightness -= 0.1f;
						Indi.SetFloat ("_Brightness", indi_Brightness);
						yield return 0;
				}
				while (Indi.GetFloat ("_Brightness") <= 3.5f) {
						indi_Brightness += 0.1f;
						Indi.SetFloat ("_Brightness", indi_Brightness);
						yield return 0;
				}
				StartCoroutine ("IndiBlink");
		}

		public IEnumerator LightBlink ()
		{
				is_light_on=true;
				while (Light.GetFloat ("_Brightness") >= 1.5f) {
						light_Brightness -= 0.1f;
						Light.SetFloat ("_Brightness", light_Brightness);
						yield return 0;
				}
				while (Light.GetFloat ("_Brightness") <= 3.5f) {
						light_Brightness += 0.1f;
						Light.SetFloat ("_Brightness", light_Brightness);
						yield return 0;
				}
				StartCoroutine ("LightBlink");
		}

}

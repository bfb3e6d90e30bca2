/*
 * Pauses and resumes one scene object's animation, particles, lights and sound in step with the
 * game. Update polls GameAttribute every frame and acts only on transitions, which it tracks with
 * is_paused and is_GameOver. typeObj selects what Object_Paused and Object_Resume touch. The car
 * light and indicator blinks live on one CarLight component found by name, so static flags tell
 * every instance whether a pause stopped them.
 */
using UnityEngine;
using System.Collections;

public class AnimationStop : MonoBehaviour {	
	
	[HideInInspector]
	public enum TypeObject{
		Null = 0,
		Obj_Animation,
		Obj_Particle,
		Car_Light,
		Car_Indigator,
		Obj_ParticleEmitter,
		Bird_Anim
	} ;
	
	private bool is_paused;
	private bool is_GameOver;
	/// <summary>
	/// Shared by every instance: set when a pause stops the blink coroutine, and cleared by the
	/// first light instance that restarts it.
	/// </summary>
	private static bool is_Temp_Light_Off;
	private static bool is_Temp_Indi_Off;
	
	private GUIManager guimanager;
	
	public TypeObject typeObj;
	
	void Start()
	{
		guimanager = GameObject.Find("GUI_Player").GetComponent<GUIManager>();
		// Sound waits for the play button; objects without an AudioSource skip the wait entirely.
		if(audio)StartCoroutine("Wait_for_SoundPlay");
		
	}
	
	/// <summary>
	/// Yields one frame at a time until GUIManager reports the play button, then plays at 0.7
	/// volume if sound effects are on or stops the source if they are off.
	/// </summary>
	IEnumerator Wait_for_SoundPlay()
	{
		while(!guimanager.isplaybtn) yield return 0;
		
		if(audio && SoundManager.sfx == 1)
		{
			audio.volume = 0.7f;
			audio.Play();
		}
		else if(audio && SoundManager.sfx ==0)
		{
			audio.Stop();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The branches are checked in order, so a pause takes precedence over the life checks. The
		// resume branch is skipped after game over until life rises above 0 again.
		if(GameAttribute.gameAttribute.pause && !is_paused)
		{
			if(audio)
			{
				audio.Stop();
			}


			Object_Paused();
		}
		else if( !GameAttribute.gameAttribute.pause && is_paused && !is_GameOver)
		{		
			if(audio && SoundManager.sfx == 1)
			{
				audio.Play();
			}

			Object_Resume();
		}
		else if(GameAttribute.gameAttribute.life < 1f && !is_GameOver)
		{
			if(audio)
			{
				audio.Stop();
			}
			is_GameOver = true;
		}
		
		else if(GameAttribute.gameAttribute.life > 0f && is_GameOver)
		{
			if(audio && SoundManager.sfx == 1)
			{
				audio.Play();
			}
			is_GameOver = false;
		}
	}
	
	
	private void Object_Paused()
	{
		switch (typeObj)
		{
			case TypeObject.Obj_Animation:
			// A speed of 0 freezes the default clip in place; resume sets it back to 1, not to any
			// earlier speed.
			transform.animation[animation.clip.name].speed = 0f;
			is_paused = true;
			break;
			
			case TypeObject.Obj_Particle:
			transform.particleSystem.Pause();
			is_paused = true;
			break;
			
			// A light counts as paused only if it was on; otherwise is_paused stays false and this
			// case runs again each frame during the pause.
			case TypeObject.Car_Light:
			GameObject settingMaterial = GameObject.Find("SettingMaterial");
			if(settingMaterial.GetComponent<CarLight>().is_light_on)
			{
				GameObject.Find("SettingMaterial").GetComponent<CarLight>().StopCoroutine("LightBlink");
				
				is_paused = true;
				is_Temp_Light_Off = true;
			}
			break;
			
			case TypeObject.Car_Indigator:
			settingMaterial = GameObject.Find("SettingMaterial");
			if(settingMaterial.GetComponent<CarLight>().is_light_on)
			{
				GameObject.Find("SettingMaterial").GetComponent<CarLight>().StopCoroutine("IndiBlink");
				
				is_paused = true;
				is_Temp_Indi_Off = true;
			}
			break;
			
			case TypeObject.Obj_ParticleEmitter:
			transform.particleEmitter.enabled = false;
			is_paused = true;
			break;
			
			case TypeObject.Bird_Anim:
			transform.GetComponent<Animator>().enabled = false;
			is_paused = true;
			break;
			
			case TypeObject.Null:
			is_paused = true;
			break;
		}
	}
	private void Object_Resume()
	{
		switch (typeObj)
		{
			case TypeObject.Obj_Animation:
			transform.animation[animation.clip.name].speed = 1f;	
			is_paused = false;
			break;
			
			case TypeObject.Obj_Particle:
			transform.particleSystem.Play();
			is_paused = false;
			break;
			
			case TypeObject.Car_Light:
			GameObject settingMaterial = GameObject.Find("SettingMaterial");
			// The blink restarts only if a pause actually stopped it, once for all the lights;
			// each light is resumed.
			if(settingMaterial.GetComponent<CarLight>().is_light_on && is_Temp_Light_Off)
			{
				GameObject.Find("SettingMaterial").GetComponent<CarLight>().OnPause_Start_Light();
				is_Temp_Light_Off = false;
			}
			is_paused = false;
			break;
			
			
			case TypeObject.Car_Indigator:
			settingMaterial = GameObject.Find("SettingMaterial");
			if(settingMaterial.GetComponent<CarLight>().is_light_on && is_Temp_Indi_Off)
			{
				GameObject.Find("SettingMaterial").GetComponent<CarLight>().OnPause_Start_Indi();
				is_Temp_Indi_Off = false;
			}
			is_paused = false;
			break;
			
			case TypeObject.Obj_ParticleEmitter:
			transform.particleEmitter.enabled = true;
			is_paused = false;
			break;
			
			case TypeObject.Bird_Anim:
			transform.GetComponent<Animator>().enabled = true;
			is_paused = false;
			break;
			
			case TypeObject.Null:
			is_paused = false;
			break;
		}
	}
	
}

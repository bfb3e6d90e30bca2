/*
 * Each public switch method registers its clip on this object's Animation, plays it, and spawns
 * that character's particle prefab through a handler. The handlers differ only in which
 * GameController flame slot they fill.
 */
using UnityEngine;

/// <summary>
/// Character-select effects. Each switch plays the character's clip and spawns its flame under the
/// camera. The new flame replaces the reference stored in GameController.instance.
/// </summary>
public class AnimationSwitcher : MonoBehaviour {
	
	public AnimationClip Char_Anim_1;
	public AnimationClip Char_Anim_2;
	public AnimationClip Char_Anim_3;
	
	public GameObject Ps1;
	public GameObject Ps2;
	public GameObject Ps3;
	
	public Camera cam;
	
	/// <summary>
	/// Local offsets, and below them Euler angles in degrees, of each flame relative to the camera,
	/// applied after parenting.
	/// </summary>
	Vector3 Particle_1_pos = new Vector3(-0.04f, -0.519f, 10.63f);
	Vector3 Particle_2_pos = new Vector3(1.51f, -0.55f, 11.89f);
	Vector3 Particle_3_pos = new Vector3(-1.36f, -0.5f, 11.14f);
	
	Vector3 Particle_1_rot = new Vector3(354.109f, 358.968f, 344.565f);
	Vector3 Particle_2_rot = new Vector3(355.826f, 0.3585f, 344.463f);
	Vector3 Particle_3_rot = new Vector3(357.77f, 359.924f, 346.66f);
	
	public void AnimationSwitch_Char_1()
	{
		// AddClip registers the clip under its own name so that Play can find it by that name; it
		// runs on every switch.
		animation.AddClip(Char_Anim_1, Char_Anim_1.name);
		animation.Play(Char_Anim_1.name);
		ParticleHandler(Ps1 , Particle_1_pos, Particle_1_rot);
	}
	
	public void AnimationSwitch_Char_2()
	{
		animation.AddClip(Char_Anim_2, Char_Anim_2.name);
		animation.Play(Char_Anim_2.name);
		ParticleHandler2(Ps2 , Particle_2_pos, Particle_2_rot);
	}
	
	public void AnimationSwitch_Char_3()
	{
		animation.AddClip(Char_Anim_3, Char_Anim_3.name);
		animation.Play(Char_Anim_3.name);
		ParticleHandler3(Ps3 , Particle_3_pos, Particle_3_rot);
	}
	
	void ParticleHandler(GameObject ps, Vector3 pos, Vector3 rot)
	{
		// The spawn point (0, 2, 5) lasts only until the next lines parent the flame to the camera
		// and overwrite its local position and rotation. Each call makes a new instance, and
		// Flame_1 then refers to the newest one.
		GameController.instance.Flame_1  = Instantiate(ps, new Vector3(0, 2, 5), Quaternion.identity) as GameObject;
		GameController.instance.Flame_1.transform.parent = cam.gameObject.transform;
		GameController.instance.Flame_1.transform.localPosition = pos;
		GameController.instance.Flame_1.transform.localRotation = Quaternion.Euler(rot);
	}
	
	void ParticleHandler2(GameObject ps, Vector3 pos, Vector3 rot)
	{
		GameController.instance.Flame_2  = Instantiate(ps, new Vector3(0, 2, 5), Quaternion.identity) as GameObject;
		GameController.instance.Flame_2.transform.parent = cam.gameObject.transform;
		GameController.instance.Flame_2.transform.localPosition = pos;
		GameController.instance.Flame_2.transform.localRotation = Quaternion.Euler(rot);
	}
	
	void ParticleHandler3(GameObject ps, Vector3 pos, Vector3 rot)
	{
		GameController.instance.Flame_3  = Instantiate(ps, new Vector3(0, 2, 5), Quaternion.identity) as GameObject;
		GameController.instance.Flame_3.transform.parent = cam.gameObject.transform;
		GameController.instance.Flame_3.transform.localPosition = pos;
		GameController.instance.Flame_3.transform.localRotation = Quaternion.Euler(rot);
	}
}

using UnityEngine;

public class Palyer_6 : MonoBehaviour
{
	public AnimationClip ScooterRun;
	public AnimationClip ScooterJump;

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		// Once the jump clip is 95% through, the run clip plays again.
		if(animation.GetClip(ScooterJump.name) && animation[ScooterJump.name].normalizedTime > 0.95f)
		{
			gameObject.animation.clip = ScooterRun;
			animation.Play();
		}
	}

	public void Click_Btn()
	{
		// Jump replaces the current clip, and Update switches back to running near its end.
		gameObject.animation.clip = ScooterJump;
		animation.Play();
	}
}

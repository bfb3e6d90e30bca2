using UnityEngine;
using UnityEngine.UI;

public class ParticleHandler : MonoBehaviour
{
    public ParticleSystem Particle_Gameobject;
    public GameObject ps;
	public Camera cam;
	GameObject effect;
    // Use this for initialization
    void Start ()
	{
	}

    // Update is called once per frame
    void Update ()
	{
	}
	public void particle(){
		if (SoundManager.instance != null)
		{
			SoundManager.instance.PlayingSound("HighwaySurfer");
		}
		effect = Instantiate (ps, new	Vector3(0,2f,5f), Quaternion.identity) as GameObject;

		effect.transform.parent = cam.gameObject.transform;
		// Reapplied after parenting so the effect sits two units up and five ahead in the camera's
		// local space.
		effect.transform.localPosition = new	Vector3(0,2f,5f);

		// Each spawned effect is destroyed three seconds on, even when particle runs again
		// within them.
		Destroy (effect, 3);
	}
	void Destroy(){
		Destroy (effect);
	}
}

/*
 * Alternates two animation clips on a 1.5-second timer once MagicAnimation is called. Each pass of
 * Animation1 waits, plays magic or run according to count, flips count and starts itself again, so
 * the cycle never ends on its own.
 */
using UnityEngine;
using System.Collections;

public class MagicGirlAnimation : MonoBehaviour {

    // Use this for initialization
    public AnimationClip run;
    public AnimationClip magic;
    private int count = 0;
    // Animation
    void Start () {
        
        Debug.Log("Hello Magic controller");
        
    }
	
	// Update is called once per frame
	void Update () {
	
		
		
	}

    IEnumerator Animation1()
    {
        yield return new WaitForSeconds(1.5f);

        if (count == 0)
        {
			Debug.Log("magic");
            animation.Play(magic.name);
            count = 1;
            StartCoroutine("Animation1");
			
        }
        else if (count == 1)
        {
				Debug.Log("run");
            animation.Play(run.name);
            count = 0;
            StartCoroutine("Animation1");
        }
        
    }
	
	public void MagicAnimation()
	{
		Debug.Log("animation start");
		// A second call starts a second chain, and both chains flip the same count.
		StartCoroutine("Animation1");
	}
}

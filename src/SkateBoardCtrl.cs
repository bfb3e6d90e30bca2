/*
 * Snaps this object to its parent-relative origin with zero rotation, then repeats the snap 0.2
 * seconds later; isReset is cleared each frame and not otherwise read here.
 */
using UnityEngine;

public class SkateBoardCtrl : MonoBehaviour
{
	public bool isReset;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (isReset) {
			isReset = false;
		}
	
	}

	public void SkateboardReset ()
	{
	
		gameObject.transform.localPosition = new Vector3 (0f, 0f, 0f);
		gameObject.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
		Invoke ("waitTest", 0.2f);

	}

	void waitTest ()
	{
		gameObject.transform.localPosition = new Vector3 (0f, 0f, 0f);
		gameObject.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
	}
}

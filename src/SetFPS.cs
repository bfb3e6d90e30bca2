using UnityEngine;

/// <summary>
/// Applied once at Start; changing fpsTarget afterwards has no effect.
/// </summary>
public class SetFPS : MonoBehaviour
{
	public int fpsTarget;

	// Use this for initialization
	void Start ()
	{
		Application.targetFrameRate = fpsTarget;
	}
}

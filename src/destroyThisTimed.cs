/*
 * Destroys its own game object a set delay after it starts.
 */
using System;
using UnityEngine;

[Serializable]
public partial class destroyThisTimed : MonoBehaviour
{
	public destroyThisTimed()
	{
		destroyTime = 5f;
	}

	public virtual void Start()
	{
		// The delay runs from Start and is 5 seconds by default.
		UnityEngine.Object.Destroy(gameObject, destroyTime);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}

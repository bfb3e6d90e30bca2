/*
 * Scrolls the renderer's main texture every frame, setting its offset from elapsed game time times
 * a per-axis speed.
 */
using System;
using UnityEngine;

[Serializable]
public partial class ScrollUV : MonoBehaviour
{
	public ScrollUV()
	{
		scrollSpeed_X = 0.5f;
		scrollSpeed_Y = 0.5f;
	}

	public virtual void Update()
	{
		// At the default 0.5 speed, after 4 seconds the offset is 2.
		float xOffset = Time.time * scrollSpeed_X;
		float yOffset = Time.time * scrollSpeed_Y;
		renderer.material.mainTextureOffset = new Vector2(xOffset, yOffset);
	}

	public virtual void Main()
	{
	}
}

/*
 * Converts the slope between two points in the x-y plane into an angle in degrees, ignoring z.
 */
using UnityEngine;

public class CalculateAngle : MonoBehaviour {
	
	//calculation
	public static float GetAngle(Vector3 from, Vector3 to)
	{
		Vector3 corner = Vector3.zero;
		corner.x = to.x;
		corner.y = from.y;
		
		float dy = to.y - corner.y;
		float dx = corner.x - from.x;
		
		// Atan keeps the result between -90 and 90; for example, (0,0) to (1,1) gives 45.
		return RadToDegree(Mathf.Atan(dy / dx));
	}
	
	public static float RadToDegree(float radians)
	{
		
		return radians * 180 / Mathf.PI;
	}
	
}

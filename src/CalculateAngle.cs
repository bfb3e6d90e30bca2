using UnityEngine;

public class CalculateAngle : MonoBehaviour {
	
	//calculation
	public static float GetAngle(Vector3 form, Vector3 to)
	{
		Vector3 v3 = Vector3.zero;
		v3.x = to.x;
		v3.y = form.y;
		
		float x = to.y - v3.y;
		float y = v3.x - form.x;
		float result = x / y;
		
		return RadToDegree(Mathf.Atan(result));
	}
	
	public static float RadToDegree(float radius)
	{
		
		// Here 3.1415927 is pi.
		return radius * 180 / 3.1415927f;
	}
	
}

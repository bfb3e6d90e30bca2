/*
 * Spins the object about its local z axis at rotationSpeed degrees per second, independent of
 * frame rate; reverse flips the spin.
 */
using UnityEngine;

public class PowerUp : MonoBehaviour
{

	public bool reverse=false;
	public float rotationSpeed = 99;

   // Update is called once per frame
   void Update ()
   {
		if(reverse)
		{
			transform.Rotate(Vector3.back * Time.deltaTime * rotationSpeed);
		}
		else
		{
      	transform.Rotate(Vector3.forward * Time.deltaTime * rotationSpeed);
		}
   }
}

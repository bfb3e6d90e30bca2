/*
 * Start and Update have empty bodies, so this component has no behaviour.
 */
using UnityEngine;

public class Object_Sound_Manager : MonoBehaviour {
	private bool  is_GameOver;

	void Start () {

	}

	void Update () {
				
	}
}

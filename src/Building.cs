/*
 * Marks a building piece as active or free; Reset frees it and detaches it from its parent, and
 * instance points at the last one started.
 */
using UnityEngine;

public class Building : MonoBehaviour {

	[HideInInspector]
	public bool buildingActive=false;
	[HideInInspector]
	public int buildIndex;
	
	public static Building instance;
	
	void Start()
	{
		instance = this;
	}
	
	public void Reset()
	{
		
		buildingActive = false;
		transform.parent = null;
	}
}

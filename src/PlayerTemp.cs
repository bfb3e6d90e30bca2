using UnityEngine;

public class PlayerTemp : MonoBehaviour {

	GameObject Scooter;
	GameObject Hoverboard;
	// Use this for initialization
	void Start () 
	{
	
	}

	void Test()
	{
		Scooter	  = GameObject.FindGameObjectWithTag("Scooter");	
		Hoverboard = GameObject.FindGameObjectWithTag("Hoverboard");
		
		Hoverboard.SetActive(false);
	
		Debug.Log("Scooter" + Scooter.name + "Hoverboard" + Hoverboard.name);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// Forwards the button press to Player_Temp1.instance, which is only set once that script's
	/// Start has run.
	/// </summary>
	public void Btn()
	{
		Player_Temp1.instance.AnimationChange();
	}
}

using UnityEngine; 

public class Player_Temp1 : MonoBehaviour 
{
	public GameObject Scooter;
	public GameObject Hoverboard;
	public static Player_Temp1 instance;
	int counter;

	// Use this for initialization
	void Start ()
	{
		// Any script calling through instance before this Start runs finds it null.
		instance = this;
	}
	
	public void ScooterActive()
	{
		Scooter.SetActive(true);
		Hoverboard.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	
	
	/// <summary>
	/// Each call flips counter: counter 0 plays "Scooter Run", and counter 1 plays "Winning".
	/// </summary>
	public void AnimationChange()
	{
		if(counter == 0)
		{
			counter = 1;
			ScooterActive();
			animation.Stop();
			animation.Play("Scooter Run");
		}
		else
		{
			counter = 0;
		
			Scooter.SetActive(true);
			Hoverboard.SetActive(false);
			
			animation.Stop();
			animation.Play("Winning");
		}
	}
}

/*
 * Animates a menu button press. The second image moves to a pressed height for a few frames while
 * a click sound plays, then GUIManager is asked to run the action that typeItem names.
 */
using UnityEngine;

public class ButtonAnimation : MonoBehaviour {
	
	
	[System.Serializable]
	public class Button{
		
		public GameObject Image_2;
		public float End_Pos_Y;
	}
	
	
	public AudioClip sfxButton;
	
	
	public ButtonAnimation.Button button;
	
	private Vector3 Start_Pos;
	private Vector3 End_Pos;
	
	private bool isbtnpressed = false;
	private int pressFrames = 0;
	private bool isbtnanim_Done = false;
	
	
	public enum TypeItem{
		Null=0,
		Upgrade,
		Friend,
		Character,
		Achivement,
		Setting,
		Objective,
		Setting_SFX,
		Setting_Music,
		Setting_PlayTutorial,
		Setting_Back,
		Upgrade_Back,
		Objective_Back
	};
	public TypeItem typeItem = TypeItem.Null;
	
	void Start () {
	
		// Rest and pressed positions share the image's x and z; only y differs, taken from
		// End_Pos_Y.
		Start_Pos = new Vector3(button.Image_2.transform.localPosition.x, button.Image_2.transform.localPosition.y, button.Image_2.transform.localPosition.z);
		End_Pos = new Vector3(button.Image_2.transform.localPosition.x, button.End_Pos_Y, button.Image_2.transform.localPosition.z);
	}
	
	void Update()
	{
	
		if(isbtnpressed)
		{
			// At count 0 the image moves and the click plays. It holds for counts 1 to 10 and
			// returns at count 11, so the press shows for 11 updates.
			if(pressFrames == 0)
			{
				button.Image_2.transform.localPosition = End_Pos;
				
				if(sfxButton != null && SoundManager.sfx == 1)
				{
					AudioSource.PlayClipAtPoint(sfxButton, this.transform.position);
				}
				
			}
			else if(pressFrames > 10)
			{
				button.Image_2.transform.localPosition = Start_Pos;
				pressFrames = 0;
				isbtnpressed = false;
				isbtnanim_Done = true;
			}
			
			pressFrames += 1;
		}

		// Runs after the press logic, so the message goes out in the same frame the image returns.
		Action_Handler();
	}
	

	/// <summary>
	/// Restarts the count even if a press is already running.
	/// </summary>
	void Btn_Pressed()
	{
		isbtnpressed = true;
		pressFrames = 0;
	}
	
	void Action_Handler()
	{
		// Once the press has played, GUIManager runs the method named after typeItem.
		if(isbtnanim_Done && typeItem != TypeItem.Null)
		{
			isbtnanim_Done = false;
			// SendMessage calls the GUI_Player method named like the enum value, such as Setting
			// or Upgrade_Back.
			GameObject.Find("GUI_Player").SendMessage(typeItem.ToString());
		}
	}
}

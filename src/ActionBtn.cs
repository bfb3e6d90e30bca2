/*
 * Three button handlers each switch to a scene by name and then, when a clip is assigned, play
 * that clip once at this object's position: Play_Btn goes to GamePlay, Character_Btn to Shop and
 * Shop_Btn to Shop1.
 */
using UnityEngine;

public class ActionBtn : MonoBehaviour {

    // Audio Clip

    public AudioClip sfxButton;
    bool ready; // whether it has been clicked or not!


    void Play_Btn()
    {
        
        Application.LoadLevel("GamePlay");
		
		
		
		#region SFX Button Clip
		
		if (sfxButton != null)
		{
			AudioSource.PlayClipAtPoint(sfxButton, transform.position);
		}
		
		#endregion
    }

    void Character_Btn()
    {

        Application.LoadLevel("Shop");


		#region SFX Button Clip

		if (sfxButton != null)
		{
			AudioSource.PlayClipAtPoint(sfxButton, transform.position);
		}
		
		#endregion
    }
	
	void Shop_Btn()
    {
		
		
		Application.LoadLevel("Shop1");
		
		#region SFX Button Clip

		if (sfxButton != null)
		{
			AudioSource.PlayClipAtPoint(sfxButton, transform.position);
		}
		
		#endregion
		
    }
   
}

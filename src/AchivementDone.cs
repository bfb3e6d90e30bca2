/*
 * Shows a popup when an achievement task is finished. AchivementText1 fills its text from a fixed
 * table keyed by level and task index. Start publishes the popup through the static instance, so
 * callers reach the latest popup that way. Update waits for the popup's legacy animation to nearly
 * finish and then starts FadeOut once. FadeOut fades the image and the text together, destroys the
 * popup and then sets istaskdone on Achivements.instance, which is the state this popup hands back
 * to the task system.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Popup for a completed achievement task. Near the end of its animation it fades out, destroys
/// itself and sets istaskdone on Achivements.instance.
/// </summary>
public class AchivementDone : MonoBehaviour {
	/// <summary>
	/// Being Serializable lets the Inspector show and save achivedone and its Text reference as
	/// part of this component.
	/// </summary>
	[System.Serializable]
	public class Achivementdone
	{
		/// <summary>
		/// Must be a GameObject carrying a UI Text component. FadeOut and AchivementText1 both call
		/// GetComponent&lt;Text&gt;() on it with no null check, so it has to be assigned before
		/// either runs.
		/// </summary>
		public GameObject Text;
	}
	public Achivementdone achivedone;
	Vector3 targetPos;
	/// <summary>
	/// Start overwrites this with each new popup, so it refers to the latest one.
	/// </summary>
	public static AchivementDone instance;
	/// <summary>
	/// Keeps Update from starting FadeOut more than once for this popup.
	/// </summary>
	bool fadeStarted;

	float time=100f;

			// Use this for initialization
			void Start () {
			// Unity calls Start just before this object's first Update, not when it is
			// instantiated. In the same frame as Instantiate, instance still holds the previous
			// popup, or null if there was none.
			instance = this;
			targetPos=new Vector3 (0, 450, 0);

	}
	
				// Update is called once per frame
				void Update () {
			// Uses the legacy Animation component's default clip. A normalizedTime above 0.95
			// means 95% of the clip has played. The fade only starts while GameAttribute reports
			// the game as playing.
			if (GameAttribute.gameAttribute.isPlaying && animation[animation.clip.name].normalizedTime>0.95f && !fadeStarted) 
			{
				// Because the flag is set before the coroutine starts, later frames where
				// normalizedTime is still above 0.95 fail the check and no second fade begins.
				fadeStarted=true;
				// The coroutine is started by name, so StopCoroutine("FadeOut") on this component
				// can stop it. It is tied to this MonoBehaviour and ends when the object is
				// destroyed or deactivated.
				StartCoroutine("FadeOut");
			}
		}



		
		 /// <summary>
		 /// Lowers alpha by 0.02 every 0.05 s of scaled time. Starting from 1, that is about 49
		 /// steps, or roughly 2.5 s. The last value set is near 0.02, not 0, but the object is
		 /// destroyed right after.
		 /// </summary>
		 IEnumerator FadeOut()
		
		{
			// Alpha restarts at 1 whatever the current colours hold. The first value written is
			// 0.98, even if the image was already more transparent than that.
			float alpha=1;
			// The loop stops once alpha reaches 0.02 or less. Repeated float subtraction of 0.02
			// drifts slightly, so the exact last value written can differ a little from 0.02.
			while(alpha > 0.02f)
				
				{
				// The subtraction comes before the colour is set, so the popup never shows alpha 1
				// from this loop. With a step of 0.02, the first frame shows 0.98 and the second
				// 0.96.
				alpha -= 0.02f;
				
				// Keeps the current RGB of the image and the text and replaces only alpha, so
				// their tints survive the fade.
				GetComponent<Image>().color=new Color(GetComponent<Image>().color.r,GetComponent<Image>().color.g,GetComponent<Image>().color.b,alpha);
				// Alpha is written to the text on each pass together with the image, so both reach
				// the same transparency on every step.
				achivedone.Text.GetComponent<Text>().color=new Color(achivedone.Text.GetComponent<Text>().color.r,achivedone.Text.GetComponent<Text>().color.g,achivedone.Text.GetComponent<Text>().color.b,alpha);
				// WaitForSeconds follows Time.timeScale. With timeScale at 0 the fade halts
				// between steps until time runs again.
				yield return new WaitForSeconds(0.05f);
			
				}
		
		// Destroy takes effect at the end of the frame, so the lines below still run in this step
		// of the coroutine.
		Destroy(gameObject);
		// This runs after Destroy has been requested. If Achivements.instance is null, the
		// exception stops the coroutine here, but the popup is still removed at the end of the
		// frame.
		Achivements.instance.istaskdone=true;
		fadeStarted=false;
		
		}


	/// <summary>
	/// Removes the popup at once, with no fade and without setting istaskdone.
	/// </summary>
	public void Achivement_Prompt_Destroy()
	{
		// Destroying the object also stops any FadeOut that is running, so that coroutine's final
		// lines never run and istaskdone is not set by it.
		Destroy (gameObject);
	}


	/// <summary>
	/// Sets the text for task taskIndex (0 to 2) of level taskLevel (1 to 30). Any other pair leaves the text
	/// unchanged. Example: AchivementText1(1, 1) shows "Score 1000 points\nin one run done."
	/// </summary>
	public void AchivementText1(int taskIndex, int taskLevel)
	{
		// The suffix begins with a space. After a "\n" it starts the second line with that space;
		// otherwise it follows the last word directly.
		string a=" done.";
		// The outer switch picks the level and the inner switch picks the task. Neither has a
		// default branch, so taskLevel 0 or 31, or taskIndex 3, writes nothing.
		switch (taskLevel) 
		{
		case 1:
			switch (taskIndex) 
			{
			case 0:
				// Example: level 1, index 0 gives "Collect 500 Coins" on the first line and "
				// done." on the second, with the leading space kept.
				achivedone.Text.GetComponent<Text> ().text ="Collect 500 Coins\n" +a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Score 1000 points\nin one run"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Pick up 2 powerups\n"+a;
				break;
			}
			break;
		case 2:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Collect 200 coins\nin one run"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Air times 10 sec\n"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Jump 20 times\n"+a;
				break;
			}
			break;
		case 3:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Pick up 2 sprint\npowerups"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Use 2 hoverbike\n"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Slide 30 times\nin total"+a;
				break;
			}
			break;
		case 4:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Spend 2000 coins\n"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Dodge 20 barriers\n"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Score 6000 coins points\nin one run"+a;
				break;
			}
			break;
		case 5:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Collect 2500 Coins\n"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Jump 30 times\nin one run"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Buy 1 HoverBike\n"+a;
				break;
			}
			break;
		case 6:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Use 1 HoverBike\n"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Air times 10 sec\nin one run"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Pick up 2 Magnets\n"+a;
				break;
			}
			break;
		case 7:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Beat high score\n"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Pick up 2 flyboard\n"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Bump into 3 trains\nin one run"+a;
				break;
			}
			break;
		case 8:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Pick up 40 coins\nwith a magnet"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "use 1 HoverBike\nwithout crashing"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Slide 30 times\nin one run"+a;
				break;
			}
			break;
		case 9:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Score 20000 points\nin one run"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Pick up 12 Powerups\n"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Jump over 2 trains\n"+a;
				break;
			}
			break;
		case 10:
			switch (taskIndex) 
			{
			case 0:
				// Example: AchivementText1(0, 10) shows "Score 4000 points without" above
				// "collecting coins done."
				achivedone.Text.GetComponent<Text> ().text ="Score 4000 points without\ncollecting coins"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Slide 50 times\nin center lane"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Collect 5000 coins\n"+a;
				break;
			}
			break;
		case 11:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Dodge 40 barriers\n"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Pickup 5 Sprint\nPowerup"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Bump 2 Bushes\n"+a;
				break;
			}
			break;
		case 12:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Pick up 160 coins\nwith Magnet"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Pickup 2 Magnets\nin one run"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Fly 15 sec\nin one run"+a;
				break;
			}
			break;
		case 13:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Pick up 4 hearts\n"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Slide 40 times\nin one run"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Collect 400 Coins\nin one run"+a;
				break;
			}
			break;
		case 14:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Collect 100000 Points\n"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Pickup 8 flyboards\n"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Pickup 3 sprint power\nin one run"+a;
				break;
			}
			break;
		case 15:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Jump over 4 trains\n"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Score 50000 points\nin one run"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "spend 40000 Coins\n"+a;
				break;
			}
			break;
		case 16:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Pickup 15 coins\nwith magnet"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Pickup 2 jetpack\nin one run"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Bump into 8 trains\nin one run"+a;
				break;
			}
			break;
		case 17:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Use 3 hoverbike\nwithout crashing"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Use 5 hoverbike\n"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Pickup 3 magnet\nin one run"+a;
				break;
			}
			break;
		case 18:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Colect 250000 points\n"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Jump 40 time\nin one run"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Pickup 25 powers\n"+a;
				break;
			}
			break;
			
		case 19:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Jump over 4 Trains\n"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Buy 3 hoverbike\n"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Pickup 240 coins\nwith a magnet"+a;
				break;
			}
			break;
		case 20:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Dodge 80 Barriers\n"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Spend 8000 Coins\n"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Pickup 4 sprint\nin one run"+a;
				break;
			}
			break;
		case 21:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Use 8 hoverbike\n"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Jump over 10 trains\n"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Pickup 8 Hearts\n"+a;
				break;
			}
			break;
		case 22:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Pick up 15 flyboard\n"+a;
				break;
			case 1:
				// Here the line break follows "in", so the text reads "Slide 200 time in" above
				// "center lane done."
				achivedone.Text.GetComponent<Text> ().text = "Slide 200 time in\ncenter lane"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Collect 15000 Coins\n"+a;
				break;
			}
			break;
		case 23:
			switch (taskIndex) 
			{
			case 0:
				// The literal ends in a space and the suffix begins with one. The second line
				// reads "one run" followed by two spaces and "done."
				achivedone.Text.GetComponent<Text> ().text ="Score 120000 Points in\none run "+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Jump over 3 trains in\none run "+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Slide 50 times in\none run"+a;
				break;
			}
			break;
		
		case 24:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Collect 500000 points\n"+a;
				break;
			case 1:
				// This literal also ends with a space, so the two spaces before "done." come out
				// the same way as in level 23.
				achivedone.Text.GetComponent<Text> ().text = "Score 120000 points without\ncollecting coins "+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Buy 6 HoverBike\n"+a;
				break;
			}
			break;
		case 25:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Jump 50 times in\none run"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Use 12 HoverBikes\n"+a;
				break;
			case 2:
				// Shown as "Use 4 Hoverbike" on the first line and "Crashing done." on the second.
				achivedone.Text.GetComponent<Text> ().text = "Use 4 Hoverbike\nCrashing"+a;
				break;
			}
			break;
		case 26:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Collect 750 Coins\none run"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Jump over 8 Trains\n"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Score 250000 points\nin one run"+a;
				break;
			}
			break;
		case 27:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Jump over 4 Trains in\none run"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Pickup 3 jetpacks in\none run"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "Pick up 1200 coins with\na magnet "+a;
				break;
			}
			break;
		case 28:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Dodge 30 barriers in\none run"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "pickup 5 Magnets in\none run"+a;
				break;
			case 2:
				achivedone.Text.GetComponent<Text> ().text = "use 10 HoverBikes\n"+a;
				break;
			}
			break;
		case 29:
			switch (taskIndex) 
			{
			case 0:
				// The first line, "use 4 hoverbike in one run", is longer than most in the table,
				// so it takes more width in the Text component than the other entries.
				achivedone.Text.GetComponent<Text> ().text ="use 4 hoverbike in one run\nwithout crashing"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Bump 5 Boxes\n"+a;
				break;
			case 2:
				// This literal has no "\n", so the whole message stays on one line: "Pickup 10
				// Hearts done."
				achivedone.Text.GetComponent<Text> ().text = "Pickup 10 Hearts"+a;
				break;
			}
			break;
		case 30:
			switch (taskIndex) 
			{
			case 0:
				achivedone.Text.GetComponent<Text> ().text ="Slide 30 times in\ntotal"+a;
				break;
			case 1:
				achivedone.Text.GetComponent<Text> ().text = "Jump 30 times in\none run"+a;
				break;
			case 2:
				// The break splits the phrase, so the popup shows "Fly 50 Sec in one" above "run
				// done."
				achivedone.Text.GetComponent<Text> ().text = "Fly 50 Sec in one\nrun"+a;
				break;
			}
			break;
			
		
			
		}
		
	}
}

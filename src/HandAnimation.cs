/*
 * Drives a looping tutorial hand for the double-jump and double-tap gestures by rewriting one
 * TweenPosition on the GUIManager's Hand object segment by segment. Each start method resets
 * handStep to 1 and plays the first segment. Each FinishTest call routes, by GUIManager.str_tuto,
 * to the matching finish method, which advances handStep through 1 to 5, loads that segment's
 * from, to and duration, and replays the tween while GUIManager.istuto_checkpoint stays true. The
 * double-tap path also runs RippleStart to grow and fade HandCircle where the tap lands.
 */
using UnityEngine;
using System.Collections;

public class HandAnimation : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake so other scripts can reach the component through the class without a scene
	/// lookup.
	/// </summary>
	public static HandAnimation instance;
	public Texture[] ripple;
	/// <summary>
	/// Looked up once in Awake by the object name GUI_Player; if no active object has that name,
	/// Find returns null and every tutorial method throws on first use.
	/// </summary>
	GUIManager guimanager;
	
	/// <summary>
	/// Segment now playing, 1 to 5; both tutorials share it, and each start method sets it back to
	/// 1.
	/// </summary>
	int handStep=1;
	void Awake(){
	instance = this;
	guimanager = GameObject.Find ("GUI_Player").GetComponent<GUIManager>();
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

	}
	
	//Double Jump Tutorial
	public void HandAnimationDoubleJump(){
		handStep=1;
		guimanager.Hand.SetActive (true);
		guimanager.Tutorial_Text.SetActive(true);
		// Style Once plays the segment a single time, so the next segment starts only when a
		// finish method sets it up, not through the tween looping by itself.
		guimanager.Hand.GetComponent<TweenPosition> ().style = UITweener.Style.Once;
		guimanager.Hand.GetComponent<TweenPosition>().from = Controller.instance.start_pos;
		guimanager.Hand.GetComponent<TweenPosition>().to = Controller.instance.end_pos;		
		guimanager.Hand.GetComponent<TweenPosition>().duration = 0.5f;
		guimanager.Hand.GetComponent<TweenPosition>().enabled = true;
	
	}
	void FinishDoubleJump(){
		// Wraps after the fifth segment, so successive calls give 2, 3, 4, 5, 1, 2 and so on;
		// segment 1 was already played by HandAnimationDoubleJump.
		if (handStep >= 5) {
			handStep = 1;
		} else {
			handStep++;
		}

		switch (handStep) {
		case 1:
			guimanager.Hand.GetComponent<TweenPosition> ().from = Controller.instance.start_pos;
			guimanager.Hand.GetComponent<TweenPosition> ().to = Controller.instance.end_pos;
			guimanager.Hand.GetComponent<TweenPosition> ().duration = 0.5f;
			break;
		// Equal from and to make this a 0.15 s hold at end_pos; cases 4 and 5 use the same trick
		// for their pauses.
		case 2:
			guimanager.Hand.GetComponent<TweenPosition> ().from = Controller.instance.end_pos;
			guimanager.Hand.GetComponent<TweenPosition> ().to = Controller.instance.end_pos;
			guimanager.Hand.GetComponent<TweenPosition> ().duration = 0.15f;
			break;
		case 3:
			// Vertical swipe from 0.4 below end_pos.y to 0.5 above it, keeping start_pos's x and
			// z; with end_pos.y at 1.0 the hand moves from 0.6 to 1.5.
			guimanager.Hand.GetComponent<TweenPosition> ().from = new Vector3(Controller.instance.start_pos.x,Controller.instance.end_pos.y-0.4f,Controller.instance.start_pos.z);
			guimanager.Hand.GetComponent<TweenPosition> ().to = new Vector3(Controller.instance.start_pos.x,Controller.instance.end_pos.y+0.5f,Controller.instance.start_pos.z);
			guimanager.Hand.GetComponent<TweenPosition> ().duration = 0.5f;
			break;
		case 4:
			guimanager.Hand.GetComponent<TweenPosition> ().from = new Vector3(Controller.instance.start_pos.x,Controller.instance.end_pos.y+0.5f,Controller.instance.start_pos.z);
			guimanager.Hand.GetComponent<TweenPosition> ().to = new Vector3(Controller.instance.start_pos.x,Controller.instance.end_pos.y+0.5f,Controller.instance.start_pos.z);
			guimanager.Hand.GetComponent<TweenPosition> ().duration = 0.3f;
			break;
		case 5:
			guimanager.Hand.GetComponent<TweenPosition> ().from = Controller.instance.start_pos;
			guimanager.Hand.GetComponent<TweenPosition> ().to = Controller.instance.start_pos;
			guimanager.Hand.GetComponent<TweenPosition> ().duration = 0.5f;
			break;
		}
	
		// The new from and to only play through ResetToBeginning; with the checkpoint flag off the
		// fields are still rewritten, but the hand and text are hidden, which ends the loop.
		if (GUIManager.istuto_checkpoint) {
						guimanager.Hand.GetComponent<TweenPosition> ().ResetToBeginning ();
				} else {
						guimanager.Hand.SetActive (false);
						guimanager.Tutorial_Text.SetActive(false);
				}
		
	}
	public void FinishTest(){
		// Plain string match picks the tutorial; any other value leaves handStep and the tween
		// unchanged.
		if (GUIManager.str_tuto == "DoubleJump") {
						FinishDoubleJump ();
				} else if (GUIManager.str_tuto == "DoubleTap") {
						FinishDoubleTap ();
				}
	}
	//Double Tap Tutorial
	public void HandAnimationDoubleTap(){
		handStep=1;
		guimanager.Hand.SetActive (true);
		guimanager.Tutorial_Text.SetActive(true);
		guimanager.HandCircle.SetActive(true);
		// Places the circle just above and in front of end_pos, where the tap lands.
		guimanager.HandCircle.transform.localPosition = new Vector3(0,Controller.instance.end_pos.y+0.15f,Controller.instance.end_pos.z+0.08f);
		guimanager.Hand.GetComponent<TweenPosition> ().style = UITweener.Style.Once;
		guimanager.Hand.GetComponent<TweenPosition>().from = Controller.instance.start_pos;
		guimanager.Hand.GetComponent<TweenPosition>().to = Controller.instance.end_pos;		
		guimanager.Hand.GetComponent<TweenPosition>().duration = 0.3f;
		guimanager.Hand.GetComponent<TweenPosition>().enabled = true;
	}
	void FinishDoubleTap(){
		if (handStep >= 5) {
			handStep = 1;
		} else {
			handStep++;
		}
		switch (handStep) {
		case 1:
			guimanager.Hand.GetComponent<TweenPosition> ().from = Controller.instance.start_pos;
			guimanager.Hand.GetComponent<TweenPosition> ().to = Controller.instance.end_pos;		
			guimanager.Hand.GetComponent<TweenPosition> ().duration = 0.35f;
			break;
		case 2:
			guimanager.HandCircle.SetActive (true);
			guimanager.HandCircle.transform.localScale = Vector3.zero;
			// StopCoroutine with the same string name ends a ripple that is still running, so two
			// coroutines never write the circle's scale and colour at once.
			StopCoroutine ("RippleStart");
			StartCoroutine ("RippleStart");
			guimanager.Hand.GetComponent<TweenPosition> ().from = Controller.instance.end_pos;
			guimanager.Hand.GetComponent<TweenPosition> ().to = Controller.instance.start_pos;		
			guimanager.Hand.GetComponent<TweenPosition> ().duration = 0.2f;
			break;
		case 3:
			guimanager.Hand.GetComponent<TweenPosition> ().from = Controller.instance.start_pos;
			guimanager.Hand.GetComponent<TweenPosition> ().to = Controller.instance.end_pos;		
			guimanager.Hand.GetComponent<TweenPosition> ().duration = 0.35f;
			break;
		case 4:
			guimanager.HandCircle.SetActive (true);
			guimanager.HandCircle.transform.localScale = Vector3.zero;
			StopCoroutine ("RippleStart");
			StartCoroutine ("RippleStart");
			guimanager.Hand.GetComponent<TweenPosition> ().from = Controller.instance.end_pos;
			guimanager.Hand.GetComponent<TweenPosition> ().to = Controller.instance.start_pos;		
			guimanager.Hand.GetComponent<TweenPosition> ().duration = 0.1f;
			break;
		case 5:
			guimanager.Hand.GetComponent<TweenPosition> ().from = Controller.instance.start_pos;
			guimanager.Hand.GetComponent<TweenPosition> ().to = Controller.instance.start_pos;
			// A 4 s hold at start_pos leaves a pause before the tap pair repeats.
			guimanager.Hand.GetComponent<TweenPosition> ().duration = 4f;
			break;
		}
		if (GUIManager.istuto_checkpoint) {
						guimanager.Hand.GetComponent<TweenPosition> ().ResetToBeginning ();
				} else {
						guimanager.Hand.SetActive (false);
						guimanager.HandCircle.SetActive (false);
						guimanager.Tutorial_Text.SetActive (false);
				}

	}
	IEnumerator RippleStart(){
		float scale = 0.3f;
		float alpha = 1;
		// Scale grows by 1 per second from 0.3 to 0.8, so the ripple lasts about 0.5 s and alpha
		// ends near 1 − 1.2 × 0.5 = 0.4; this outlasts step 2's 0.2 s segment, so the ripple keeps
		// going into step 3.
		while(scale < 0.8f)
		{
			scale+= 1 * Time.deltaTime;
			alpha -= 1.2f*Time.deltaTime;
			guimanager.HandCircle.transform.localScale = new Vector3(scale, scale, scale);
			guimanager.HandCircle.GetComponent<MeshRenderer>().material.color = new Color(1, 1, 1, alpha);
			// Waits one frame; growth is scaled by Time.deltaTime, so its speed does not depend on
			// frame rate.
			yield return 0;
			
		}

		// The ripple only ends; the hand's tween finishing its segment advances the step.
		guimanager.HandCircle.SetActive (false);
	}
}

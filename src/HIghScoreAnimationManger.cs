using UnityEngine;

/// <summary>
/// Alternates the jump and run clips on this object's Animation component. Each Update calls the
/// current state, and a state switches to the other once its clip passes 95% of its length.
/// </summary>
public class HIghScoreAnimationManger : MonoBehaviour {
	public static HIghScoreAnimationManger instancehighscore;
	public delegate void HighScoreAnimationHandle();
	public HighScoreAnimationHandle highscoreanimationState;

	[System.Serializable]
	public class HighScoreAnimationSet
	{
		public AnimationClip animation; //the animation that will be playing
		public float speedAnimation = 1; //the animation speed
	}	
	//each posible animation need an animation set
	public HighScoreAnimationSet run;
	public HighScoreAnimationSet jump;

	// Use this for initialization
	void Start () {
	instancehighscore = this;
		highscoreanimationState = new HighScoreAnimationHandle (Jump);
		
	}
	
	// Update is called once per frame
	void Update () {
		if (highscoreanimationState != null) {
						highscoreanimationState ();
				} 
	}
	public void HighScore_Show(){
		// Restarts the cycle from Jump, the same state Start sets.
		highscoreanimationState = new HighScoreAnimationHandle (Jump);
	}
	public void Jump()
	{
		animation.Play (jump.animation.name);
		if (animation [jump.animation.name].normalizedTime > 0.95f) {
						highscoreanimationState = new HighScoreAnimationHandle (Run);
				}
	}
	
	
	public void Run()
	{
		animation.Play (run.animation.name);
		if (animation [run.animation.name].normalizedTime > 0.95f) {
			highscoreanimationState = new HighScoreAnimationHandle (Jump);
				}
	}
}

/*
 * Drives the player character's legacy Animation component through a small state machine. Update
 * calls whichever method animationState holds once per frame. Most state methods play a clip, read
 * its normalizedTime and, once it passes a threshold, assign the next state. That is usually
 * JumpLoop, which hands back to Run once the character controller is grounded. The branches read
 * and write flags on the Controller found on the same object in Start, so that component is
 * required. Turn clips scale with the ratio of the current game speed to the speed captured at
 * Start or Reset.
 */
using UnityEngine;

public class AnimationManager : MonoBehaviour {
	
	#region Run
	public AnimationSet run;
	#endregion
	
	#region Turn
	public AnimationSet turnLeft;
	
	public AnimationSet turnRight;
	#endregion
	
	#region Jump
	public AnimationSet jumpUp;
	
	public AnimationSet jumpLoop;
	
	public AnimationSet jumpDown;
	#endregion

	#region Roll
	public AnimationSet roll;
	
	#endregion
	
	#region Dead
	public AnimationSet dead;
	
	#endregion
	
	public AnimationSet sprint;
	
	public AnimationSet dead2;
	public AnimationSet powertorun;
	
	public AnimationSet jumprocket;
	public AnimationSet jumprocketup;
	public AnimationSet jumprocketdown;
	
	public AnimationSet turnleftrocket;
	public AnimationSet turnrightrocket;
	
	public AnimationSet balancing;
	public AnimationSet dead_under_barrier;
    public AnimationSet dead_bus;
	
	
	public AnimationSet scooterrightturn;
	public AnimationSet scooterleftturn;
	public AnimationSet scooterjump;
	
	
	public AnimationSet scooterrocketup;
	public AnimationSet scooterrun;
	public AnimationSet scooterjumploop;
	public AnimationSet scooterrocketdown;
	
	public AnimationSet switch1;

	public AnimationSet scooterfinish;
	
	public AnimationSet homerunning;
	
	
	public AnimationSet skateholding;
	/// <summary>
	/// Pairs a clip with a speed factor; in this class speedAnimation is read only by the scooter
	/// turns, the rocket turns and ScooterFinish.
	/// </summary>
	[System.Serializable]
	public class AnimationSet {
		public AnimationClip animation;
		public float speedAnimation=1;
	}
	
	#region animationSet1 for jump up 
	public AnimationSet1 jumpup1;
	/// <summary>
	/// Holds several jump-up clip variants; Jump picks one with the static random_jump index, so
	/// that index has to stay within the array bounds.
	/// </summary>
	[System.Serializable]
	public class AnimationSet1
	{
		public AnimationClip[] animation1;
		public float speedAnimation1=1;
	}
	#endregion
	
	
	//delegate
	public delegate void AnimationHandle();
	/// <summary>
	/// Current state: Update invokes it every frame and any state method may replace it to move on;
	/// while it is null, nothing is driven from here.
	/// </summary>
	public AnimationHandle animationState;
	
	private Controller controller;
	/// <summary>
	/// speed_Run is never raised in this class. Run and Rocket reset any value at or below their
	/// limit to 1, so clips play at speed 1, and Reset sets it back to 0.
	/// </summary>
	private float speed_Run = 0f;
	private float default_Speed_Run = 0f;
	/// <summary>
	/// Static, so every AnimationManager shares the variant index Jump reads on every frame of a
	/// jump.
	/// </summary>
	public static int random_jump;
	/// <summary>
	/// Its rotation is set back to zero when the flip in JumpSecond finishes.
	/// </summary>
	public GameObject Hover_Rotation;
	
	void Start()
	{
		controller = GetComponent<Controller>();
		// This is the baseline for the speed ratio used by turns and ScooterFinish. Reset captures
		// it again.
		default_Speed_Run = GameAttribute.gameAttribute.speed;
		// The game starts in the home-screen running clip; HomeRunning never changes
		// animationState, so another component has to assign a new state to leave it.
		animationState = HomeRunning;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (animationState != null) {
			animationState ();
		} 
	}
	
	/// <summary>
	/// Plays the run clip that matches the mode: scooter, rocket or head start, or on foot. With a
	/// head start but no rocket, it hands over to RocketDown so the landing clip follows.
	/// </summary>
	public void Run()
	{
		if(speed_Run <=2f){speed_Run = 1f;}
		if(controller.isScooter)
		{
			animation.Play(scooterrun.animation.name);
			animation[scooterrun.animation.name].speed = speed_Run;
		}//Scooter
		else if(controller.isRocket || controller.isHeadStart)
		{
			animation.Play(jumprocket.animation.name);
			animation[jumprocket.animation.name].speed = speed_Run;
			if(!controller.isRocket)animationState = RocketDown;
		}
		else if(!controller.isScooter && !controller.isRocket && !controller.isHeadStart)
		{
			animation.Play(run.animation.name);
			animation[run.animation.name].speed = speed_Run;
		}//Normal
		
		
		
		
	}
	
	
	/// <summary>
	/// Animation.Play does not rewind a clip that is already playing, so calling it every frame
	/// lets normalizedTime advance until the threshold checks fire.
	/// </summary>
	public void Jump()
	{
		controller.isRoll = false;
		if(controller.isScooter)
		{
			animation.Play(scooterjump.animation.name);
			 if(animation[scooterjump.animation.name].normalizedTime>0.99f){
				animationState = JumpLoop;
			}
		}
		else
		{
			controller.isJump = true;
			
			animation [jumpup1.animation1[random_jump].name].speed =1.7f;
			animation.Play(jumpup1.animation1[random_jump].name);
			
			// is_jump is true only between 30% and 60% of the clip, e.g. true at 0.45 and false at
			// 0.7. Past 95% both jump flags clear and the state goes to JumpLoop.
			if(animation[jumpup1.animation1[random_jump].name].normalizedTime > 0.3f && animation[jumpup1.animation1[random_jump].name].normalizedTime < 0.6f){
				
				controller.is_jump = true;
				
			
			
			}else{
				
				controller.is_jump = false;
			
			}if(animation[jumpup1.animation1[random_jump].name].normalizedTime > 0.95f){
				
				animationState = JumpLoop;
				
				controller.is_jump = false;
				controller.isJump  = false;
			
			}
			
			
		}//Normal
	}
	
	
	/// <summary>
	/// Keeps the rocket flight clip playing at speed_Run and moves to RocketDown once the
	/// Controller's rocket flag drops; on a scooter it plays the scooter run clip instead.
	/// </summary>
	public void Rocket()
	{
		
		if(controller.isScooter)
		{
			animation.Play(scooterrun.animation.name);
			if(speed_Run <=1.9f){speed_Run = 1f;}
			animation[scooterrun.animation.name].speed = speed_Run;
			if(!controller.isScooter)animationState = RocketDown;
		}//Scooter
		else
		{
			animation.Play(jumprocket.animation.name);
			if(speed_Run <=1.9f){speed_Run = 1f;}
			animation[jumprocket.animation.name].speed = speed_Run;
			if(!controller.isRocket)animationState = RocketDown;
		}//Normal
		
	}
	
	
	/// <summary>
	/// The take-off clip runs to 95%, then Rocket takes over; on foot it also sets isrocketrunanim
	/// on the Controller.
	/// </summary>
	public void RocketUp()
	{
		if(controller.isScooter)
		{
			animation.Play(scooterrocketup.animation.name);
				if(animation[scooterrocketup.animation.name].normalizedTime>0.95f){
					animationState = Rocket;
				}
		}//Scooter
		else
		{
			animation.Play(jumprocketup.animation.name);
			
			if(animation[jumprocketup.animation.name].normalizedTime>0.95f){
				controller.isrocketrunanim = true;
				animationState = Rocket;
			}
			
		}//Normal
	}
	
	/// <summary>
	/// Plays the landing clip for the current mode and at 95% falls into JumpLoop, which waits for
	/// ground contact before Run.
	/// </summary>
	public void RocketDown()
	{
		if(controller.isScooter)
		{
			animation.Play(scooterrocketdown.animation.name);
				if(animation[scooterrocketdown.animation.name].normalizedTime>0.95f){
				animationState = JumpLoop;
				}
		}//Scooter
		else
		{
			animation.Play(jumprocketdown.animation.name);
			if(animation[jumprocketdown.animation.name].normalizedTime>0.95f){
				animationState = JumpLoop;
			}
		}//Normal
	}
	
	/// <summary>
	/// On foot the balancing clip plays to 95% before JumpLoop; on a scooter it goes straight to
	/// JumpLoop.
	/// </summary>
	public void SideHit()
	{
		if(controller.isScooter)
		{
			animationState = JumpLoop;
		}//Scooter
		else
		{
			animation.Play(balancing.animation.name);
			if(animation[balancing.animation.name].normalizedTime>0.95f){
				animationState = JumpLoop;
			}
		}//Normal
	}
	
	
	/// <summary>
	/// Clears is_jump at once, then on foot plays the roll clip in the air; at 95% it levels
	/// Hover_Rotation and hands over to JumpLoop.
	/// </summary>
	public void JumpSecond()
	{
		controller.is_jump = false;
		if(controller.isScooter)
		{
			animationState = JumpLoop;
		}//Scooter
		else
		{
			animation.Play(roll.animation.name);
			if(animation[roll.animation.name].normalizedTime>0.95f){
				
				Hover_Rotation.GetComponent<Transform>().rotation = Quaternion.Euler(0f, 0f, 0f);
				
				animationState = JumpLoop;
			}
		}//Normal
	}
	
	
	/// <summary>
	/// Makes the home clip the Animation's default clip and plays it.
	/// </summary>
	public void HomeRunning()
	{	
		animation.clip = homerunning.animation;
		animation.Play();
	}
	
	
	/// <summary>
	/// Plays no clip itself and only watches the skateholding clip, so that clip must already be
	/// playing. Past 70% it sets isPlay on the Controller; past 97% it moves to JumpLoop.
	/// </summary>
	public void SkateHolding()
	{
		if(animation[skateholding.animation.name].normalizedTime > 0.7f)controller.isPlay = true;
		if(animation[skateholding.animation.name].normalizedTime > 0.97f)animationState = JumpLoop;
	}
	
	/// <summary>
	/// Starts the switch clip if it isn't playing. At the halfway point it activates the scooter
	/// through the Controller and moves to JumpLoop without waiting for the clip to end.
	/// </summary>
	public void ScooterSwitch()
	{
		if(!animation.IsPlaying(switch1.animation.name))animation.Play(switch1.animation.name);
		if(animation[switch1.animation.name].normalizedTime > 0.5f)
		{
			controller.ScooterActive();
			animationState = JumpLoop;
		}
	}
	
	/// <summary>
	/// Clears the roll and jump flags each frame, crossfades into the air loop and returns to Run
	/// once characterController.isGrounded is true. On a scooter whose is_Scooter_Ready flag is
	/// set, it calls ScooterActive instead of playing the loop.
	/// </summary>
	public void JumpLoop()
	{
		controller.isRoll = false;
		controller.is_jump = false;
		controller.isJump  = false;
		if(controller.isScooter)
		{
			if(!controller.is_Scooter_Ready)
			{
				animation.CrossFade(scooterjumploop.animation.name);
				if(controller.characterController.isGrounded)animationState = Run;
			}
			else
			{
				controller.ScooterActive();
			}
		}//scooter
		else
		{			
			animation.CrossFade(jumpLoop.animation.name);
			if(controller.characterController.isGrounded)animationState = Run;
		}//Normal
	}//End JumpLoop
	
	
	public void ScooterFinish()
	{
		animation.Play(scooterfinish.animation.name);
		// Speed is the game-speed ratio times the clip's own factor: with a baseline of 10, a
		// current speed of 12 and a factor of 1.5, the clip plays at 1.2 × 1.5 = 1.8.
		animation[(scooterfinish.animation.name)].speed = ((GameAttribute.gameAttribute.speed/default_Speed_Run) * scooterfinish.speedAnimation);
		if(animation[scooterfinish.animation.name].normalizedTime > 0.95f)
		{
			animationState = ScooterEnd;
		}
	}
	
	/// <summary>
	/// Same air loop as the scooter branch of JumpLoop but without the ready check, so it lands
	/// back in Run on ground contact.
	/// </summary>
	public void ScooterEnd()
	{
		animation.CrossFade(scooterjumploop.animation.name);
		if(controller.characterController.isGrounded)animationState = Run;
	}
	
	#region Turn Left
	public void TurnLeft()
	{
		if(controller.isScooter)
		{
			// A scooter turn starts only from the scooter run clip and goes on while its own clip
			// plays. Otherwise it drops to the air loop.
			if(!animation.IsPlaying(scooterrun.animation.name) && !animation.IsPlaying(scooterleftturn.animation.name))
			{
				animationState = JumpLoop;
				return;
			}
			animation.Play(scooterleftturn.animation.name);
			animation[scooterleftturn.animation.name].speed = ((GameAttribute.gameAttribute.speed/default_Speed_Run) * scooterleftturn.speedAnimation);
			
			if(animation[scooterleftturn.animation.name].normalizedTime > 0.99f)
			{
				animationState = JumpLoop;
			}
		}
		else
		{
			animation.Play(turnLeft.animation.name);
			// On foot the ratio is doubled: a baseline of 10 and a current speed of 15 give 1.5 ×
			// 2 = 3. The turn ends at 99% in JumpLoop, which moves to Run on the next frame if
			// grounded.
			animation[turnLeft.animation.name].speed = (GameAttribute.gameAttribute.speed/default_Speed_Run) * 2f;
			
			if(animation[turnLeft.animation.name].normalizedTime > 0.99f)
			{
				animationState = JumpLoop;
			}
		}
	}
	
	
	/// <summary>
	/// Rocket turns play at their fixed speedAnimation, not scaled by game speed. On foot
	/// isrocketturn stays true while the clip runs; at 95% it clears, isrocketrunanim is set and
	/// Rocket resumes.
	/// </summary>
	public void TurnLeftRocket()
	{
		if(controller.isScooter)
		{
			animation.Play(scooterleftturn.animation.name);
			animation[scooterleftturn.animation.name].speed = scooterleftturn.speedAnimation;

			if(animation[scooterleftturn.animation.name].normalizedTime > 0.95f)
			{
				controller.isrocketrunanim = true;
				animationState = Rocket;
				controller.isrocketturn = false;
			}
		}
		else
		{
			controller.isrocketturn = true;
			animation.Play(turnleftrocket.animation.name);
			animation[turnleftrocket.animation.name].speed = turnleftrocket.speedAnimation;
			
			if(animation[turnleftrocket.animation.name].normalizedTime > 0.95f)
			{
	
				controller.isrocketrunanim = true;
				animationState = Rocket;
				controller.isrocketturn = false;
				
			}
		}
	}
	#endregion
	
	#region Turn Right Rocket

	
	
	/// <summary>
	/// Mirror of TurnLeftRocket using the right-turn clips.
	/// </summary>
	public void TurnRightRocket()
	{
		if(controller.isScooter)
		{
			animation.Play(scooterrightturn.animation.name);
			animation[scooterrightturn.animation.name].speed = scooterrightturn.speedAnimation;
			
			if(animation[scooterrightturn.animation.name].normalizedTime > 0.95f)
			{
				controller.isrocketrunanim = true;
				animationState = Rocket;
				controller.isrocketturn = false;
			}
		}
		else
		{
			controller.isrocketturn = true;
			animation.Play(turnrightrocket.animation.name);
			animation[turnrightrocket.animation.name].speed = turnrightrocket.speedAnimation;
			
			if(animation[turnrightrocket.animation.name].normalizedTime > 0.95f)
			{
		
				controller.isrocketrunanim = true;
				animationState = Rocket;
				controller.isrocketturn = false;
			}
		}
	}
	#endregion
	/// <summary>
	/// Mirror of TurnLeft: the scooter turn needs the scooter run or right-turn clip playing,
	/// otherwise it drops to JumpLoop.
	/// </summary>
	public void TurnRight()
	{
		if(controller.isScooter)
		{
			if(!animation.IsPlaying(scooterrun.animation.name) && !animation.IsPlaying(scooterrightturn.animation.name))
			{
				animationState = JumpLoop;
				return;
			}
			animation.Play(scooterrightturn.animation.name);
			animation[scooterrightturn.animation.name].speed = ((GameAttribute.gameAttribute.speed/default_Speed_Run) * scooterrightturn.speedAnimation);
			
			if(animation[scooterrightturn.animation.name].normalizedTime > 0.99f)
			{
				animationState = JumpLoop;
			}
		}
		else
		{
			animation.Play(turnRight.animation.name);
			animation[turnRight.animation.name].speed = (GameAttribute.gameAttribute.speed/default_Speed_Run) * 2f;
			
			if(animation[turnRight.animation.name].normalizedTime > 0.99f)
			{
				animationState = JumpLoop;
			}
		}
	}
	
	
	
	#region Roll
	
	/// <summary>
	/// Ignored during a rocket flight, which leaves the state unchanged. isRoll stays true until
	/// the clip passes 95%; then it clears, a scooter roll also sets isSwitch, and the state
	/// returns to Run.
	/// </summary>
	public void Roll()
	{
		if(controller.isRocket) return;
			
			animation.Play(roll.animation.name);
			if(animation[roll.animation.name].normalizedTime > 0.95f)
			{
				controller.isRoll = false;
				if(controller.isScooter)
				{
					controller.isSwitch = true;
				}
				animationState = Run;
			}
			else {controller.isRoll = true;}
	}
	#endregion
	

	/// <summary>
	/// The death states only play their clip and never assign a new state, so the clip holds until
	/// another component sets animationState.
	/// </summary>
	public void Dead()
	{
		animation.Play(dead.animation.name);
	}
	
	public void Sprint()
	{
		animation.Play(sprint.animation.name);
	}
	
	public void PowerToRun()
	{
		animation.Play(powertorun.animation.name);
		if(animation[powertorun.animation.name].normalizedTime > 0.95f)
		{
			animationState = Run;
		}
	}
	
	
	
	public void Dead2()
	{
		animation.Play(dead2.animation.name);
	}
	
	
	public void Dead_Under_Barrier()
	{
		animation.Play(dead_under_barrier.animation.name);	
	}
    public void Dead_Bus()
    {
        animation.Play(dead_bus.animation.name);
    }
	/// <summary>
	/// Rearms speed_Run for the clamp in Run and recaptures the current game speed as the baseline
	/// for the speed ratios.
	/// </summary>
	public void Reset()
	{
		speed_Run = 0f;
		default_Speed_Run = GameAttribute.gameAttribute.speed;
	}
}

/*
 * Drives the player of a three-lane runner. Update reads keyboard or pointer input into
 * directInput once per frame, and FixedUpdate passes it to UpdateAction, which moves the
 * CharacterController forward, shifts it between lanes at x = -2, 0 and 2, and runs jumps and
 * rolls; the input is then cleared. Side collisions open a three-second danger window, and a
 * second side hit inside it costs a life. Each power-up sets a time field and starts a coroutine
 * that counts it down and then undoes its effect, while UndoActivePowers zeroes every running
 * timer on reset. State is shared through static members of GameAttribute, GUIManager,
 * SoundManager and Achivements, and the tutorial gates input through GUIManager.str_tuto and
 * istuto_checkpoint.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Start fetches both required components with GetComponent, so these attributes make sure they
/// exist on the same object.
/// </summary>
[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(AnimationManager))]

public class Controller : MonoBehaviour
{
    public CoinRotation coinRotate;
    /// <summary>
    /// magnet is a scene object that is shown while the magnet power runs. The Start, Blast and End
    /// particles are prefabs that initEffect spawns, while HoverMachineLight_Particle is a scene
    /// object that is toggled on and off.
    /// </summary>
    public GameObject magnet, HoverMachineStart_Particle,HoverMachineStart_Particle1,HoverMachineBlast_Particle,HoverMachineEnd_Particle,HoverMachineLight_Particle;
    /// <summary>
    /// gravity is taken from moveDir.y each step as gravity * deltaTime. speedMove is overwritten
    /// from GameAttribute speed at every move. jumpValue is added once for a jump, 1.15 times for
    /// the air jump, and taken away three times over by QuickGround.
    /// </summary>
    public float gravity, speedMove = 5f, jumpValue;
    /// <summary>
    /// Holds the value that CreateDB writes to, or reads from, PlayerPrefs.
    /// </summary>
    private float duration;
    /// <summary>
    /// Armed on a key press or pointer press and cleared once one direction has been read, so one
    /// press or swipe gives one command.
    /// </summary>
    bool activeInput;

    [HideInInspector]
    public bool isJump, isRoll, isDoubleJump, isRocket, isHeadStart, isMultiplier5X, isMultiply, isScooter,isSwitch;
    [HideInInspector]
    public CharacterController characterController;

    [HideInInspector]
    public float timeSprint, timeSlow, timeMagnet, timeMultiply, timeScooter, timeHeadStart, timeMultiplier5X, timeJump, timeRocket;
    public GameObject Scooter_Gameobject, Hoverboard_Gameobject;

    /// <summary>
    /// Armed by a grounded jump while isDoubleJump is set, and spent by the one air jump it allows.
    /// </summary>
    private bool jumpSecond;
    /// <summary>
    /// Forward and vertical velocity. Its z is zeroed before the forward part is added each step,
    /// so forward speed never builds up, while y carries jumps and gravity and is zeroed on the
    /// ground.
    /// </summary>
    private Vector3 moveDir;
    /// <summary>
    /// Pointer reference point for swipes. TouchInput overwrites it every frame, while the angle
    /// readers keep the press point until release.
    /// </summary>
    private Vector2 currentPos;

    public bool keyInput, touchInput;
    public enum DirectionInput { Null, Left, Right, Up, Down, DoubleTap }
    /// <summary>
    /// Written by the input readers and the gesture events, and reset to Null after each
    /// UpdateAction, so a command acts in one physics step.
    /// </summary>
    DirectionInput directInput = DirectionInput.Null;

    public enum Position { Middle, Left, Right };
    /// <summary>
    /// Each lane has a fixed x in CheckLane: Middle is 0, Left is -2 and Right is 2.
    /// </summary>
    public Position positionStand = Position.Middle;

    AnimationManager animationManager;
    /// <summary>
    /// Lateral velocity, added to moveDir in Move. It is steered to 6 units per second toward the
    /// target lane and zeroed on arrival.
    /// </summary>
    Vector3 direction;
    Vector3 currentPosCharacter;
    public static Controller instance;
    /// <summary>
    /// isrocketturn is set by a turn made in flight and keeps MoveForward from switching to the
    /// Rocket clip. isLaneChange is set on each lane change and is not cleared in this class.
    /// </summary>
    public bool isrocketrunanim, isrocketturn,isGymnasticskill,isLaneChange;
    public bool isPlay;
    public GameObject Particle_JetPack;

    GUIManager guimanager;
    GameController game_controller;
    /// <summary>
    /// Marks a sprint started by save-me or by the end of a rocket. The end of that sprint then
    /// skips the PowerActive decrement and the end sounds, since no pickup counted it.
    /// </summary>
    bool issaveme;
	
	public bool isrunStart;
    /// <summary>
    /// While true, MoveForward applies no gravity. Reset paths and a roll clear it.
    /// </summary>
    public bool is_jump;
    /// <summary>
    /// Set by a side hit. It blocks further side-hit checks and most input until one second passes
    /// in CheckSideCollision, or until CheckLane finds the player centred in its lane.
    /// </summary>
    bool checkSideCollision;
    /// <summary>
    /// Zero means no danger window is open. TimerStart counts it up to 3 and then resets it, and
    /// SideCollisionTimer reads it to choose between warning and death.
    /// </summary>
    float countDelayInput, sideHitTime;
    #region Action
    /// <summary>
    /// Entering an item trigger collects the item. Entering a trigger tagged Ground marks its
    /// Collision_Test as hit and reports the hit.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Item")
        {
			// An item that is still running its absorb coroutines is stopped and has its flag
			// cleared before ItemGet, so collection is not run against a pull that is still in
			// motion.
			if(col.GetComponent<Item>().useAbsorb)
			{
				col.GetComponent<Item> ().useAbsorb=false;
				col.GetComponent<Item> ().StopAllCoroutines ();
			}
            col.GetComponent<Item>().ItemGet();
            
        }
        else if (col.tag == "Ground")
        {
            col.GetComponent<Collision_Test>().iscol = true;
            col.GetComponent<Collision_Test>().PlayerHit();          
        }
       
    }
    /// <summary>
    /// Pairs with the Ground branch of OnTriggerEnter, so the Collision_Test is told when the
    /// player leaves it.
    /// </summary>
    void OnTriggerExit(Collider col)
    {
        if (col.tag == "Ground")
        {
            col.GetComponent<Collision_Test>().PlayerHitExit();
        }
    }
    /// <summary>
    /// Called for every contact during a Move. The iscol check makes PlayerHit run once per
    /// obstacle, and the two excluded CollideWith kinds never report a hit through this path.
    /// </summary>
    private void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if(hit.transform.GetComponent<Collision_Test>()&& hit.transform.GetComponent<Collision_Test>().col_with!=Collision_Test.CollideWith.Tata_407_Jump&& hit.transform.GetComponent<Collision_Test>().col_with != Collision_Test.CollideWith.Tunne_Stone)
        {
            if(!hit.transform.GetComponent<Collision_Test>().iscol)
            {
                hit.transform.GetComponent<Collision_Test>().iscol = true;
                hit.transform.GetComponent<Collision_Test>().PlayerHit();
            }
        }
    }
    /// <summary>
    /// Caches the scene objects named GUI_Player and GameController. If either is missing, Find
    /// returns null and the GetComponent call throws.
    /// </summary>
    void Start()
    {
        instance = this;
        guimanager = GameObject.Find("GUI_Player").GetComponent<GUIManager>();
        game_controller = GameObject.Find("GameController").GetComponent<GameController>();
        characterController = this.GetComponent<CharacterController>();
        animationManager = this.GetComponent<AnimationManager>();
        speedMove = GameAttribute.gameAttribute.speed;
        jumpSecond = false;
        magnet.SetActive(false);
        Particle_JetPack.SetActive(false);
        // Shows the hoverboard and hides the scooter and its light at the start.
        ScooterDeactivate();
    }

    #region Play-Reset

    /// <summary>
    /// Turns back on the collider that MoveBack turns off at death, then enters the board-holding
    /// start.
    /// </summary>
    public void Play()
    {
        characterController.collider.enabled=true;
        PlayWait();
    }
    
    void PlayWait()
    {

        animationManager.animationState = animationManager.SkateHolding;
        // SkateHolding waits on this clip, so it is started here.
        animation.Play(animationManager.skateholding.animation.name);
        CameraFollow.instance.isplaybtn = true;
        WaitStart();
    }
    /// <summary>
    /// Puts the player at the start point (0, 0.05, -4.2) in the middle lane and clears jump, roll
    /// and danger state. The steps must stay in this order: StopAllCoroutines runs before
    /// UndoActivePowers.
    /// </summary>
    public void Reset()
    {
       this.transform.position = new Vector3(0f, 0.05f, -4.2f);
        GameObject.FindGameObjectWithTag("Skateboard1").GetComponent<SkateBoardCtrl>().SkateboardReset();
        this.animation.Stop();
        animationManager.animationState = animationManager.HomeRunning;
        positionStand = Position.Middle;
        jumpSecond = false;
        isRoll = false;
        is_jump = false;
        sideHitTime = 0f;
        animationManager.Reset();
        // The countdown coroutines are stopped first. Otherwise, once UndoActivePowers zeroes
        // their timers, they would leave their loops and run their end code too, taking
        // PowerActive down a second time.
        this.StopAllCoroutines();
        UndoActivePowers();
    }
        /// <summary>
        /// Does the same as Reset, but first activates the GameObject, so it also works on a
        /// deactivated player.
        /// </summary>
        void WaitReset()
    {
        this.gameObject.SetActive(true);
        this.transform.position = new Vector3(0f, 0.05f, -4.2f);
        GameObject.FindGameObjectWithTag("Skateboard1").GetComponent<SkateBoardCtrl>().SkateboardReset();
        this.animation.Stop();
        animationManager.animationState = animationManager.HomeRunning;
        positionStand = Position.Middle;
        jumpSecond = false;
        isRoll = false;
        is_jump = false;
        sideHitTime = 0f;
        animationManager.Reset();
        this.StopAllCoroutines();
        UndoActivePowers();
    }
    

    /// <summary>
    /// Revives the player where it stands. x is snapped to 0 while y and z are kept, powers and
    /// danger state are cleared, and a half-second sprint at the current speed is started.
    /// </summary>
    public void SaveMeReset()
    {
        characterController.collider.enabled = true;
        this.transform.position = new Vector3(0f, this.transform.position.y, this.transform.position.z);
        animationManager.animationState = animationManager.Run;
        initEffect(HoverMachineStart_Particle);
        positionStand = Position.Middle;
        jumpSecond = false;
        isRoll = false;
        is_jump = false;
        sideHitTime = 0f;
        magnet.SetActive(false);
        GameObject.FindGameObjectWithTag("Skateboard1").GetComponent<SkateBoardCtrl>().SkateboardReset();
        this.StopAllCoroutines();
        UndoActivePowers();
        WaitStart();
        SoundManager.instance.PlayingSound("SaveMeSound");
        // Must be set after UndoActivePowers, which clears issaveme in its sprint branch, and
        // before Sprint, so this sprint skips the in-game music change and its end skips the
        // PowerActive decrement.
        issaveme = true;
        Sprint(GameAttribute.gameAttribute.speed, .5f);
    }
    /// <summary>
    /// For each timer above zero, sets it to 0 and reverses the side effects that its coroutine end
    /// would undo. GameAttribute speed is not rebuilt here.
    /// </summary>
    void UndoActivePowers()
    {
        // The scooter branch goes through DestroyScooter, which also counts a crash and takes one
        // off PowerActive.
        if (timeScooter > 0)
        {
            isScooter = false;
            timeScooter = 0;
            game_controller.is_StopAddSpeed = false;
            DestroyScooter();

        }
        if (timeRocket > 0)
        {
            timeRocket = 0;
            // PowerActive counts running powers, so each power that ends takes exactly one off it.
            GUIManager.PowerActive--;
            game_controller.is_StopAddSpeed = false;
            isRocket = false;
            Particle_JetPack.SetActive(false);
            PatternSystem.instance.isrocket = false;
        }
        
        if (timeMultiply > 0)
        {
            timeMultiply = 0;
            GUIManager.PowerActive--;
            // Reverses the +2 that Multiply adds to the score level.
            GUIManager.Current_TaskLevel -= 2;
            isMultiply = false;
        }
        
        if (timeHeadStart > 0)
        {
            timeHeadStart = 0;
            GUIManager.PowerActive--;
            game_controller.is_StopAddSpeed = false;
            SoundManager.instance.Bgm_PitchLow(); 
            Particle_JetPack.SetActive(false);
            isHeadStart = false;
            isrocketrunanim = false;
        }
        
        if (timeJump > 0)
        {
            timeJump = 0;
            GUIManager.PowerActive--;
            isDoubleJump = false;
        }
        
        if (timeMagnet > 0)
        {
            timeMagnet = 0;
            GUIManager.PowerActive--;
            magnet.SetActive(false);
        }
        
        if (timeMultiplier5X > 0)
        {
            timeMultiplier5X = 0;
            // Reverses the +5 that Multiplier5X adds.
            GUIManager.Current_TaskLevel -= 5;
            GUIManager.PowerActive--;
            isMultiplier5X = false;
        }
        
        if (timeSlow > 0)
        {
            timeSlow = 0;
            GUIManager.PowerActive--;
            game_controller.is_StopAddSpeed = false;
            SoundManager.instance.Bgm_PitchLow();
        }
        
        if (timeSprint > 0)
        {
            timeSprint = 0;
            // A sprint started by save-me or a rocket end was never counted in PowerActive, so
            // nothing is taken off for it.
            if (!issaveme)
            {
                GUIManager.PowerActive--;
            }
            game_controller.is_StopAddSpeed = false;
            issaveme = false;
            SoundManager.instance.Bgm_PitchLow();
        }

    }
    void WaitStart()
    {

    }
    #endregion
    void Update()
    {
        // Input is read each frame by its switches. While the tutorial runs, the touch variant is
        // the one that clears its checkpoints.
        if (keyInput)
        {
            KeyInput();
        }
        if (touchInput)
        {
            if (GUIManager.istutorial)
            {
                DirectionAngleInput_Tuto();
            }
            else
            {
                TouchInput();
            }
        }
    }
    /// <summary>
    /// Movement runs in the physics step. Clearing directInput afterwards stops one command from
    /// repeating in later steps.
    /// </summary>
    void FixedUpdate()
    {
            UpdateAction();
            directInput = DirectionInput.Null;
    }

    /// <summary>
    /// While the player has lives, it moves only when playing and unpaused. If play was pressed but
    /// the game is paused or not playing, the animation is stopped. With no lives left, once level
    /// loading is complete, the player is pulled back and the game is reset.
    /// </summary>
    void UpdateAction()
    {
        if (GameAttribute.gameAttribute.life > 0)
        {
            if (!GameAttribute.gameAttribute.pause && GameAttribute.gameAttribute.isPlaying)
            {
                #region Character_Move
                CheckLane();
                MoveForward();
                #endregion
            }
            else if (guimanager.isplaybtn)
            {
                animation.Stop();
            }
        }
        else if (PatternSystem.instance.loadingComplete && guimanager.isplaybtn && GameAttribute.gameAttribute.isPlaying)
        {
            MoveBack();
            game_controller.ResetGame();
        }
    }
    /// <summary>
    /// Pulls the player back 0.5 in z within a single call. Each loop pass lerps by 2 * deltaTime
    /// until the gap is under 0.05. At deltaTime 0.02 the gap shrinks 4% per pass, so 0.5 * 0.96^n
    /// &lt; 0.05 takes 57 passes in the same frame.
    /// </summary>
    void MoveBack()
    {
        float newPosZ = this.transform.position.z - .5f;
        Vector3 sinkingPos = this.transform.position;
        bool reachedBack = false;
        while (!reachedBack)
        {
            sinkingPos.y -= 1f * Time.deltaTime;
            this.transform.position = Vector3.Lerp(this.transform.position, new Vector3(this.transform.position.x, this.transform.position.y, newPosZ), 2f*Time.deltaTime);
            if ((this.transform.position.z - newPosZ) < 0.05f)
            {
                reachedBack = true;
            }

        }
        // With the collider off, no more hits or triggers reach the player until Play turns it
        // back on.
        characterController.collider.enabled = false;
    }
    /// <summary>
    /// Reads GameAttribute speed, handles jump, air jump and quick fall, then moves the controller.
    /// Rocket or head start holds the player at height 4 with 1.5 times the forward speed, and
    /// otherwise gravity applies.
    /// </summary>
    void MoveForward()
    {
        speedMove = GameAttribute.gameAttribute.speed;

        // On the ground all velocity is zeroed each step, so gravity builds again from 0 after
        // every landing.
        if (characterController.isGrounded)
        {
            moveDir = Vector3.zero;
            isJump = false;
            if (directInput == DirectionInput.Up)
            {
                isGymnasticskill = true;
                Jump();
                // jumpSecond is armed only when the double-jump power is active, which gives
                // exactly one air jump per grounded jump.
                if (isDoubleJump && !jumpSecond)
                {
                    jumpSecond = true;
                }
            }
        }
        else
        {
            if (directInput == DirectionInput.Down)
            {
                QuickGround();
            }

            if (directInput == DirectionInput.Up && jumpSecond)
            {
                isGymnasticskill = true;
                SecondJump();
                jumpSecond = false;
            }

            // Any airborne state not in this list falls back to the jump-loop clip.
            if (animationManager.animationState != animationManager.Jump && animationManager.animationState != animationManager.JumpSecond
              && animationManager.animationState != animationManager.Roll && !isRocket && !isScooter && !isHeadStart
              && animationManager.animationState!=animationManager.SkateHolding)
            {
                animationManager.animationState = animationManager.JumpLoop;
            }



        }
		// While a tutorial step waits, the method returns before any Move, so the player stands
		// still until the expected gesture clears the checkpoint.
		if (GUIManager.istuto_checkpoint) {
			return;
		}
        // Flight climbs to y = 4 at speedMove units per second. The Rocket clip starts only once
        // that height is reached and no flight turn is playing.
        if (isRocket || isHeadStart)
        {
            Vector3 RocketPos = new Vector3(transform.position.x, 4f, transform.position.z);
            if (transform.position != RocketPos)
            {
                transform.position = Vector3.MoveTowards(transform.position, RocketPos, speedMove * Time.deltaTime);
            }

            if ((transform.position == RocketPos) && isrocketrunanim && !isrocketturn)
            {
                animationManager.animationState = animationManager.Rocket;
            }

            moveDir.z = 0;
            // Example: with speedMove 10, flight moves forward at 15 units per second.
            moveDir += transform.TransformDirection(Vector3.forward * (speedMove * 1.5f));
            CheckSideCollision();
            characterController.Move((moveDir + direction) * Time.deltaTime);
        }
        else
        {
            moveDir.z = 0;
            moveDir += transform.TransformDirection(Vector3.forward * speedMove);
            if (!is_jump)
            {
                // Example: with gravity 20 and a step of 0.02 s, vertical velocity drops by 0.4
                // per step.
                moveDir.y -= gravity * Time.deltaTime;
            }

            CheckSideCollision();
            // direction adds the lateral lane steering to the forward and vertical velocity.
            characterController.Move((moveDir + direction) * Time.deltaTime);
        }
    }
    /// <summary>
    /// A side hit is a collision flag equal to Sides, or to Sides with Below. In an outer lane, a
    /// hit before reaching the lane edge at ±1.95 sends the player back to Middle. In the middle, a
    /// hit at |x| up to 0.5 keeps Middle and beyond that picks the side lane: x = -0.3 stays
    /// Middle, while x = -0.7 becomes Left.
    /// </summary>
    void CheckSideCollision()
    {
        if (positionStand == Position.Right && ((characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below)) || (characterController.collisionFlags == CollisionFlags.Sides)))
        {
            if (transform.position.x < 1.95f && !checkSideCollision)
            {
                CameraFollow.instance.ActiveShake();
                positionStand = Position.Middle;
                checkSideCollision = true;
                SoundManager.instance.PlayingSound2("SideHit2");
                SoundManager.instance.PlayingSound("SideHit");
                animationManager.animationState = animationManager.SideHit;
                SideCollisionTimer();
            }
        }
        if (positionStand == Position.Left && ((characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below)) || (characterController.collisionFlags == CollisionFlags.Sides)))
        {
            if (transform.position.x > -1.95f && !checkSideCollision)
            {
                CameraFollow.instance.ActiveShake();
                positionStand = Position.Middle;
                checkSideCollision = true;
                SoundManager.instance.PlayingSound2("SideHit2");
                SoundManager.instance.PlayingSound("SideHit");
                animationManager.animationState = animationManager.SideHit;
                SideCollisionTimer();
            }
        }
        if (positionStand == Position.Middle && ((characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below)) || (characterController.collisionFlags == CollisionFlags.Sides)))
        {

            if (transform.position.x < -0.05f && !checkSideCollision)
            {
                CameraFollow.instance.ActiveShake();
                if (transform.position.x > -.5f)
                {
                    positionStand = Position.Middle;
                }
                else
                {
                    positionStand = Position.Left;
                }
                SoundManager.instance.PlayingSound2("SideHit2");
                SoundManager.instance.PlayingSound("SideHit");
                animationManager.animationState = animationManager.SideHit;
                SideCollisionTimer();
                checkSideCollision = true;
            }
            else if (transform.position.x > 0.05f && !checkSideCollision)
            {
                CameraFollow.instance.ActiveShake();
                if (transform.position.x < .5f)
                {
                    positionStand = Position.Middle;
                }
                else
                {
                    positionStand = Position.Right;
                }
                checkSideCollision = true;
                SoundManager.instance.PlayingSound2("SideHit2");
                SoundManager.instance.PlayingSound("SideHit");
                animationManager.animationState = animationManager.SideHit;
                SideCollisionTimer();
            }


        }
        // Keeps the lockout for one second. Example: with 50 steps of 0.02 s, the counter reaches
        // 1 and clears the flag.
        if (checkSideCollision)
        {

            countDelayInput += Time.deltaTime;
            if (countDelayInput >= 1f)
            {
                checkSideCollision = false;
                countDelayInput = 0;
            }
        }
    }

    /// <summary>
    /// The first hit, when sideHitTime is 0, opens the three-second danger window, unless a scooter
    /// or sprint timer is running, in which case the hit costs nothing. A hit after the window has
    /// run more than 0.01 s costs a life and plays the death state. Example: a hit 1.2 s after the
    /// first is fatal.
    /// </summary>
    void SideCollisionTimer()
    {
        if (sideHitTime == 0f)
        {
                if (timeScooter <= 0.0f&&timeSprint <= 0.0f)
                {
                    StartCoroutine("TimerStart");
                    guimanager.StartCoroutine("DangerScreen");
                }
        }
        else if (sideHitTime > 0.01f)
        {
            GameAttribute.gameAttribute.life--;
            guimanager.TotalDeath++;
            GameAttribute.gameAttribute.ActiveShakeCamera();
            animationManager.animationState = animationManager.Dead2;
            SoundManager.instance.PlayingSound("GameOver");
            guimanager.StartCoroutine("DangerScreen_Close");
        }
    }
    /// <summary>
    /// Counts real frame time, ignoring pause, up to 3 seconds. It then closes the window by
    /// resetting sideHitTime to 0, so the next hit counts as a first hit again.
    /// </summary>
    IEnumerator TimerStart()
    {
        while (sideHitTime < 3f)
        {
            sideHitTime += 1f * Time.deltaTime;
            yield return null;
        }
        sideHitTime = 0;
        guimanager.StartCoroutine("DangerScreen_Close");
    }
    /// <summary>
    /// Example: with jumpValue 8, vertical velocity drops by 24 at once.
    /// </summary>
    void QuickGround()
    {
        moveDir.y -= jumpValue * 3;
    }
    void RocketState()
    {
        animationManager.animationState = animationManager.RocketUp;
    }
    void Jump()
    {
        moveDir.y += jumpValue;
        SoundManager.instance.PlayingSound("Jump");
        // Random.Range with int bounds leaves out the upper bound, so the jump variant is 0 to 3.
        AnimationManager.random_jump = UnityEngine.Random.Range(0, 4);
        animationManager.animationState = animationManager.Jump;
        Achivements.instance.MissionJump++;
        Achivements.instance.Onerun_Mission_Jump++;
    }

    /// <summary>
    /// Adds to the vertical velocity the player still has. Example: with jumpValue 8 it adds 9.2,
    /// on top of whatever gravity has left.
    /// </summary>
    void SecondJump()
    {
        animationManager.animationState = animationManager.JumpSecond;
        moveDir.y += jumpValue * 1.15f;
    }

    /// <summary>
    /// Turns a Left or Right command into a new lane and a turn clip, then steers direction toward
    /// that lane's x until the player arrives, and last handles a roll.
    /// </summary>
    void CheckLane()
    {
            // On the ground the bike's run clip keeps playing, since its turn starts from it.
            #region
            if (positionStand == Position.Middle)
            {
                if (directInput == DirectionInput.Right)
                {
                    if (characterController.isGrounded)
                    {
                        if (!isScooter) animation.Stop();
                        animationManager.animationState = animationManager.TurnRight;
                    }
                    else
                    {
                        if (isRocket||isHeadStart)
                        {
                            animation.Stop();
                            // Set so that MoveForward holds back the Rocket clip while the turn
                            // clip plays.
                            isrocketturn = true;
                            animationManager.animationState = animationManager.TurnRightRocket;
                        }
                        else
                        {
                            animation.Stop();
                            animationManager.animationState = animationManager.TurnRight;
                        }

                    }

                    positionStand = Position.Right;
                    isLaneChange = true;
                    SoundManager.instance.PlayingSound("Step");
                }
                else if (directInput == DirectionInput.Left)
                {
                    if (characterController.isGrounded)
                    {
                        if (!isScooter) animation.Stop();
                        animationManager.animationState = animationManager.TurnLeft;
                    }
                    else
                    {
                        if (isRocket||isHeadStart)
                        {
                            animation.Stop();
                            isrocketturn = true;
                            animationManager.animationState = animationManager.TurnLeftRocket;

                        }
                        else
                        {
                            animation.Stop();
                            animationManager.animationState = animationManager.TurnLeft;
                        }


                    }
                    positionStand = Position.Left;
                    isLaneChange = true;
                    SoundManager.instance.PlayingSound("Step");
                }
                // Lerp clamps its factor at 1. With deltaTime 0.02, the factor 500 * 0.02 = 10
                // sets direction straight to 6 units per second toward the lane.
                if (this.transform.position.x > .5f)
                {
                    direction = Vector3.Lerp(direction, Vector3.left * 6.0f, Time.deltaTime * 500f); //*500
                }
                else if (this.transform.position.x < -.5f)
                {
                    direction = Vector3.Lerp(direction, Vector3.right * 6.0f, Time.deltaTime * 500f); //*500
                }
                else
                {
                    // Within ±0.5 of the centre, the player is snapped to x = 0. The factor 100 *
                    // deltaTime is 2 at 0.02 s, which clamps to 1. Arrival also ends the side-hit
                    // input lockout early.
                    direction = Vector3.zero;
                    checkSideCollision = false;
                    this.transform.position = Vector3.Lerp(this.transform.position, new Vector3(0f, this.transform.position.y, this.transform.position.z), 100f * Time.deltaTime);
                }
            }
            #endregion
            #region
            else if (positionStand == Position.Left)
            {
                // The left lane has no lane further left, so only a Right command is handled here.
                if (directInput == DirectionInput.Right)
                {
                    if (characterController.isGrounded)
                    {
                        if (!isScooter) animation.Stop();
                        animationManager.animationState = animationManager.TurnRight;
                    }
                    else
                    {
                        if (isRocket || isHeadStart)
                        {
                            animation.Stop();
                            isrocketturn = true;
                            animationManager.animationState = animationManager.TurnRightRocket;

                        }
                        else
                        {
                            animation.Stop();
                            animationManager.animationState = animationManager.TurnRight;
                        }


                    }
                    positionStand = Position.Middle;
                    isLaneChange = true;
                    SoundManager.instance.PlayingSound("Step");
                }

                // The player is steered left until x reaches -2, then snapped onto it.
                if (this.transform.position.x > -2.0f)
                {
                    direction = Vector3.Lerp(direction, Vector3.left * 6.0f, Time.deltaTime * 500f); //*500
                }
                else
                {
                    direction = Vector3.zero;
                    checkSideCollision = false;
                    this.transform.position = Vector3.Lerp(this.transform.position, new Vector3(-2.0f, this.transform.position.y, this.transform.position.z), 100f * Time.deltaTime);
                }
            }
            #endregion
            #region
            else if (positionStand == Position.Right)
            {
                if (directInput == DirectionInput.Left)
                {
                    if (characterController.isGrounded)
                    {
                        if (!isScooter) animation.Stop();
                        animationManager.animationState = animationManager.TurnLeft;
                    }
                    else
                    {
                        if (isRocket || isHeadStart)
                        {
                            animation.Stop();
                            isrocketturn = true;
                            animationManager.animationState = animationManager.TurnLeftRocket;

                        }
                        else
                        {
                            animation.Stop();
                            animationManager.animationState = animationManager.TurnLeft;
                        }


                    }
                    positionStand = Position.Middle;
                    isLaneChange = true;
                    SoundManager.instance.PlayingSound("Step");
                }

                // The player is steered right until x reaches 2, then snapped onto it.
                if (this.transform.position.x < 2.0f)
                {
                    direction = Vector3.Lerp(direction, Vector3.right * 6.0f, Time.deltaTime * 500f); //*500
                }
                else
                {
                    direction = Vector3.zero;
                    checkSideCollision = false;
                    this.transform.position = Vector3.Lerp(this.transform.position, new Vector3(2.0f, this.transform.position.y, this.transform.position.z), 100f * Time.deltaTime);
                }
            }
            #endregion

            // A roll is refused during rocket flight or while isScooter is set. It stops any jump
            // hold and counts roll achievements, with an extra count when the lane is Middle.
            if (directInput == DirectionInput.Down && !isRocket && !isScooter)
            {
                
                isGymnasticskill = true;
                if (timeScooter > 0)
                {
                    // Only the scooter and light objects are hidden. timeScooter and its countdown
                    // keep running.
                    ScooterDeactivate();
                }
                
                animation.Stop();
                is_jump = false;
                animationManager.animationState = animationManager.Roll;
                Achivements.instance.Mission_Roll++;
                Achivements.instance.Onerun_Mission_Roll++;
                if(positionStand == Position.Middle)
                {
                    Achivements.instance.Mission_Roll_Middle_lane++;
                }
                SoundManager.instance.PlayingSound("Roll");
            }
    }

    /// <summary>
    /// Any key press arms one command. Arrow keys are read as held, with priority Left, Right, Up,
    /// Down, then a press of A. While not armed, or during side-hit lockout, directInput is forced
    /// to Null each frame.
    /// </summary>
    void KeyInput() {
        if (Input.anyKeyDown)
            activeInput = true;
        
        if ((activeInput)&& !checkSideCollision)
        {
			if(Input.GetKey(KeyCode.LeftArrow))
            {
                directInput = DirectionInput.Left;
                activeInput = false;
				// A key that matches the current tutorial step clears the checkpoint, so movement
				// resumes.
				if (GUIManager.str_tuto == "TurnLeft" || GUIManager.str_tuto == "TurnLeft_TurnRight")
				{ GUIManager.istuto_checkpoint = false; }

			}
            else if (Input.GetKey(KeyCode.RightArrow))
            {
                directInput = DirectionInput.Right;
                activeInput = false;
				if(GUIManager.str_tuto == "TurnRight")
				{GUIManager.istuto_checkpoint = false;}
			}
			else if(Input.GetKey(KeyCode.UpArrow))
			{
                directInput = DirectionInput.Up;
                activeInput = false;
				if(GUIManager.str_tuto == "Jump")
				{GUIManager.istuto_checkpoint = false;}
			}
			else if(Input.GetKey(KeyCode.DownArrow))
			{
				// Ignored in flight. The return also skips the tap-window countdown at the bottom
				// for this frame.
				if (isRocket || isHeadStart) {return;}
				directInput = DirectionInput.Down;
				activeInput = false;
				if(GUIManager.str_tuto == "Slide")
				{GUIManager.istuto_checkpoint = false;}
			}
			    #region
			    else if (Input.GetKeyDown(KeyCode.A))
			    {
			        // Two presses of A within 0.5 s start the scooter. The first press opens the
			        // window and sets keyTapCount to 1. The timer below closes the window and resets
			        // keyTapCount.
			        if (keyTapWindow > 0 && keyTapCount == 1)
			        {
			            directInput = DirectionInput.DoubleTap;
			            activeInput = false;
			            ScooterStart();
			        }
			        else
			        {
			            keyTapWindow = 0.5f;
			            keyTapCount += 1;
			        }
			    }
			    #endregion
            

        }
        else
        {
            directInput = DirectionInput.Null;
        }

        // Example: A at t = 0 opens a 0.5 s window with count 1, and a second A at t = 0.3 finds
        // the window open and starts the scooter. At t = 0.6 the window has already closed and
        // reset the count, so that press opens a new window.
        if (keyTapWindow > 0)
        {
            keyTapWindow -= 1.0f * Time.deltaTime;
        }
        else
        {
            keyTapWindow = 0f;
            keyTapCount = 0;
        }
    }
    int keyTapCount = 0;
    float keyTapWindow = 0;
    /// <summary>
    /// Because currentPos is overwritten at the end of every frame, the 40 px threshold applies to
    /// movement within one frame. A 100 px drag spread over five frames gives nothing, while a 50
    /// px flick gives a command. Horizontal is tested first, so +50 x with +60 y reads as Right.
    /// </summary>
    void TouchInput()
    {
        if (Input.GetMouseButtonDown(0))
        {
            currentPos = Input.mousePosition;
            activeInput = true;
        }
        if (Input.GetMouseButton(0) && !checkSideCollision)
        {
            if (activeInput)
            {

           
                if (Input.mousePosition.x - currentPos.x > 40f)
                {
                    directInput = DirectionInput.Right;
                    activeInput = false;
                }
                else if (Input.mousePosition.x - currentPos.x < -40f)
                {
                    directInput = DirectionInput.Left;
                    activeInput = false;
                }
                else if (Input.mousePosition.y - currentPos.y > 40f)
                {
                    directInput = DirectionInput.Up;
                    activeInput = false;
                }
                else if (Input.mousePosition.y - currentPos.y < -40f)
                {
                    directInput = DirectionInput.Down;
                    activeInput = false;
                }
            }
            else
            {
                directInput = DirectionInput.Null;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            directInput = DirectionInput.Null;
        }

        currentPos = Input.mousePosition;
    }
    int tapsInWindow;
    private float firstTapTime;
    /// <summary>
    /// Counts frames where the pointer x is unchanged. Two of them within 0.5 s set DoubleTap
    /// without starting the scooter. In the air this works only in the DoubleTap tutorial step, and
    /// on the ground also outside the tutorial. The ang argument is not read.
    /// </summary>
    void CheckDoubleTap(float ang)
    {

        // A first tap older than 0.5 s is dropped, so the next qualifying frame starts a new
        // count.
        if (Time.time - firstTapTime > 0.5f && tapsInWindow > 0)
        {
            tapsInWindow = 0;
        }
        if (Input.mousePosition.x == currentPos.x && tapsInWindow == 0)
        {
            tapsInWindow = 1;
            firstTapTime = Time.time;
        }
        else if (Input.mousePosition.x == currentPos.x && tapsInWindow > 0)
        {
            if (Time.time - firstTapTime <= 0.5f)
            {
                if (!characterController.isGrounded)
                {
				if(GUIManager.str_tuto == "DoubleTap")
				{
                        directInput = DirectionInput.DoubleTap;
                        activeInput = false;
                        tapsInWindow = 0;
                    }
                    else
                    {

                    }
                }
                else
                {
                   if(GUIManager.istutorial && GUIManager.str_tuto == "DoubleTap")
                    {
                        directInput = DirectionInput.DoubleTap;
                        activeInput = false;
                        tapsInWindow = 0;
                    }
                    else if (!GUIManager.istutorial )
                    {
                        directInput = DirectionInput.DoubleTap;
                        activeInput = false;
                        tapsInWindow = 0;
                    }
                    
                }
            }
            else if (Time.time - firstTapTime > 0.5f)
            {
                tapsInWindow = 0;
            }

        }
    }
    /// <summary>
    /// Measures a drag from the press point, which is not updated while dragging, against 15 px
    /// thresholds and the angle from CalculateAngle.GetAngle. With dx &gt; 15, |ang| &lt; 45 gives
    /// Right, ang &gt;= 45 gives Up and ang &lt;= -45 gives Down. With dx &lt; -15, the signs for
    /// Up and Down swap.
    /// </summary>
    void DirectionAngleInput()
    {
        if (Input.GetMouseButtonDown(0))
        {
            currentPos = Input.mousePosition;
            activeInput = true;
        }

        if (Input.GetMouseButton(0) && !checkSideCollision)
        {
            if (activeInput)
            {

                float ang = CalculateAngle.GetAngle(currentPos, Input.mousePosition);

                if (Input.mousePosition.x - currentPos.x > 15f)
                {
                    if (ang < 45f && ang > -45f)
                    {
                        directInput = DirectionInput.Right;
                        activeInput = false;


                    }
                    else if (ang >= 45f)
                    {
                        directInput = DirectionInput.Up;
                        activeInput = false;

                    }
                    else if (ang <= -45f)
                    {
						// In flight, a downward drag returns without clearing activeInput, so the
						// same drag can still produce another direction.
						if (isRocket || isHeadStart) {return;}
						directInput = DirectionInput.Down;
						activeInput = false;

                    }
                }
                else if (Input.mousePosition.x - currentPos.x < -15f)
                {
                    if (ang < 45f && ang > -45f)
                    {
                        directInput = DirectionInput.Left;
                        activeInput = false;


                    }
                    else if (ang >= 45f)
                    {
						if (isRocket || isHeadStart) {return;}
						directInput = DirectionInput.Down;
						activeInput = false;

                    }
                    else if (ang <= -45f)
                    {
                        directInput = DirectionInput.Up;
                        activeInput = false;

                    }
                }
                else if (Input.mousePosition.y - currentPos.y > 15f)
                {
                    if (Input.mousePosition.x - currentPos.x > 0f)
                    {
                        if (ang > 45f && ang <= 90f)
                        {
                            directInput = DirectionInput.Up;
                            activeInput = false;

                        }
                        else if (ang <= 45f && ang >= -45f)
                        {
                            directInput = DirectionInput.Right;
                            activeInput = false;

                        }

                    }
                    else if (Input.mousePosition.x - currentPos.x < 0f)
                    {
                        if (ang < -45f && ang >= -89f)
                        {
                            directInput = DirectionInput.Up;
                            activeInput = false;

                        }
                        else if (ang >= -45f)
                        {
                            directInput = DirectionInput.Left;
                            activeInput = false;

                        }
                    }

                }
                else if (Input.mousePosition.y - currentPos.y < -15f)
                {
                    if (Input.mousePosition.x - currentPos.x > 0f)
                    {
                        if (ang > -89f && ang < -45f)
                        {
							if (isRocket || isHeadStart) {return;}
							directInput = DirectionInput.Down;
							activeInput = false;

                        }
                       
                        else if (ang >= -45f)
                        {
                            directInput = DirectionInput.Right;
                            activeInput = false;

                        }
                    }
                    else if (Input.mousePosition.x - currentPos.x < 0f)
                    {
                        if (ang > 45f && ang < 89f)
                        {
							if (isRocket || isHeadStart) {return;}
							directInput = DirectionInput.Down;
							activeInput = false;

                        }
                        else if (ang <= 45f)
                        {
                            directInput = DirectionInput.Left;
                            activeInput = false;

                        }
                    }
                }
            }

        }

        // Release clears both the command and the arming, so every swipe needs a new press.
        if (Input.GetMouseButtonUp(0))
        {
			directInput = DirectionInput.Null;
            activeInput = false;
        }
    }
    
    /// <summary>
    /// Counts how long any touch is held and resets when none is down. A touch that ends within 0.5
    /// s, with the pointer x moved between 0 and 0.2 px since it began, starts singleOrDouble.
    /// </summary>
    void Touch_Double()
    {
        if (Input.touchCount > 0)
        {
            touchDuration += Time.deltaTime;
            touch = Input.GetTouch(0);

            if (touch.phase == TouchPhase.Began)
            {
                touchStartPos = Input.mousePosition;
            }
            if (touch.phase == TouchPhase.Ended && touchDuration < 0.5f)
            {
                if (Input.mousePosition.x - touchStartPos.x <= 0.2f && Input.mousePosition.x - touchStartPos.x >= 0.0f)
                {
                    StartCoroutine("singleOrDouble");
                }
            }
        }
        else
        {
            touchDuration = 0.0f;
        }
    }
    float touchDuration;
    Touch touch;
    Vector2 touchStartPos;
    /// <summary>
    /// Touch is a struct, so touch holds the copy from the last frame Touch_Double saw a touch. A
    /// tapCount of 2 starts the scooter with the same ground, air and tutorial gating as OnTap.
    /// </summary>
    IEnumerator singleOrDouble()
    {
        yield return new WaitForSeconds(0.01f);
        if (touch.tapCount == 1)
        {
        }
        else if (touch.tapCount == 2)
        {
            StopCoroutine("singleOrDouble");
            if (!characterController.isGrounded)
            {
                if(GUIManager.str_tuto == "DoubleTap")
                {
                    directInput = DirectionInput.DoubleTap;
                    activeInput = false;
                    ScooterStart();
                }
            }
            else
            {

                if (GUIManager.istutorial && GUIManager.str_tuto == "DoubleTap")
                {
                    directInput = DirectionInput.DoubleTap;
                    activeInput = false;
                    ScooterStart();
                }
                else if (!GUIManager.istutorial)
                {
                    directInput = DirectionInput.DoubleTap;
                    activeInput = false;
                    ScooterStart();
                }
            }
        }
    }
    #endregion

    #region RunePower

    /// <summary>
    /// True from ScooterStart until ScooterActive shows the model. Meanwhile CancelSprint does not
    /// force the Sprint clip.
    /// </summary>
    public bool is_Scooter_Ready;
    /// <summary>
    /// Chooses the end effect in CancleScooter: blast and crash count when true, otherwise the
    /// normal end effect. It is cleared after use.
    /// </summary>
    public bool isscootercrash;
    public AudioClip scooter_run_sound;
    /// <summary>
    /// Needs at least one saved friend, no head start or rocket, and no scooter timer. It spends
    /// one from guimanager.TotalGetFriend, saves the result and starts the switch clip and start
    /// particles. Scooter(time) sets the timer itself. In the DoubleTap tutorial step it also ends
    /// the tutorial.
    /// </summary>
    void ScooterStart()
    {
        if (GameData.LoadFriend()>=1 && !isHeadStart && !isRocket && timeScooter<=0)
        {
            is_Scooter_Ready = true;


            guimanager.TotalGetFriend-=1;
            GameData.SaveGetFriend(guimanager.TotalGetFriend);

            animationManager.animationState = animationManager.ScooterSwitch;
            Item.instance.ScooterPower(HoverMachineStart_Particle,HoverMachineStart_Particle1);
            if(GUIManager.str_tuto == "DoubleTap")
            {
                GUIManager.istuto_checkpoint = false;
                TutorialFinish();
            }
        }

    }
    /// <summary>
    /// Sets GameAttribute speed directly and stops the automatic speed increase until CancelSprint
    /// ends. During a scooter the Sprint clip is not forced.
    /// </summary>
    public void Sprint(float speed, float time)
    {
        if (timeScooter > 0)
        {

        }
        else
        {
            animationManager.animationState = animationManager.Sprint;
        }
        GameAttribute.gameAttribute.speed = speed;
        game_controller.is_StopAddSpeed = true;
        timeSprint = time;
        if (!issaveme)
        {
            SoundManager.instance.Bgm_Ingame_Sound();
        }
        StartCoroutine("CancelSprint");
    }

    /// <summary>
    /// Counts down while unpaused. In the last second, when SoundManager.sfx is 1 and no scooter
    /// runs, speed is rebuilt as starterSpeed + speedAdd * (countAddSpeed + 1). Example: 10 + 0.5 *
    /// 5 = 12.5.
    /// </summary>
    IEnumerator CancelSprint()
    {
        while (timeSprint > 0)
        {
            if (!GameAttribute.gameAttribute.pause)
            {
                timeSprint -= 1f * Time.deltaTime;
            }

            if (timeScooter <= 0 && !is_Scooter_Ready)
            {
                animationManager.animationState = animationManager.Sprint;
            }

            if (timeSprint < 1f)
            {

                if (SoundManager.sfx == 1 && timeScooter <= 0)
                {
                    int i = 0;
                    GameAttribute.gameAttribute.speed = GameAttribute.gameAttribute.starterSpeed;
                    for (; i < game_controller.countAddSpeed + 1; i++)
                    {

                        GameAttribute.gameAttribute.speed += game_controller.speedAdd;
                    }
                }
            }
            yield return null;
        }
        if (!issaveme)
        {
            GUIManager.PowerActive--;
            SoundManager.instance.Bgm_PitchLow();
            SoundManager.instance.PlayingSound("PowerUp_End");
        }
        issaveme = false;
        if (timeScooter <= 0)
        {
            animationManager.animationState = animationManager.PowerToRun;
        }
        timeSprint = 0;
        game_controller.is_StopAddSpeed = false;
    }

    /// <summary>
    /// The speed argument is not read. Current speed is divided by 1.7 (17 becomes 10, and a second
    /// pickup makes it about 5.88), and any earlier countdown is stopped so one runs at a time.
    /// </summary>
    public void Slow(float speed, float time)
    {
        StopCoroutine("CancelSlow");
        GameAttribute.gameAttribute.speed = GameAttribute.gameAttribute.speed / 1.7f;

        game_controller.is_StopAddSpeed = true;
        SoundManager.instance.Bgm_Ingame_Sound();
        timeSlow = time;
        StartCoroutine("CancelSlow");
    }
    /// <summary>
    /// Counts down whether paused or not. Then speed restarts from starterSpeed and gains speedAdd
    /// every 0.5 s for countAddSpeed + 1 steps: with countAddSpeed 4 that is 5 steps over 2.5 s.
    /// Only after that is the automatic increase allowed again.
    /// </summary>
    IEnumerator CancelSlow()
    {
        while (timeSlow > 0)
        {
            timeSlow -= 1f * Time.deltaTime;


            yield return null;
        }
        int i = 0;
        GUIManager.PowerActive--;
        SoundManager.instance.Bgm_PitchLow();
        SoundManager.instance.PlayingSound("PowerUp_End");
		GameAttribute.gameAttribute.speed = GameAttribute.gameAttribute.starterSpeed;
        for (; i < game_controller.countAddSpeed+1; i++)
        {
				yield return new WaitForSeconds(.5f);
            GameAttribute.gameAttribute.speed += game_controller.speedAdd;
        }
        game_controller.is_StopAddSpeed = false;
    }

    public void Magnet(float time)
    {
        magnet.SetActive(true);
        timeMagnet = time;
        StartCoroutine("CancleMagnet");
    }

    /// <summary>
    /// Counts down while unpaused, then hides the magnet and takes the power off PowerActive.
    /// </summary>
    IEnumerator CancleMagnet()
    {
        while (timeMagnet > 0)
        {
			if (!GameAttribute.gameAttribute.pause) {
				timeMagnet -= 1f * Time.deltaTime;
			}


            yield return null;
        }
        GUIManager.PowerActive--;
        SoundManager.instance.PlayingSound("PowerUp_End");
        magnet.SetActive(false);
    }

    public void JumpDouble(float time)
    {
        isDoubleJump = true;
        timeJump = time;
        StartCoroutine("CancleJumpDouble");
    }

    /// <summary>
    /// During the tutorial the timer runs only while no checkpoint waits, so a double jump outlasts
    /// the tutorial's pauses. Outside the tutorial it runs while unpaused.
    /// </summary>
    IEnumerator CancleJumpDouble()
    {
        while (timeJump > 0)
        {
			if (GUIManager.istutorial && !GUIManager.istuto_checkpoint && !GameAttribute.gameAttribute.pause) {
				timeJump -= 1f * Time.deltaTime;
			} else  if (!GUIManager.istutorial && !GameAttribute.gameAttribute.pause)
			{
				timeJump -= 1f * Time.deltaTime;
			}

            yield return null;
        }
        GUIManager.PowerActive--;
        SoundManager.instance.PlayingSound("PowerUp_End");
        isDoubleJump = false;
    }
    /// <summary>
    /// Zeroing timeSprint lets a running CancelSprint end on its next frame. Speed rises by a
    /// quarter (12 becomes 15). The speed argument is not read, and the jetpack sound plays only
    /// when SoundManager.sfx is 1.
    /// </summary>
    public void Rocket(float speed, float time)
    {
        if (timeSprint > 0)
        {
            timeSprint = 0;
        }
        animationManager.animationState = animationManager.RocketUp;
        
        isRocket = true;
        GameAttribute.gameAttribute.speed += GameAttribute.gameAttribute.speed/4;
        game_controller.is_StopAddSpeed = true;
        PatternSystem.instance.isrocket = true;
        timeRocket = time;
        if (SoundManager.sfx == 1)
        {
            Particle_JetPack.audio.playOnAwake = true;
            Particle_JetPack.audio.Play();
        }

        Particle_JetPack.SetActive(true);
        StartCoroutine("CancleRocket");
    }

    /// <summary>
    /// After flight, speed is rebuilt from starterSpeed and the jetpack is turned off. A 1.5 s
    /// sprint at the rebuilt speed then follows, marked with issaveme so PowerActive is not touched
    /// twice.
    /// </summary>
    IEnumerator CancleRocket()
    {
        while (timeRocket > 0)
        {
			if (!GameAttribute.gameAttribute.pause) {
				timeRocket -= 1f * Time.deltaTime;
			}

            yield return null;
        }
        int i = 0;
        GameAttribute.gameAttribute.speed = GameAttribute.gameAttribute.starterSpeed;
        for (; i < game_controller.countAddSpeed + 1; i++)
        {

            GameAttribute.gameAttribute.speed += game_controller.speedAdd;
        }
        GUIManager.PowerActive--;
        Particle_JetPack.audio.Stop();
        SoundManager.instance.PlayingSound("PowerUp_End");
        isRocket = false;
        Particle_JetPack.SetActive(false);
        PatternSystem.instance.isrocket = false;
        game_controller.is_StopAddSpeed = false;
        issaveme = true;
        Sprint(GameAttribute.gameAttribute.speed, 1.5f);
    }

    public void Multiply(float time)
    {
        // Stopping the old countdown also skips its end code, so the -2 runs once for the merged
        // duration.
        StopCoroutine("CancleMultiply");
        // A pickup while 2X runs only restarts its time: the score level is raised once.
        if (!isMultiply)
        {
            GUIManager.Current_TaskLevel += 2;
        }
        isMultiply = true;
        timeMultiply = time;

        StartCoroutine("CancleMultiply");
    }

    IEnumerator CancleMultiply()
    {
        while (timeMultiply > 0)
        {
            if (!GameAttribute.gameAttribute.pause)
            {
                timeMultiply -= 1f * Time.deltaTime;
            }
            yield return null;
        }
        GUIManager.PowerActive--;
        SoundManager.instance.PlayingSound("PowerUp_End");
        GUIManager.Current_TaskLevel -= 2;
        isMultiply = false;
    }

    /// <summary>
    /// Speed rises by a quarter, the camera angle is set to 2 and the countdown starts. The scooter
    /// model is shown separately by ScooterActive.
    /// </summary>
    public void Scooter(float time)
    {
        GameAttribute.gameAttribute.speed += GameAttribute.gameAttribute.speed / 4;
        game_controller.is_StopAddSpeed = true;
        
        animation.Stop();
        isSwitch = true;
        isScooter = true;
        timeScooter = time;
        CameraFollow.instance.anglechange = 2;
        StartCoroutine("CancleScooter");
    }

    /// <summary>
    /// In the last second, with SoundManager.sfx at 1, the engine pitch falls 0.5 per second, from
    /// the 1 set by ScooterActive to about 0.5. At the end, speed is rebuilt only when no slow or
    /// sprint timer runs, since those then own the speed.
    /// </summary>
    IEnumerator CancleScooter()
    {
        while (timeScooter > 0)
        {
            if (!GameAttribute.gameAttribute.pause)
            {
                timeScooter -= 1f * Time.deltaTime;
				if (timeScooter < 1f && SoundManager.sfx == 1)
				{

					Scooter_Gameobject.audio.pitch -= .5f * Time.deltaTime;
				}
			}
            yield return null;
        }
        if (!isRocket && !isHeadStart)
        {
            animationManager.animationState = animationManager.ScooterFinish;
        }
        
        ScooterDeactivate();
        int i = 0;
        isScooter = false;
        if (timeSlow <= 0f && timeSprint <= 0f)
        {
            GameAttribute.gameAttribute.speed = GameAttribute.gameAttribute.starterSpeed;
            for (; i < game_controller.countAddSpeed + 1; i++)
            {

                GameAttribute.gameAttribute.speed += game_controller.speedAdd;
            }
        }
        if (isscootercrash)
        {
            initEffect(HoverMachineBlast_Particle);
            Achivements.instance.Mission_Hoverbike_Use_Crashing++;
            isscootercrash = false;
        }
        else
        {
            initEffect(HoverMachineEnd_Particle);
            Achivements.instance.Mission_Hoverbike_Use_withoutcrashing++;
            Achivements.instance.Onerun_Mission_Hoverbike_Use_withoutcrashing++;
        }
        timeScooter = 0;
        GUIManager.PowerActive--;
        SoundManager.instance.PlayingSound("PowerUp_End");
        
        game_controller.is_StopAddSpeed = false;
        CameraFollow.instance.anglechange = 1;
        isSwitch = false;
    }
    /// <summary>
    /// The crash path used by UndoActivePowers. It hides the scooter and restores the hoverboard and camera
    /// angle without touching speed.
    /// </summary>
    void DestroyScooter()
    {
        Achivements.instance.Mission_Hoverbike_Use_Crashing++;
        isscootercrash = false;
        ScooterDeactivate();
        isScooter = false;
        GUIManager.PowerActive--;
        SoundManager.instance.Bgm_PitchLow();
        SoundManager.instance.PlayingSound("PowerUp_End");
        CameraFollow.instance.anglechange = 1;
        isSwitch = false;
    }
    /// <summary>
    /// Unlike Rocket, this sets speed to the given value outright and plays no jetpack sound.
    /// </summary>
    public void HeadStart(float speed, float time)
    {
        animationManager.animationState = animationManager.RocketUp;
        isHeadStart = true;
        GameAttribute.gameAttribute.speed = speed ;
        game_controller.is_StopAddSpeed = true;
        
        Particle_JetPack.SetActive(true);
        timeHeadStart = time;
        StartCoroutine("CancleHeadStart");
    }


    /// <summary>
    /// After the timer, speed is rebuilt as starterSpeed + speedAdd * (countAddSpeed + 1), and the
    /// jetpack and head-start flags are cleared.
    /// </summary>
    IEnumerator CancleHeadStart()
    {
        while (timeHeadStart > 0)
        {
            if (!GameAttribute.gameAttribute.pause)
            {
                timeHeadStart -= 1f * Time.deltaTime;
            }
            yield return null;
        }
        int i = 0;
        GameAttribute.gameAttribute.speed = GameAttribute.gameAttribute.starterSpeed;
        for (; i < game_controller.countAddSpeed + 1; i++)
        {

            GameAttribute.gameAttribute.speed += game_controller.speedAdd;
        }
        GUIManager.PowerActive--;
        Particle_JetPack.SetActive(false);
        game_controller.is_StopAddSpeed = false;
        SoundManager.instance.PlayingSound("PowerUp_End");
        isHeadStart = false;
        isrocketrunanim = false;
    }

    /// <summary>
    /// Each call adds 5 to the score level and starts its own countdown. Each countdown takes off 5
    /// once the shared timer runs out.
    /// </summary>
    public void Multiplier5X(float time)
    {
        isMultiplier5X = true;
        timeMultiplier5X = time;
        GUIManager.Current_TaskLevel += 5;
        StartCoroutine("CancleMultiplier5X");
    }

    IEnumerator CancleMultiplier5X()
    {
        while (timeMultiplier5X > 0)
        {
			if (!GameAttribute.gameAttribute.pause) {
				timeMultiplier5X -= 1f * Time.deltaTime;
			}

            yield return null;
        }
        GUIManager.Current_TaskLevel -= 5;
        GUIManager.PowerActive--;
        SoundManager.instance.PlayingSound("PowerUp_End");
        isMultiplier5X = false;
    }


    /// <summary>
    /// The effect is spawned on Controller.instance, parented to it so it follows, and raised 0.5 on
    /// local y.
    /// </summary>
    void initEffect(GameObject prefab)
    {
        GameObject effect = Instantiate(prefab, Controller.instance.transform.position, Quaternion.identity) as GameObject;
        effect.transform.parent = Controller.instance.transform;

        effect.transform.localPosition = new Vector3(effect.transform.localPosition.x, effect.transform.localPosition.y + .5f, effect.transform.localPosition.z);

    }
    #region Dead

    /// <summary>
    /// The death handlers only set a death clip, and Dead2 and Dead1 add the game-over sound. Lives
    /// are counted elsewhere, such as in SideCollisionTimer.
    /// </summary>
    public void Dead2()
    {
        animationManager.animationState = animationManager.Dead2;
        SoundManager.instance.PlayingSound("GameOver");
    }
    public void Dead1()
    {
        animationManager.animationState = animationManager.Dead;
        SoundManager.instance.PlayingSound("GameOver");
    }
    public void Dead_Under_Barrier()
    {
        animationManager.animationState = animationManager.Dead_Under_Barrier;
    }
    public void Dead_Bus()
    {
        animationManager.animationState = animationManager.Dead_Bus;
    }
    #endregion
    /// <summary>
    /// The first call for a power stores the current duration under the power's enum name. Later
    /// calls load that stored value into duration.
    /// </summary>
    void CreateDB(Item.TypeItem Powername)
    {
        if (!PlayerPrefs.HasKey(Powername.ToString()))
        {
            PlayerPrefs.SetFloat(Powername.ToString(), duration);
        }
        else
        {
            duration = PlayerPrefs.GetFloat(Powername.ToString());
        }
    }

    //Scooter
    public void ScooterActive()
    {
        // Called once the switch ends: the ready flag clears, the scooter replaces the hoverboard,
        // and its looping engine sound plays only when SoundManager.sfx is 1.
        is_Scooter_Ready = false;

        Scooter_Gameobject.SetActive(true);
        if (SoundManager.sfx == 1)
        {
            Scooter_Gameobject.audio.pitch = 1f;
            Scooter_Gameobject.audio.loop = true;
            Scooter_Gameobject.audio.clip = scooter_run_sound;
            Scooter_Gameobject.audio.Play();
        }
         HoverMachineLight_Particle.SetActive(true);
        Hoverboard_Gameobject.SetActive(false);
    }
    void HoverMachineLight_Particle_Start()
    {
        HoverMachineLight_Particle.SetActive(true);
    }
    /// <summary>
    /// Changes only what is shown. Timers, speed and flags are left alone.
    /// </summary>
    public void ScooterDeactivate()
    {

        HoverMachineLight_Particle.SetActive(false);
        Scooter_Gameobject.SetActive(false);
        Hoverboard_Gameobject.SetActive(true);
        
        
    }

    #endregion

    #region Tutorial
    public GameObject Particle_Start, Particle_Finish;


    public Vector3 start_pos, end_pos,tuto_text_pos;
    private int Tuto_DoubleJump;
    /// <summary>
    /// Shows the hand and text, and loops the hand's tween from start_pos to end_pos once per
    /// second from the start. Hand then keeps it until the step is done.
    /// </summary>
    public void HandAnimation()
    {
        guimanager.Hand.SetActive(true);
        guimanager.Tutorial_Text.SetActive(true);
        guimanager.Hand.GetComponent<TweenPosition>().style = UITweener.Style.Loop;

        guimanager.Hand.GetComponent<TweenPosition>().from = start_pos;
        guimanager.Hand.GetComponent<TweenPosition>().to = end_pos;
        guimanager.Hand.GetComponent<TweenPosition>().duration = 1.0f;
        guimanager.Hand.GetComponent<TweenPosition>().enabled = true;
        guimanager.Hand.GetComponent<TweenPosition>().ResetToBeginning();
        Hand();
    }
    void Hand()
    {
            // The hand loops its swipe while the step waits for the gesture, and goes once it is
            // made.
            if (GUIManager.istuto_checkpoint)
            {
                Invoke("Hand", 1.0f);
                return;
            }
            guimanager.Hand.SetActive(false);
            guimanager.Tutorial_Text.SetActive(false);
        
    }
    public void SkateHoldingAnimation()
    {
        animationManager.animationState = animationManager.SkateHolding;
    }

    /// <summary>
    /// Uses the same angle mapping as DirectionAngleInput with 20 px thresholds, but passes a
    /// command only when it matches str_tuto, and then clears the checkpoint. Jump is accepted only
    /// without double jump and DoubleJump only with it. Any gesture that is read clears
    /// activeInput, so a wrong swipe needs a new press.
    /// </summary>
    private void DirectionAngleInput_Tuto()
    {
        if (Input.GetMouseButtonDown(0))
        {
            currentPos = Input.mousePosition;
            activeInput = true;
        }

        if (Input.GetMouseButton(0) && !checkSideCollision)
        {
            if (activeInput)
            {

                float ang = CalculateAngle.GetAngle(currentPos, Input.mousePosition);

                if (Input.mousePosition.x - currentPos.x > 20f)
                {
                    if (ang < 45f && ang > -45f && GUIManager.istuto_checkpoint)
                    {
                        activeInput = false;
                        if (GUIManager.str_tuto == "TurnRight")
                        {
                            directInput = DirectionInput.Right;
                            GUIManager.istuto_checkpoint = false;
                        }
                    }
                    else if (ang >= 45f)
                    {
                        activeInput = false;
                        if (GUIManager.str_tuto == "Jump" && !isDoubleJump)
                        {
                            directInput = DirectionInput.Up;
                            GUIManager.istuto_checkpoint = false;
                            
                        }
                        if (GUIManager.str_tuto == "DoubleJump" && isDoubleJump)
                        {
                            directInput = DirectionInput.Up;
                            GUIManager.istuto_checkpoint = false;

                        }

                    }
                    else if (ang <= -45f && GUIManager.istuto_checkpoint)
                    {
                        if (isRocket || isHeadStart) { return; }
                        activeInput = false;
                        if (GUIManager.str_tuto == "Slide")
                        {
                            directInput = DirectionInput.Down;
                            GUIManager.istuto_checkpoint = false;
                        }

                    }
                }
                else if (Input.mousePosition.x - currentPos.x < -20f)
                {
                    if (ang < 45f && ang > -45f && GUIManager.istuto_checkpoint)
                    {
                        activeInput = false;
                        if (GUIManager.str_tuto == "TurnLeft" || GUIManager.str_tuto == "TurnLeft_TurnRight")
                        {
                            directInput = DirectionInput.Left;
                            GUIManager.istuto_checkpoint = false;
                        }


                    }
                    else if (ang >= 45f && GUIManager.istuto_checkpoint)
                    {
                        if (isRocket || isHeadStart) { return; }
                        activeInput = false;
                        if (GUIManager.str_tuto == "Slide")
                        {
                            directInput = DirectionInput.Down;
                            GUIManager.istuto_checkpoint = false;
                        }

                    }
                    else if (ang <= -45f)
                    {
                        activeInput = false;
                        if (GUIManager.str_tuto == "Jump" && !isDoubleJump)
                        {
                            Debug.Log("Jump 1");
                            directInput = DirectionInput.Up;
                            GUIManager.istuto_checkpoint = false;
                            
                        }
                        if (GUIManager.str_tuto == "DoubleJump" && isDoubleJump)
                        {
                            Debug.Log("Jump 2");
                            directInput = DirectionInput.Up;
                            GUIManager.istuto_checkpoint = false;

                        }

                    }
                }
                else if (Input.mousePosition.y - currentPos.y > 20f)
                {
                    if (Input.mousePosition.x - currentPos.x > 0f)
                    {
                        if (ang > 45f && ang <= 90f)
                        {
                            activeInput = false;
                            if (GUIManager.str_tuto == "Jump" && !isDoubleJump)
                            {
                                directInput = DirectionInput.Up;
                                GUIManager.istuto_checkpoint = false;
                            }
                            if (GUIManager.str_tuto == "DoubleJump" && isDoubleJump)
                            {
                                directInput = DirectionInput.Up;
                                GUIManager.istuto_checkpoint = false;

                            }


                        }
                        else if (ang <= 45f && ang >= -45f && GUIManager.istuto_checkpoint)
                        {
                            activeInput = false;
                            if (GUIManager.str_tuto == "TurnRight")
                            {
                                directInput = DirectionInput.Right;
                                GUIManager.istuto_checkpoint = false;
                            }

                        }

                    }
                    else if (Input.mousePosition.x - currentPos.x < 0f)
                    {
                        if (ang < -45f && ang >= -89f)
                        {
                            activeInput = false;
                            if (GUIManager.str_tuto == "Jump" && !isDoubleJump)
                            {
                                directInput = DirectionInput.Up;
                                GUIManager.istuto_checkpoint = false;
                            }
                            if(GUIManager.str_tuto == "DoubleJump" && isDoubleJump)
                            {
                                directInput = DirectionInput.Up;
                                GUIManager.istuto_checkpoint = false;

                            }


                        }
                        else if (ang >= -45f && GUIManager.istuto_checkpoint)
                        {
                            activeInput = false;
                            if (GUIManager.str_tuto == "TurnLeft" || GUIManager.str_tuto == "TurnLeft_TurnRight")
                            {
                                directInput = DirectionInput.Left;
                                GUIManager.istuto_checkpoint = false;
                            }

                        }
                    }

                }
                else if (Input.mousePosition.y - currentPos.y < -20f)
                {
                    if (Input.mousePosition.x - currentPos.x > 0f)
                    {
                        if (ang > -89f && ang < -45f && GUIManager.istuto_checkpoint)
                        {
                            if (isRocket || isHeadStart) { return; }
                            activeInput = false;
                            if (GUIManager.str_tuto == "Slide")
                            {
                                directInput = DirectionInput.Down;
                                GUIManager.istuto_checkpoint = false;
                            }

                        }
                        else if (ang >= -45f && GUIManager.istuto_checkpoint)
                        {
                            if (GUIManager.str_tuto == "TurnRight")
                            {
                                directInput = DirectionInput.Right;
                                GUIManager.istuto_checkpoint = false;
                            }
                            activeInput = false;

                        }
                    }
                    else if (Input.mousePosition.x - currentPos.x < 0f)
                    {
                        if (ang > 45f && ang < 89f && GUIManager.istuto_checkpoint)
                        {
                            if (isRocket || isHeadStart) { return; }
                            activeInput = false;
                            if (GUIManager.str_tuto == "Slide")
                            {
                                directInput = DirectionInput.Down;
                                GUIManager.istuto_checkpoint = false;
                            }

                        }
                        else if (ang <= 45f && GUIManager.istuto_checkpoint)
                        {
                            activeInput = false;
                            if (GUIManager.str_tuto == "TurnLeft" || GUIManager.str_tuto == "TurnLeft_TurnRight")
                            {
                                directInput = DirectionInput.Left;
                                GUIManager.istuto_checkpoint = false;
                            }

                        }
                    }
                }
            }

        }

        if (Input.GetMouseButtonUp(0))
        {
            directInput = DirectionInput.Null;
            activeInput = false;
        }
    }
   
    /// <summary>
    /// Saves the finished tutorial through PlayerPrefsX and hides the hand, circle and text.
    /// </summary>
    void TutorialFinish()
    {
        GUIManager.istutorial = false;
        PlayerPrefsX.SetBool("istutorial", GUIManager.istutorial);
        GUIManager.istuto_checkpoint = false;
        GUIManager.str_tuto = "Finish";
        guimanager.Hand.SetActive(false);
        guimanager.HandCircle.SetActive(false);
        guimanager.Tutorial_Text.SetActive(false);
    }
    #endregion

    #region Gestures input System
    /// <summary>
    /// Subscribes in OnEnable and unsubscribes in OnDisable, so a disabled controller receives no
    /// gesture events.
    /// </summary>
    void OnEnable()
    {
        EasyGesture.onSwipe += OnSwipe;
        EasyGesture.onTap += OnTap;
    }
    void OnDisable()
    {
        EasyGesture.onSwipe -= OnSwipe;
        EasyGesture.onTap -= OnTap;
    }
    /// <summary>
    /// Writes directInput straight from the swipe, without the activeInput or side-hit lockout
    /// checks used by the other readers.
    /// </summary>
    void OnSwipe(EasyGesture.Gesture type, float speed)
    {
        switch (type)
        {
            case EasyGesture.Gesture.Down:
                directInput = DirectionInput.Down;
                break;
            case EasyGesture.Gesture.Up:
                directInput = DirectionInput.Up;
                break;
            case EasyGesture.Gesture.Left:
                directInput = DirectionInput.Left;
                break;
            case EasyGesture.Gesture.Right:
                directInput = DirectionInput.Right;
                break;
            default:
                directInput = DirectionInput.Null;
                break;
        }
    }
    /// <summary>
    /// Only a double tap acts. It starts the scooter on the ground outside the tutorial, or in the
    /// DoubleTap tutorial step whether on the ground or in the air. A count of 0 clears the
    /// command, and 1 and 3 are ignored.
    /// </summary>
    void OnTap(int tapCount)
    {
        switch (tapCount)
        {
            case 0:
                Debug.Log("hello tap null");
                directInput = DirectionInput.Null;
                break;
            case 1:
                break;
            case 2:
                if (!characterController.isGrounded)
                {
                    if (GUIManager.str_tuto == "DoubleTap")
                    {
                        directInput = DirectionInput.DoubleTap;
                        activeInput = false;
                        ScooterStart();
                    }
                }
                else
                {

                    if (GUIManager.istutorial && GUIManager.str_tuto == "DoubleTap")
                    {
                        directInput = DirectionInput.DoubleTap;
                        activeInput = false;
                        ScooterStart();
                    }
                    else if (!GUIManager.istutorial)
                    {
                        directInput = DirectionInput.DoubleTap;
                        activeInput = false;
                        ScooterStart();
                    }
                }
                break;
            case 3:
                break;
        }
    }

    #endregion
}

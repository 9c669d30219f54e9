/*
 * Drives the player character of a side-scrolling runner. Each frame Update turns a speed
 * multiplier and a gravity value into a velocity and passes it to Controller2D.Move, and five mode
 * functions (normal, jetpack, board, spaceship, flying car) swap the visuals and change what a
 * press does. Presses reach PointerDown and PointerUp from the keyboard or a joystick button, and
 * both are public so they can also be called from outside. OnTriggerEnter2D reacts to tagged level
 * pieces that switch modes, change speed tiers, arm one-shot power-ups, teleport the character or
 * kill it. Power-ups run as coroutines that briefly rewrite jumpHeight, timeToJumpApex, gravity
 * and characterSpeed and then restore them, and many flags are static, which is why Awake and
 * EditorReset clear them one by one. A death starts GameOver or GameOverEndless, which save
 * progress to PlayerPrefs and then reload the scene or hand control back to the level editor or
 * the downloaded level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.SceneManagement;

/// <summary>
/// Awake and EditorReset fetch Controller2D with GetComponent, and Update calls Move on it every
/// frame, so the attribute makes Unity add the component whenever this one is added.
/// </summary>
[RequireComponent(typeof(Controller2D))]
public class DashPlayer : MonoBehaviour
{
    /// <summary>
    /// Static, so one value covers every DashPlayer. While it is true, Update skips all movement
    /// and input, and a Respawn hit does not start the normal death sequence.
    /// </summary>
    public static bool isEditorPiece;

    /// <summary>
    /// After any call to normalFunc, boardFunc, flappyFunc, spaceshipFunc or flyingcarFunc, exactly
    /// one of these is true, because each of those functions clears the other four and sets its
    /// own. Update, PointerDown, PointerUp and the trigger handler all branch on them.
    /// </summary>
    public bool normalMode, jetpackMode, boardMode, spaceshipMode, flyingcarMode;
    /// <summary>
    /// isDead is raised when a death starts and makes OnTriggerEnter2D ignore every later trigger
    /// until GameOver clears it or the scene reloads. inPractice turns Respawn hits into the
    /// practice effect and hit count instead of a game over. The two key flags are raised by key
    /// pickups, and GameOverEndless writes them to PlayerPrefs.
    /// </summary>
    public static bool isDead, inPractice, secretKeyBool, secretDemonKeyBool;
    /// <summary>
    /// Raised while the player should not steer: during death, at the level end, during offscreen
    /// recovery and during a boost launch. While it is true, PointerDown cannot flap the jetpack,
    /// PointerUp leaves spaceship gravity alone and Update stops switching flying car gravity.
    /// </summary>
    public static bool playBool;

    /// <summary>
    /// deathInt counts practice hits and is cleared by Awake or EditorReset in practice. counter
    /// goes up by one on every Awake and EditorReset. playersFinished is set to zero in both.
    /// </summary>
    public static int deathInt, counter, playersFinished;
    public Transform player, characterTrans;

    /// <summary>
    /// These feed the jump formula used throughout the class: gravity = -(2 * jumpHeight) /
    /// timeToJumpApex², and jumpVelocity = |gravity| * timeToJumpApex. The defaults 2 and 0.2 give
    /// gravity -100 and jumpVelocity 20, and the board values 1.75 and 0.35 give about -28.57 and
    /// 10. Changing these fields has no effect until one of the recompute sites runs.
    /// </summary>
    public float jumpHeight = 2, timeToJumpApex = 0.2f;
    /// <summary>
    /// characterSpeed multiplies currentSpeed to give the target horizontal speed. Speed triggers
    /// set it to the tiers 1, 1.5, 2 or 2.3, and power-ups override it for a short time. The two
    /// acceleration times are the SmoothDamp times used on the ground and in the air.
    /// </summary>
    float characterSpeed = 1, accelerationTimeAirborne = 0.2f, accelerationTimeGrounded = 0.1f;
    /// <summary>
    /// The base horizontal speed. currentSpeed returns to it on mode changes, on ice and when a
    /// normal-mode press is released.
    /// </summary>
    float moveSpeed = 5;

    /// <summary>
    /// The seventeen deathParticle objects are the death effects chosen by the CurrentDeathSound
    /// preference: 0 selects deathParticle and 16 selects deathParticle17. MAINCANVASgameObject is
    /// the parent for several effects and is hidden or destroyed when a level ends.
    /// </summary>
    public GameObject MAINCANVASgameObject, PRACTICEgameObject, BACKGROUNDIMAGEgameObject, MAINGRADIENTgameObject, MUSICgameObject, AUDIOgameObject, deathParticle, deathParticle2, deathParticle3, deathParticle4, deathParticle5, deathParticle6, deathParticle7, deathParticle8, deathParticle9, deathParticle10, deathParticle11, deathParticle12, deathParticle13, deathParticle14, deathParticle15, deathParticle16, deathParticle17, assignTrail;

    public GameObject showFlyingCar, showSpaceship, showJetpack, showBoard, SPAWNgameObject, WAVETEXTgameObject, LEVELSCRIPTgameObject, POOLgameObject, moveParticleGO;

    /// <summary>
    /// powerUpAnim and powerUpAnim2 work as a pair. If the first is still playing, the second is
    /// used, so two pickups in quick succession each show an effect.
    /// </summary>
    public Animation switchPowersAnim, jetpackAnim, boardAnim, powerUpAnim, powerUpAnim2, progressBarAnim, topCollideAnim, BottomCollideAnim, CameraAnim, colliderPhysicsAnim;

    public ParticleSystem switchModeParticle, moveParticle;

    /// <summary>
    /// Paired with powerUpAnim and powerUpAnim2. ChangePowerUpColor is called on whichever one's
    /// animation is started.
    /// </summary>
    public AssignPowerUpColor powerUpGO, powerUpGO2;

    public AudioSource audioSource;

    public Vector2 amountToMove;

    /// <summary>
    /// Static, so it is shared and keeps its value across scene reloads; Awake and EditorReset set
    /// it to zero. Update rebuilds x with SmoothDamp and y from gravity every frame.
    /// </summary>
    public static Vector3 velocity;

    #region PrivateVariables

    /// <summary>
    /// color06 is the start colour of switchModeParticle during the 0.7 second practice-hit effect,
    /// and color00 is the colour it goes back to.
    /// </summary>
    public Color color00 = Color.red;
    public Color color06 = Color.red;

    /// <summary>
    /// Tracks whether gravity and jumpVelocity are currently negated. InvertGravity and
    /// RegularGravity act only when this flag changes, so repeating a call does nothing.
    /// </summary>
    bool gravityIsInverted;
    /// <summary>
    /// Set by the GravityChange trigger. It must be true, together with gravityIsInverted, before a
    /// GravityNormal trigger restores gravity, and DownBoostEnum reads it to choose its animation.
    /// </summary>
    bool isUpsideDown;

    /// <summary>
    /// ShowGhostTrail enables this for 0.3 seconds.
    /// </summary>
    public GhostSprites ghostTrail;

    /// <summary>
    /// Static power-up flags. Board triggers arm them, and the next press in PointerDown consumes
    /// them by starting the matching coroutine or teleport; the coroutines and the *False triggers
    /// clear them. ResetSpeed asks Update to re-apply the current speed tier. UsingPowerUp marks a
    /// speed coroutine in progress, and while it is set the speed triggers change only the tier
    /// flags, not characterSpeed.
    /// </summary>
    public static bool SpeedUp;
    public static bool SpeedDown;
    public static bool UsingPowerUp;
    public static bool ResetSpeed;
    public static bool boardTeleportUp;
    public static bool boardTeleportUp2;

    /// <summary>
    /// Speed tier flags. Each speed trigger sets exactly one of them. The power-up coroutines and
    /// Update take the first true flag, checking 01 to 04 in order, and restore characterSpeed to
    /// 1, 1.5, 2 or 2.3.
    /// </summary>
    bool speed01bool, speed02bool, speed03bool, speed04bool;
    /// <summary>
    /// Set by the DoubleJump trigger; allows one extra jump in the air on the board.
    /// </summary>
    public static bool doubleJump;
    /// <summary>
    /// Armed by the BoardSlowMo trigger and consumed by BoardSlowMoEnum on the next board press.
    /// </summary>
    public static bool slowMo;

    /// <summary>
    /// Set by the FlappyTeleport trigger. In jetpack mode, every flap also lifts the character by
    /// 1.45 units. Leaving jetpack mode clears it.
    /// </summary>
    public static bool flappyTeleport;

    /// <summary>
    /// While this is true, a press in normal mode does not slow the character.
    /// </summary>
    bool onIce;

    /// <summary>
    /// Cleared when an endless run ends in death, and set again once the completion screen has
    /// replaced the level.
    /// </summary>
    public static bool joystickFix;

    /// <summary>
    /// Set by GameOverEndless when any wave milestone, best wave or key is newly recorded. It
    /// decides between the completion screen and an immediate restart.
    /// </summary>
    bool newRecord;

    /// <summary>
    /// cantClick makes PointerDown ignore presses; it is raised during boost launches and after a
    /// death. holdingDown tracks whether a press is currently held.
    /// </summary>
    bool cantClick, holdingDown;

    /// <summary>
    /// True for 1.5 seconds after an Offscreen trigger. Update skips the jetpack flap impulse while
    /// it is set.
    /// </summary>
    bool offscreenBool;
    /// <summary>
    /// Horizontal speed scale: 5 normally, 0.5 while a normal-mode press is held off ice, and 0
    /// after the level end.
    /// </summary>
    public float currentSpeed;
    /// <summary>
    /// gravity is added to velocity.y each frame, except in spaceship mode, where it is used
    /// directly as the vertical speed, and in flying car mode, where Update reassigns it every
    /// frame. velocityXSmoothing is the state SmoothDamp carries from one frame to the next.
    /// </summary>
    float gravity, jumpVelocity, velocityXSmoothing;

    /// <summary>
    /// Fetched in Awake and EditorReset. All movement and collision checks go through it, and
    /// several power-ups write collisions.below directly to force a jump.
    /// </summary>
    Controller2D controller;

    /// <summary>
    /// jumps counts presses since the last grounded press. With maxJumps at 2, the board gets one
    /// jump from the ground and one in the air when doubleJump is set.
    /// </summary>
    int jumps = 2, maxJumps = 2;
    /// <summary>
    /// A shared random pick, used both for the random hoverboard animation and for the random death
    /// effect.
    /// </summary>
    public static int randomInt = 0;
    /// <summary>
    /// flyok holds the flying car upward, and jumpok lets Update launch whenever the character is
    /// grounded. flapok queues a single jetpack impulse, and canFlap allows one flap per press.
    /// cantDoubleJump blocks air jumps until landing, and slowMoOnce keeps BoardSlowMoEnum from
    /// restarting while it runs.
    /// </summary>
    bool flyok, jumpok, canFlap = true, flapok, cantDoubleJump, slowMoOnce;

    #endregion PrivateVariables
    /// <summary>
    /// Restarts a run in place without reloading the scene, repeating Awake's reset of speed,
    /// velocity, gravity and static flags. Unlike Awake, it also re-enables clicks and shows the
    /// normal background outside practice. When PlayerLevel is loaded it stops the victory song and
    /// shows the canvas again. It ends with RegularGravity so an inverted controller is told
    /// gravity is normal. It does not choose a starting mode for multiplayer.
    /// </summary>
    public void EditorReset()
    {
        if (isUpsideDown)
        {
            isUpsideDown = false;
        }
        characterSpeed = 1;
        velocity = Vector3.zero;
        currentSpeed = moveSpeed;
        controller = GetComponent<Controller2D>();
        // Uses the current jumpHeight and timeToJumpApex. A board or jetpack switch may have left
        // them at 1.75 and 0.35, which gives -28.57 here instead of the default -100.
        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        playersFinished = 0;

        // A death leaves cantClick set, and PointerDown would keep ignoring presses after the
        // reset if it were not cleared here.
        cantClick = false;

        // The other tier flags are not cleared here, so a tier picked up earlier can stay true.
        // The restore code checks the flags from 01 upward, so tier 1 still wins.
        if (!speed01bool)
        {
            speed01bool = true;
        }

        if (inPractice)
        {
            deathInt = 0;
        }

        if (playBool == true)
        {
            playBool = false;
        }
        counter++;

        // Each static power-up and key flag is cleared one by one because static fields keep their
        // values across resets and scene loads.
        if (flappyTeleport)
        {
            flappyTeleport = false;
        }
        if (doubleJump)
        {
            doubleJump = false;
        }
        if (slowMo)
        {
            slowMo = false;
        }

        if (boardTeleportUp)
        {
            boardTeleportUp = false;
        }
        if (boardTeleportUp2)
        {
            boardTeleportUp2 = false;
        }

        if (SpeedUp)
        {
            SpeedUp = false;
        }
        if (SpeedDown)
        {
            SpeedDown = false;
        }
        if (UsingPowerUp)
        {
            UsingPowerUp = false;
        }
        if (ResetSpeed)
        {
            ResetSpeed = false;
        }
        if (secretKeyBool)
        {
            secretKeyBool = false;
        }
        if (secretDemonKeyBool)
        {
            secretDemonKeyBool = false;
        }

        // Practice shows its own object in place of the gradient and background image.
        if (inPractice)
        {
            PRACTICEgameObject.SetActive(true);
            MAINGRADIENTgameObject.SetActive(false);
            BACKGROUNDIMAGEgameObject.SetActive(false);
        }
        else
        {
            // Outside practice the practice object may be unassigned, which is why only this
            // branch checks it for null.
            if (PRACTICEgameObject != null)
            {
                PRACTICEgameObject.SetActive(false);
            }
            MAINGRADIENTgameObject.SetActive(true);
            BACKGROUNDIMAGEgameObject.SetActive(true);
        }

        // Both death routines turn the music off, so it is switched back on for the new attempt.
        MUSICgameObject.GetComponent<MusicOff>().MusicTurnOn();


        // In PlayerLevel the end of a level only hides the main canvas instead of destroying it,
        // so it can be shown again here.
        if (SceneManager.GetSceneByName("PlayerLevel").isLoaded)
        {
            AUDIOgameObject.GetComponent<VictoryMusic>().StopVictorySongFunc();
            MAINCANVASgameObject.SetActive(true);
        }

        // Death and the level end stop the movement particle, so it is restarted here.
        moveParticle.Play();
        isDead = false;
        // Acts only if gravity is still inverted. It recomputes gravity and jumpVelocity and tells
        // the controller.
        RegularGravity();
    }
    /// <summary>
    /// Runs when the object loads, including after each scene reload. Static flags outlive a
    /// reload, so they are cleared here before play starts. In multiplayer it then chooses the
    /// starting mode from the level flags.
    /// </summary>
    void Awake()
    {
        if (isUpsideDown)
        {
            isUpsideDown = false;
        }
        if (gravityIsInverted)
        {
            gravityIsInverted = false;
        }
        characterSpeed = 1;
        velocity = Vector3.zero;
        currentSpeed = moveSpeed;
        controller = GetComponent<Controller2D>();
        // With the inspector defaults of 2 and 0.2, this gives gravity -100 and jumpVelocity 20.
        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        playersFinished = 0;

        if (!speed01bool)
        {
            speed01bool = true;
        }

        if (inPractice)
        {
            deathInt = 0;
        }

        if (playBool == true)
        {
            playBool = false;
        }
        counter++;

        if (flappyTeleport)
        {
            flappyTeleport = false;
        }
        if (doubleJump)
        {
            doubleJump = false;
        }
        if (slowMo)
        {
            slowMo = false;
        }

        if (boardTeleportUp)
        {
            boardTeleportUp = false;
        }
        if (boardTeleportUp2)
        {
            boardTeleportUp2 = false;
        }

        if (SpeedUp)
        {
            SpeedUp = false;
        }
        if (SpeedDown)
        {
            SpeedDown = false;
        }
        if (UsingPowerUp)
        {
            UsingPowerUp = false;
        }
        if (ResetSpeed)
        {
            ResetSpeed = false;
        }
        if (secretKeyBool)
        {
            secretKeyBool = false;
        }
        if (secretDemonKeyBool)
        {
            secretDemonKeyBool = false;
        }

        // Unlike EditorReset, there is no branch for leaving practice, so outside practice the
        // background objects keep the state they have in the scene.
        if (inPractice)
        {
            PRACTICEgameObject.SetActive(true);
            MAINGRADIENTgameObject.SetActive(false);
            BACKGROUNDIMAGEgameObject.SetActive(false);
        }
        MUSICgameObject.GetComponent<MusicOff>().MusicTurnOn();
        moveParticle.Play();
        isDead = false;
        // In multiplayer the starting mode depends on which level flag is set: normalFunc for
        // levels 1, 3, 4 and 6, and boardFunc for 2, 5, 11, 12, 13, 14, 16, 17 and 19. The checks
        // are separate ifs, so if several flags were set the last match would win. With none set,
        // the mode flags keep their serialized values.
        if (Multiplayer.isMultiplayer)
        {
            if (Level1Script.Level1Bool)
            {
                normalFunc();
            }
            if (Level2Script.Level2Bool)
            {
                boardFunc();
            }
            if (Level3Script.Level3Bool)
            {
                normalFunc();
            }
            if (Level4Script.Level4Bool)
            {
                normalFunc();
            }
            if (Level5Script.Level5Bool)
            {
                boardFunc();
            }
            if (Level6Script.Level6Bool)
            {
                normalFunc();
            }
            if (Level11Script.Level11Bool)
            {
                boardFunc();
            }
            if (Level12Script.Level12Bool)
            {
                boardFunc();
            }
            if (Level13Script.Level13Bool)
            {
                boardFunc();
            }
            if (Level14Script.Level14Bool)
            {
                boardFunc();
            }
            if (Level16Script.Level16Bool)
            {
                boardFunc();
            }
            if (Level17Script.Level17Bool)
            {
                boardFunc();
            }
            if (Level19Script.Level19Bool)
            {
                boardFunc();
            }

        }
    }

    /// <summary>
    /// Each frame this cancels vertical speed on contact, applies the mode rules that set gravity
    /// or launch jumps, restores the speed tier when asked, moves through Controller2D and then
    /// polls input. Input is read after Move, so a press changes the velocity from the next frame
    /// on.
    /// </summary>
    void Update()
    {

        // The flag is static, so setting it freezes movement and input on every instance.
        if (!isEditorPiece)
        {

            // Setting y to zero on ceiling or floor contact keeps gravity from building up. It
            // comes before the jump checks, so a launch on the same frame is not cancelled.
            if (controller.collisions.above || controller.collisions.below)
            {
                velocity.y = 0;
            }
            // Flying car gravity is chosen again every frame from flyok: +36 while a press is held
            // and -33 otherwise. While playBool is true, the last value stays, for example the -33
            // set by OffscreenEnum.
            if (flyingcarMode && playBool == false)
            {
                if (flyok)
                {
                    gravity = 36;
                }
                else
                {
                    gravity = -33;
                }
            }
            // jumpok stays true while a board press is held, so the character launches again on
            // each landing. When PointerDown or a boost forces collisions.below to true, this also
            // fires in mid-air.
            if (jumpok == true && controller.collisions.below)
            {
                velocity.y = jumpVelocity;
            }
            // One-shot jetpack impulse: velocity.y is set to jumpVelocity (10 with the jetpack
            // values), and flapok is then cleared so a held press does not repeat it.
            if (flapok == true && offscreenBool == false)
            {
                velocity.y = jumpVelocity;
                jetpackAnim.Play();
                flapok = false;
            }

            // The speed coroutines set ResetSpeed when they finish. While the character is alive,
            // this block consumes it and puts characterSpeed back to the tier of the first true
            // speed flag if the value differs. For example, with speed02bool true and
            // characterSpeed still at 2.7, condition02 holds and characterSpeed becomes 1.5.
            if (!isDead)
            {
                if (ResetSpeed)
                {
                    ResetSpeed = false;

                    bool condition01 = speed01bool && !(characterSpeed == 1f);
                    bool condition02 = speed02bool && !(characterSpeed == 1.5f);
                    bool condition03 = speed03bool && !(characterSpeed == 2f);
                    bool condition04 = speed04bool && !(characterSpeed == 2.3f);

                    if (condition01 || condition02 || condition03 || condition04)
                    {
                        if (speed01bool)
                        {
                            characterSpeed = 1f;
                        }
                        else if (speed02bool)
                        {
                            characterSpeed = 1.5f;
                        }
                        else if (speed03bool)
                        {
                            characterSpeed = 2f;
                        }
                        else if (speed04bool)
                        {
                            characterSpeed = 2.3f;
                        }

                    }
                }

            }


            //get input with horizontal input and gravity

            Vector2 input = new Vector2(characterSpeed, Input.GetAxisRaw("Vertical"));

            // Outside spaceship mode gravity accumulates; with -28.57 and a 0.02 second frame,
            // velocity.y drops by about 0.57 per frame. The target x is characterSpeed *
            // currentSpeed, for example 1.5 * 5 = 7.5. SmoothDamp approaches it over about 0.1
            // seconds on the ground and 0.2 seconds in the air.
            if (!spaceshipMode)
            {

                //Smooths out the velocity across the x direction to give the appearance of acceleration.
                float targetVelocityX = input.x * currentSpeed;
                velocity.x = Mathf.SmoothDamp(velocity.x, targetVelocityX, ref velocityXSmoothing, (controller.collisions.below) ? accelerationTimeGrounded : accelerationTimeAirborne);

                //Add gravity
                velocity.y += gravity * Time.deltaTime;

                //update our position based of our velocity.
                controller.Move(velocity * Time.deltaTime);
            }
            else
            {
                float targetVelocityX = input.x * currentSpeed;
                velocity.x = Mathf.SmoothDamp(velocity.x, targetVelocityX, ref velocityXSmoothing, (controller.collisions.below) ? accelerationTimeGrounded : accelerationTimeAirborne);
                // In spaceship mode gravity is assigned rather than added, so it acts as a
                // vertical speed. With gravity 12 and deltaTime 0.016, velocity.y is 12.016 and
                // the ship climbs steadily; -12 gives a steady descent of about 11.98.
                velocity.y = gravity + Time.deltaTime;
                controller.Move(velocity * Time.deltaTime);
            }

            // Landing re-arms the air jump that PointerDown blocked with cantDoubleJump.
            if (doubleJump && controller.collisions.below && cantDoubleJump)
            {
                cantDoubleJump = false;
            }


            // Keyboard and joystick input is ignored while paused and once a game over has
            // started. The up arrow and space both act as the press, and the AButton counts only
            // while a joystick is connected. Key-down calls PointerDown and key-up calls
            // PointerUp.
            if (EndLevelScript.pauseBool == false && gameoverbool == false)
            {

                if (Input.GetKeyDown("up"))
                {
                    PointerDown();
                }
                if (Input.GetKeyUp("up"))
                {
                    PointerUp();
                }

                if (Input.GetKeyDown("space"))
                {
                    PointerDown();
                }
                if (Input.GetKeyUp("space"))
                {
                    PointerUp();
                }


                if (Input.GetJoystickNames().Length > 0)
                {
                    if (Input.GetButtonDown("AButton"))
                    {
                        PointerDown();
                    }
                    if (Input.GetButtonUp("AButton"))
                    {
                        PointerUp();
                    }
                }
            }



        }
    }

    /// <summary>
    /// Switches to normal mode. Gravity is recomputed only when leaving flying car or spaceship
    /// mode, which set fixed gravity values. Coming from board or jetpack, the current gravity and
    /// jump values are kept. Unlike the other mode functions, it leaves currentSpeed unchanged.
    /// </summary>
    public void normalFunc()
    {
        // Stopping first lets Play restart the clip even when another switch clip is partway
        // through.
        if (switchPowersAnim.isPlaying == true)
        {
            switchPowersAnim.Stop();
        }
        switchPowersAnim.Play("Normal");
        if (flyingcarMode)
        {
            flyingcarMode = false;
            flyok = false;
            gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
            jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        }

        if (spaceshipMode)
        {
            spaceshipMode = false;
            // The trail renderer is on only in spaceship mode, so leaving that mode turns it off.
            gameObject.GetComponent<TrailRenderer>().enabled = false;
            gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
            jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        }
        if (boardMode)
        {
            boardMode = false;
            // doubleJump belongs to board mode and is cleared on leaving it; flappyTeleport is
            // cleared the same way when leaving jetpack.
            doubleJump = false;
        }

        if (jetpackMode)
        {
            jetpackMode = false;
            flappyTeleport = false;
        }

        // Clearing jumpok stops a board press that is still held from launching again in normal
        // mode.
        jumpok = false;
        showFlyingCar.SetActive(false);
        showSpaceship.SetActive(false);
        showJetpack.SetActive(false);
        showBoard.SetActive(false);
        switchModeParticle.Play();
        normalMode = true;

    }
    /// <summary>
    /// Switches to board mode and sets jumpHeight 1.75 and timeToJumpApex 0.35 first. Leaving
    /// flying car or spaceship therefore recomputes gravity to -28.57 and jumpVelocity to 10, while
    /// other modes keep their current gravity. doubleJump is not touched, so the DoubleJump trigger
    /// can set it just before calling this.
    /// </summary>
    public void boardFunc()
    {
        if (switchPowersAnim.isPlaying == true)
        {
            switchPowersAnim.Stop();
        }
        switchPowersAnim.Play("Board");
        jumpHeight = 1.75f;
        timeToJumpApex = .35f;
        if (flyingcarMode)
        {
            flyingcarMode = false;
            flyok = false;
            gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
            jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        }
        if (spaceshipMode)
        {
            spaceshipMode = false;
            gameObject.GetComponent<TrailRenderer>().enabled = false;
            gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
            jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        }
        if (normalMode)
        {
            normalMode = false;
        }
        if (boardMode == true && doubleJump == false)
        {
            boardMode = false;
        }

        if (jetpackMode)
        {
            jetpackMode = false;
            flappyTeleport = false;
        }
        showFlyingCar.SetActive(false);
        showBoard.SetActive(true);
        showSpaceship.SetActive(false);
        showJetpack.SetActive(false);
        switchModeParticle.Play();
        boardMode = true;
        currentSpeed = moveSpeed;

        // Board entry starts with BoardAnim02. Later presses choose their clip from the hoverboard
        // preference in PointerDown.
        boardAnim.Play("BoardAnim02");

    }
    /// <summary>
    /// Switches to jetpack mode, using the same recompute-on-leave rule with 1.75 and 0.35 as
    /// boardFunc.
    /// </summary>
    public void flappyFunc()
    {
        if (switchPowersAnim.isPlaying == true)
        {
            switchPowersAnim.Stop();
        }
        switchPowersAnim.Play("Jetpack");
        if (normalMode)
        {
            normalMode = false;
        }
        if (boardMode == true)
        {
            boardMode = false;
            doubleJump = false;
        }
        jumpok = false;
        jumpHeight = 1.75f;
        timeToJumpApex = .35f;
        if (flyingcarMode)
        {
            flyingcarMode = false;
            flyok = false;
            gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
            jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        }
        if (spaceshipMode)
        {
            // Cleared so that leaving spaceship mode during offscreen recovery does not block the
            // first flap in Update.
            offscreenBool = false;
            spaceshipMode = false;
            gameObject.GetComponent<TrailRenderer>().enabled = false;
            gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
            jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        }
        showJetpack.SetActive(true);
        showSpaceship.SetActive(false);
        showBoard.SetActive(false);
        showFlyingCar.SetActive(false);
        switchModeParticle.Play();
        // Entering jetpack mode queues one automatic flap when one of the listed level flags is
        // set. Entry through the FlappyTeleport trigger sets flappyTeleport beforehand, so that
        // route skips the automatic flap.
        if (flappyTeleport == false)
        {
            if (Level1Script.Level1Bool || Level2Script.Level2Bool || Level3Script.Level3Bool || Level4Script.Level4Bool || Level5Script.Level5Bool || Level6Script.Level6Bool || Level9Script.Level9Bool || Level11Script.Level11Bool || Level10Script.Level10Bool || Level12Script.Level12Bool || Level13Script.Level13Bool || Level14Script.Level14Bool || Level16Script.Level16Bool || Level17Script.Level17Bool || Level19Script.Level19Bool || Level20Script.Level20Bool)
            {
                flapok = true;
            }
        }
        jetpackMode = true;
        currentSpeed = moveSpeed;
        jetpackAnim.Play();

    }
    /// <summary>
    /// Switches to spaceship mode with a fixed gravity of -12, so the ship starts by descending;
    /// PointerDown changes it to +12 and PointerUp back to -12. jumpVelocity is left as it was.
    /// </summary>
    public void spaceshipFunc()
    {

        if (switchPowersAnim.isPlaying == true)
        {
            switchPowersAnim.Stop();
        }
        switchPowersAnim.Play("WaveDown");
        if (flyingcarMode)
        {
            flyingcarMode = false;
            flyok = false;
        }
        if (normalMode)
        {
            normalMode = false;
        }
        if (boardMode)
        {
            showBoard.SetActive(false);
            boardMode = false;
            doubleJump = false;
        }
        if (jetpackMode)
        {
            jetpackMode = false;
            flappyTeleport = false;

            showJetpack.SetActive(false);
        }
        gameObject.GetComponent<TrailRenderer>().enabled = true;
        // The trail colour is assigned through AssignTrailColorWave each time the ship mode is
        // entered.
        gameObject.GetComponent<AssignTrailColorWave>().DisplayNumber();
        gravity = -12f;
        jumpok = false;
        showSpaceship.SetActive(true);
        showJetpack.SetActive(false);
        showBoard.SetActive(false);
        showFlyingCar.SetActive(false);
        switchModeParticle.Play();
        spaceshipMode = true;
        currentSpeed = moveSpeed;
    }
    /// <summary>
    /// Switches to flying car mode without setting gravity. Update assigns 36 or -33 every frame
    /// from flyok for as long as playBool is false.
    /// </summary>
    public void flyingcarFunc()
    {
        if (switchPowersAnim.isPlaying == true)
        {
            switchPowersAnim.Stop();
        }
        switchPowersAnim.Play("Board");

        if (spaceshipMode)
        {
            spaceshipMode = false;
            gameObject.GetComponent<TrailRenderer>().enabled = false;
            gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
            jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        }

        if (normalMode)
        {
            normalMode = false;
        }
        if (boardMode == true)
        {
            boardMode = false;
            doubleJump = false;
        }

        if (jetpackMode)
        {
            jetpackMode = false;
            flappyTeleport = false;
        }
        showFlyingCar.SetActive(true);
        showBoard.SetActive(false);
        showSpaceship.SetActive(false);
        showJetpack.SetActive(false);
        switchModeParticle.Play();
        flyingcarMode = true;
        jumpok = false;
        currentSpeed = moveSpeed;
    }

    /// <summary>
    /// Shows the ghost trail for 0.3 seconds of scaled time.
    /// </summary>
    IEnumerator ShowGhostTrail()
    {
        ghostTrail.enabled = true;
        yield return new WaitForSeconds(.3f);
        ghostTrail.enabled = false;
    }

    /// <summary>
    /// Negates both values: -28.57 becomes 28.57 and 10 becomes -10, so the character falls upward
    /// and jumps downward. The guard stops a second call from flipping gravity back.
    /// </summary>
    void InvertGravity()
    {
        if (!gravityIsInverted)
        {
            gravityIsInverted = true;
            gravity *= -1f;
            jumpVelocity *= -1f;
            controller.GravityInverted(gravityIsInverted);
        }
    }

    /// <summary>
    /// Recomputes from jumpHeight and timeToJumpApex instead of negating again, so the result is
    /// the normal downward value even if gravity was changed while it was inverted.
    /// </summary>
    void RegularGravity()
    {
        if (gravityIsInverted)
        {
            gravityIsInverted = false;
            gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
            jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
            controller.GravityRegular(gravityIsInverted);
        }
    }

    /// <summary>
    /// Handles tagged triggers, and does nothing at all once isDead is set. Each tag check is a
    /// separate if, so the checks after a match still run; a Respawn hit, for example, reaches both
    /// Respawn blocks below.
    /// </summary>
    void OnTriggerEnter2D(Collider2D c)
    {
        if (!isDead)
        {

            if (c.tag == "Offscreen")
            {
                StartCoroutine(OffscreenEnum());
            }

            // Works only in board mode. The boost starts unless another speed power-up is running;
            // in that case SpeedUp stays armed and the next press starts SpeedUpEnum instead.
            if (c.tag == "BoostForward" && boardMode)
            {
                SpeedUp = true;
                if (SpeedUp == true && UsingPowerUp == false)
                {
                    StartCoroutine(BoostForwardEnum());
                }

            }

            if (c.tag == "GravityChange")
            {
                // Only normal and board mode can flip gravity, and a second GravityChange while
                // gravity is already inverted does nothing.
                if (normalMode || boardMode)
                {
                    if (gravityIsInverted == false)
                    {
                        isUpsideDown = true;
                        if (!powerUpAnim.isPlaying)
                        {
                            powerUpAnim.Play();
                            powerUpGO.ChangePowerUpColor();
                        }
                        else
                        {
                            powerUpAnim2.Play();
                            powerUpGO2.ChangePowerUpColor();
                        }
                        if (normalMode)
                        {
                            switchPowersAnim.Play("GravityChange");
                        }
                        if (boardMode)
                        {
                            switchPowersAnim.Play("GravityChangeBoard");
                        }
                        InvertGravity();
                    }
                }
            }
            if (c.tag == "GravityNormal")
            {
                if (normalMode || boardMode)
                {
                    // Gravity is restored only after an earlier GravityChange set both flags.
                    if (isUpsideDown == true && gravityIsInverted == true)
                    {
                        isUpsideDown = false;
                        // Gravity is recomputed here and again inside RegularGravity, which also
                        // restores jumpVelocity and tells the controller.
                        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
                        if (normalMode)
                        {
                            switchPowersAnim.Play("GravityNormal");
                        }
                        if (boardMode)
                        {
                            switchPowersAnim.Play("GravityNormalBoard");
                        }
                        RegularGravity();
                    }
                }
            }
            // Restoring currentSpeed releases any slowdown from a normal-mode press that is still
            // held.
            if (c.tag == "IceBlock")
            {
                onIce = true;
                currentSpeed = moveSpeed;
            }
            if (c.tag == "NonIce")
            {
                onIce = false;
            }
            // While a speed coroutine runs (UsingPowerUp), only the tier flags change, and the
            // coroutine's end then applies the new tier. This tag selects tier 1.5.
            if (c.tag == "SpeedUp1")
            {
                if (!powerUpAnim.isPlaying)
                {
                    powerUpAnim.Play();
                    powerUpGO.ChangePowerUpColor();
                }
                else
                {
                    powerUpAnim2.Play();
                    powerUpGO2.ChangePowerUpColor();
                }
                if (UsingPowerUp == false)
                {
                    characterSpeed = 1.5f;
                }
                speed01bool = false;
                speed02bool = true;
                speed03bool = false;
                speed04bool = false;
            }
            // Tier 2, under the same rule about running power-ups.
            if (c.tag == "SpeedUp2")
            {
                if (!powerUpAnim.isPlaying)
                {
                    powerUpAnim.Play();
                    powerUpGO.ChangePowerUpColor();
                }
                else
                {
                    powerUpAnim2.Play();
                    powerUpGO2.ChangePowerUpColor();
                }
                if (UsingPowerUp == false)
                {
                    characterSpeed = 2f;
                }
                speed01bool = false;
                speed02bool = false;
                speed03bool = true;
                speed04bool = false;
            }
            // Tier 2.3, under the same rule.
            if (c.tag == "SpeedUp3")
            {
                if (!powerUpAnim.isPlaying)
                {
                    powerUpAnim.Play();
                    powerUpGO.ChangePowerUpColor();
                }
                else
                {
                    powerUpAnim2.Play();
                    powerUpGO2.ChangePowerUpColor();
                }
                if (UsingPowerUp == false)
                {
                    characterSpeed = 2.3f;
                }
                speed01bool = false;
                speed02bool = false;
                speed03bool = false;
                speed04bool = true;

            }
            // Back to tier 1.
            if (c.tag == "SlowDown")
            {
                if (!powerUpAnim.isPlaying)
                {
                    powerUpAnim.Play();
                    powerUpGO.ChangePowerUpColor();
                }
                else
                {
                    powerUpAnim2.Play();
                    powerUpGO2.ChangePowerUpColor();
                }
                if (UsingPowerUp == false)
                {
                    characterSpeed = 1;
                }
                speed01bool = true;
                speed02bool = false;
                speed03bool = false;
                speed04bool = false;
            }
            // Armed only in board mode or with doubleJump; the next board press runs the
            // slow-motion coroutine.
            if (c.tag == "BoardSlowMo")
            {
                if (boardMode || doubleJump)
                {
                    slowMo = true;
                }
            }
            if (c.tag == "BoardSpeedUp")
            {
                if (boardMode || doubleJump)
                {
                    SpeedUp = true;
                }
            }
            // Armed in board or jetpack mode; the matching branch of PointerDown consumes it on
            // the next press.
            if (c.tag == "BoardSpeedDown")
            {
                if (boardMode || doubleJump || jetpackMode)
                {
                    if (SpeedDown == false)
                    {
                        SpeedDown = true;
                    }
                }
            }
            // Each teleport is armed once and consumed by the next press; BoardTeleUpFalse disarms
            // only the first one.
            if (c.tag == "BoardTeleportUp")
            {
                if (boardMode || doubleJump)
                {
                    if (boardTeleportUp == false)
                    {
                        boardTeleportUp = true;
                    }
                }
            }
            if (c.tag == "BoardTeleportUp2")
            {
                if (boardMode || doubleJump)
                {
                    if (boardTeleportUp2 == false)
                    {
                        boardTeleportUp2 = true;
                    }
                }
            }
            if (c.tag == "BoardTeleUpFalse")
            {
                boardTeleportUp = false;
            }

            // TeleportUp and TeleportDown move the character by 4 units at once and leave its
            // velocity unchanged.
            if (c.tag == "TeleportUp")
            {
                TeleportUp();
            }

            if (c.tag == "TeleportDown")
            {
                TeleportDown();
            }

            // Runs only when the trigger object carries a Teleporter component.
            if (c.tag == "EditorTeleport")
            {
                Teleporter teleporter = c.gameObject.GetComponent<Teleporter>();
                if (teleporter != null)
                {
                    EditorTeleport(teleporter);
                }
            }

            // The three boosts start only in board mode, with doubleJump, or in normal mode; in
            // jetpack, spaceship and flying car modes the trigger is ignored.
            if (c.tag == "Boost")
            {
                if (boardMode || doubleJump || normalMode)
                {
                    StartCoroutine(BoostEnum());
                }
            }
            if (c.tag == "Boost2")
            {
                if (boardMode || doubleJump || normalMode)
                {
                    StartCoroutine(Boost2Enum());
                }
            }
            if (c.tag == "DownBoost")
            {
                if (boardMode || doubleJump || normalMode)
                {
                    StartCoroutine(DownBoostEnum());
                }

            }
            // These tags disarm a pending slow-motion or speed power-up that was not used.
            if (c.tag == "SlowMoBoolFalse")
            {
                slowMo = false;
            }
            if (c.tag == "BoardSpeedUpFalse")
            {
                SpeedUp = false;
            }
            if (c.tag == "BoardSpeedDownFalse")
            {
                SpeedDown = false;
            }
            // In the level editor, the playtest UI is told about the key only while it is
            // verifying the level. secretKeyBool is set in every case, and GameOverEndless saves
            // it later.
            if (c.tag == "SecretKey")
            {
                if (SceneManager.GetSceneByName("Level Editor").isLoaded)
                {
                    UIPlaytestMode playtestUI = LevelManager.Instance.GetUIController().GetComponent<UIPlaytestMode>();

                    if (playtestUI.GetVerificationFlag())
                    {
                        playtestUI.OnSecretKeyGrab();
                    }
                }

                secretKeyBool = true;
                switchModeParticle.Play();
                AUDIOgameObject.GetComponent<PlayAudioDash>().PlayPowerUp();
            }

            if (c.tag == "DemonSecretKey")
            {
                if (SceneManager.GetSceneByName("Level Editor").isLoaded)
                {
                    UIPlaytestMode playtestUI = LevelManager.Instance.GetUIController().GetComponent<UIPlaytestMode>();

                    if (playtestUI.GetVerificationFlag())
                    {
                        playtestUI.OnDemonKeyGrab();
                    }
                }

                secretDemonKeyBool = true;
                switchModeParticle.Play();
                AUDIOgameObject.GetComponent<PlayAudioDash>().PlayPowerUp();
            }

            // doubleJump is set before boardFunc runs, and boardFunc leaves it as it is, so the
            // board starts with the air jump enabled.
            if (c.tag == "DoubleJump")
            {
                doubleJump = true;
                boardFunc();
                // A held normal-mode press may have stopped the movement particle, so it is
                // restarted when the mode changes.
                if (moveParticle.isStopped)
                {
                    moveParticle.Play();
                }
            }
            if (c.tag == "FlappyTeleport")
            {
                // Set before flappyFunc so the automatic entry flap is skipped and every later
                // flap teleports upward.
                flappyTeleport = true;
                flappyFunc();
                if (moveParticle.isStopped)
                {
                    moveParticle.Play();
                }
            }
            if (c.tag == "NormalMode")
            {
                normalFunc();
            }
            if (c.tag == "FlappyMode")
            {
                flappyFunc();
                if (moveParticle.isStopped)
                {
                    moveParticle.Play();
                }
            }
            if (c.tag == "BoardMode")
            {
                boardFunc();
                if (moveParticle.isStopped)
                {
                    moveParticle.Play();
                }
            }
            if (c.tag == "SpaceshipMode")
            {
                spaceshipFunc();
                if (moveParticle.isStopped)
                {
                    moveParticle.Play();
                }
            }
            if (c.tag == "FlyingcarMode")
            {
                flyingcarFunc();
                if (moveParticle.isStopped)
                {
                    moveParticle.Play();
                }
            }

            // In spaceship mode gravity is forced downward. isDead ensures GameOverEndless starts
            // only once.
            if (c.tag == "EndlessRespawn" && isDead == false)
            {
                playBool = true;
                if (spaceshipMode)
                {
                    gravity = -12f;
                }
                if (isDead == false)
                {
                    isDead = true;
                    StartCoroutine(GameOverEndless());
                }
            }
            // A real death outside practice. In multiplayer it only adds one point to the local
            // player's score and plays an effect; the game over sequence runs only in single
            // player.
            if (c.tag == "Respawn" && inPractice == false && isEditorPiece == false)
            {
                if (Multiplayer.isMultiplayer)
                {
                    PhotonNetwork.player.AddScore(1);
                    switchModeParticle.Play();
                }

                if (isDead == false && Multiplayer.isMultiplayer == false)
                {
                    if (PlayerPrefs.GetInt("showprogressbar") == 1)
                    {
                        progressBarAnim.Play("ProgressBarFade");
                    }
                    // isDead is set before GameOver starts, so any later trigger is ignored.
                    // GameOver runs right away up to its first yield.
                    isDead = true;
                    playBool = true;
                    StartCoroutine(GameOver());
                    moveParticle.Stop();
                    // For each level the run's percentage replaces the stored best only when it is
                    // strictly higher. With 40 stored, reaching 57 stores 57 and shows the NEWBEST
                    // prefab on the main canvas; reaching 40 again changes nothing. A missing key
                    // reads as 0.
                    if (Level1Script.Level1Bool == true)
                    {
                        if (ProgressBarScript.percentComplete > PlayerPrefs.GetInt("Level1Percentage"))
                        {
                            PlayerPrefs.SetInt("Level1Percentage", ProgressBarScript.percentComplete);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }
                    }
                    if (Level2Script.Level2Bool == true)
                    {
                        if (ProgressBarScript.percentComplete > PlayerPrefs.GetInt("Level2Percentage"))
                        {
                            PlayerPrefs.SetInt("Level2Percentage", ProgressBarScript.percentComplete);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }

                    }
                    if (Level3Script.Level3Bool == true)
                    {
                        if (ProgressBarScript.percentComplete > PlayerPrefs.GetInt("Level3Percentage"))
                        {
                            PlayerPrefs.SetInt("Level3Percentage", ProgressBarScript.percentComplete);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }

                    }
                    if (Level4Script.Level4Bool == true)
                    {
                        if (ProgressBarScript.percentComplete > PlayerPrefs.GetInt("Level4Percentage"))
                        {
                            PlayerPrefs.SetInt("Level4Percentage", ProgressBarScript.percentComplete);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }

                    }

                    if (Level5Script.Level5Bool == true)
                    {
                        if (ProgressBarScript.percentComplete > PlayerPrefs.GetInt("Level5Percentage"))
                        {
                            PlayerPrefs.SetInt("Level5Percentage", ProgressBarScript.percentComplete);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }

                    }

                    if (Level6Script.Level6Bool == true)
                    {
                        if (ProgressBarScript.percentComplete > PlayerPrefs.GetInt("Level6Percentage"))
                        {
                            PlayerPrefs.SetInt("Level6Percentage", ProgressBarScript.percentComplete);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }

                    }

                    if (Level11Script.Level11Bool == true)
                    {
                        if (ProgressBarScript.percentComplete > PlayerPrefs.GetInt("Level11Percentage"))
                        {
                            PlayerPrefs.SetInt("Level11Percentage", ProgressBarScript.percentComplete);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }

                    }
                    if (Level12Script.Level12Bool == true)
                    {
                        if (ProgressBarScript.percentComplete > PlayerPrefs.GetInt("Level12Percentage"))
                        {
                            PlayerPrefs.SetInt("Level12Percentage", ProgressBarScript.percentComplete);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }

                    }
                    if (Level13Script.Level13Bool == true)
                    {
                        if (ProgressBarScript.percentComplete > PlayerPrefs.GetInt("Level13Percentage"))
                        {
                            PlayerPrefs.SetInt("Level13Percentage", ProgressBarScript.percentComplete);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }

                    }
                    if (Level14Script.Level14Bool == true)
                    {
                        if (ProgressBarScript.percentComplete > PlayerPrefs.GetInt("Level14Percentage"))
                        {
                            PlayerPrefs.SetInt("Level14Percentage", ProgressBarScript.percentComplete);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }

                    }
                    if (Level16Script.Level16Bool == true)
                    {
                        if (ProgressBarScript.percentComplete > PlayerPrefs.GetInt("Level16Percentage"))
                        {
                            PlayerPrefs.SetInt("Level16Percentage", ProgressBarScript.percentComplete);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }

                    }
                    if (Level17Script.Level17Bool == true)
                    {
                        if (ProgressBarScript.percentComplete > PlayerPrefs.GetInt("Level17Percentage"))
                        {
                            PlayerPrefs.SetInt("Level17Percentage", ProgressBarScript.percentComplete);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }

                    }
                    if (Level19Script.Level19Bool == true)
                    {
                        if (ProgressBarScript.percentComplete > PlayerPrefs.GetInt("Level19Percentage"))
                        {
                            PlayerPrefs.SetInt("Level19Percentage", ProgressBarScript.percentComplete);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }

                    }
                    if (Level20Script.Level20Bool == true)
                    {
                        if (ProgressBarScript.percentComplete > PlayerPrefs.GetInt("Level20Percentage"))
                        {
                            PlayerPrefs.SetInt("Level20Percentage", ProgressBarScript.percentComplete);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }

                    }
                    if (SceneManager.GetSceneByName("PlayerLevel").isLoaded)
                    {
                        // The level entry comes from another user's level or from the player's own
                        // active download, depending on the LevelManager flag.
                        ServerManager.ServerLevelEntry entry = LevelManager.Instance.GetPlayingOtherUserLevelFlag() ? LevelManager.Instance.GetActiveOtherDownloadedLevelData() : LevelManager.Instance.GetActiveDownloadedLevelData();
                        // Exactly one of levelData and newLevelData is non-null, depending on
                        // NewSerializer, and the server ID is read from that one.
                        LevelData levelData = entry.NewSerializer ? null : ConversionUtility.DeserializeFromString<LevelData>(entry.LevelData);
                        ServerLevelData newLevelData = entry.NewSerializer ? ConversionUtility.NewDeserializeFromString<ServerLevelData>(entry.LevelData) : null;
                        int serverLevelID = levelData != null ? levelData.GetServerID() : newLevelData.ID;
                        int currentLevelPercentage = GameManager.Instance.GetDownloadedLevelPercentage(serverLevelID);

                        // A better percentage is stored in GameManager, and the whole percentage
                        // map is serialized again into the ServerLevelPercentages preference.
                        if (DownloadedLevelProgressBarScript.percentComplete > currentLevelPercentage)
                        {
                            GameManager.Instance.SetDownloadedLevelPercentage(DownloadedLevelProgressBarScript.percentComplete, serverLevelID);
                            string serializedPercentages = ConversionUtility.SerializeToString(GameManager.Instance.GetDownloadedLevelPercentages());
                            PlayerPrefs.SetString("ServerLevelPercentages", serializedPercentages);
                            GameObject NewBestGO;
                            NewBestGO = Resources.Load("NEWBEST") as GameObject;
                            GameObject progressPrefab = (GameObject)Instantiate(NewBestGO, new Vector3(0, 0, 0), transform.rotation);
                            progressPrefab.transform.SetParent(MAINCANVASgameObject.transform, false);
                        }
                    }
                }
            }


            // Plays the hit effect and, in practice, counts the hit. The condition is also true
            // outside practice whenever isEditorPiece is false, so a normal death runs this block
            // as well.
            if (c.tag == "Respawn")
            {
                if (inPractice || isEditorPiece == false)
                {
                    Debug.Log("working");
                    if (inPractice == true)
                    {
                        deathInt += 1;
                    }
                    switchModeParticle.Play();
                    StartCoroutine(PracticeHitEnum());
                }



            }

            // In multiplayer, every client is told through a Photon RPC that a player finished.
            // Control then stops: playBool is raised, currentSpeed becomes 0 and the jump flags
            // are cleared.
            if (c.tag == "EndLevel")
            {
                if (Multiplayer.isMultiplayer)
                {
                    GetComponent<PhotonView>().RPC("newPlayerFinished", PhotonTargets.All);
                }

                playBool = true;
                AUDIOgameObject.GetComponent<VictoryMusic>().PlayVictorySongFunc();
                audioSource.Stop();
                // The canvas is destroyed except in PlayerLevel. There it is only hidden, because
                // EditorReset shows it again for the next attempt.
                if (!SceneManager.GetSceneByName("PlayerLevel").isLoaded)
                {
                    Destroy(MAINCANVASgameObject);
                }
                else
                {
                    MAINCANVASgameObject.SetActive(false);
                }
                moveParticle.Stop();
                currentSpeed = 0;
                flyok = false;
                jumpok = false;
                flapok = false;

                // An editor playtest ends here as reaching the goal, which verifies the level.
                if (SceneManager.GetSceneByName("Level Editor").isLoaded)
                {
                    // Passing true ends the editor playtest as a success.
                    LevelManager.Instance.GetUIController().GetComponent<UIEditorMode>().StopPlaytesting(true);
                }
            }
        }
    }

    /// <summary>
    /// Tints the mode-switch particle with color06 for 0.7 seconds of scaled time after a practice
    /// hit, then sets it back to color00.
    /// </summary>
    IEnumerator PracticeHitEnum()
    {
        switchModeParticle.startColor = color06;

        yield return new WaitForSeconds(.7f);

        switchModeParticle.startColor = color00;
    }


    /// <summary>
    /// Handles the start of a press and is ignored while cantClick is set. The per-mode blocks are
    /// separate ifs, but only one mode flag is true after any mode function, so normally only one
    /// block runs. Several branches force collisions.below to true; the next Update reads that flag
    /// to launch a jump even in mid-air.
    /// </summary>
    public void PointerDown()

    {

        if (cantClick == false)
        {

            holdingDown = true;
            // One flap per press: canFlap stays false until PointerUp. While playBool is true, no
            // flap happens.
            if (!playBool && jetpackMode && canFlap)
            {
                switchPowersAnim.Play("Jetpack");
                flapok = true;
                canFlap = false;
                // With FlappyTeleport, each flap also moves the character up 1.45 units at once.
                if (flappyTeleport)
                {
                    Vector3 telePos = transform.position;
                    telePos.y = telePos.y + 1.45f;
                    transform.position = telePos;
                    if (!powerUpAnim.isPlaying)
                    {
                        powerUpAnim.Play();
                        powerUpGO.ChangePowerUpColor();
                    }
                    else
                    {
                        powerUpAnim2.Play();
                        powerUpGO2.ChangePowerUpColor();
                    }
                }
                // Armed board power-ups also fire on a jetpack flap. Forcing collisions.below
                // makes the next Update treat the character as grounded.
                if (SpeedUp)
                    if (UsingPowerUp == false)
                    {
                        controller.collisions.below = true;
                        StartCoroutine(SpeedUpEnum());
                    }
                if (SpeedDown)
                {
                    StartCoroutine(SpeedDownEnum());
                }
                if (boardTeleportUp)
                {
                    controller.collisions.below = true;
                    BoardTeleportUpFunc();
                }
                if (boardTeleportUp2)
                {
                    controller.collisions.below = true;
                    BoardTeleportUp2Func();
                }

            }
            // Holding in normal mode drops currentSpeed from 5 to 0.5, so at tier 1 the target
            // speed falls from 5 to 0.5. PointerUp restores it. On ice this slowdown does not
            // happen.
            if (normalMode && !onIce)
            {
                currentSpeed = 0.5f;
                moveParticle.Stop();
            }

            // The ship climbs at a steady rate until PointerUp sets gravity back to -12.
            if (spaceshipMode)
            {
                switchPowersAnim.Play("WaveUp");
                gravity = 12f;
            }

            if (flyingcarMode)
            {
                switchPowersAnim.Play("CarUp");
                flyok = true;
            }

            if (boardMode)
            {
                // CurrentHoverboardAnimation values 0 to 4 choose BoardAnim02 to BoardAnim06.
                // Value 5 picks one at random, because the integer overload of Random.Range(0, 5)
                // returns 0 to 4. Any other value plays no clip.
                if (PlayerPrefs.GetInt("CurrentHoverboardAnimation") == 0)
                {
                    boardAnim.Play("BoardAnim02");
                }
                else if (PlayerPrefs.GetInt("CurrentHoverboardAnimation") == 1)
                {
                    boardAnim.Play("BoardAnim03");
                }
                else if (PlayerPrefs.GetInt("CurrentHoverboardAnimation") == 2)
                {
                    boardAnim.Play("BoardAnim04");
                }
                else if (PlayerPrefs.GetInt("CurrentHoverboardAnimation") == 3)
                {
                    boardAnim.Play("BoardAnim05");
                }
                else if (PlayerPrefs.GetInt("CurrentHoverboardAnimation") == 4)
                {
                    boardAnim.Play("BoardAnim06");
                }
                else if (PlayerPrefs.GetInt("CurrentHoverboardAnimation") == 5)
                {
                    randomInt = Random.Range(0, 5);
                    if (randomInt == 0)
                    {
                        boardAnim.Play("BoardAnim02");
                    }
                    else if (randomInt == 1)
                    {
                        boardAnim.Play("BoardAnim03");
                    }
                    else if (randomInt == 2)
                    {
                        boardAnim.Play("BoardAnim04");
                    }
                    else if (randomInt == 3)
                    {
                        boardAnim.Play("BoardAnim05");
                    }
                    else if (randomInt == 4)
                    {
                        boardAnim.Play("BoardAnim06");
                    }
                }


                // slowMoOnce keeps the coroutine from restarting while it is already running.
                if (slowMo && !slowMoOnce)
                {
                    controller.collisions.below = true;
                    StartCoroutine(BoardSlowMoEnum());
                }
                if (SpeedUp)
                    if (UsingPowerUp == false)
                    {
                        controller.collisions.below = true;
                        StartCoroutine(SpeedUpEnum());
                    }
                if (SpeedDown)
                {
                    StartCoroutine(SpeedDownEnum());
                }
                if (boardTeleportUp)
                {
                    controller.collisions.below = true;
                    BoardTeleportUpFunc();
                }
                if (boardTeleportUp2)
                {
                    controller.collisions.below = true;
                    BoardTeleportUp2Func();
                }
                // A press on the ground starts a new jump sequence with jumps at 1. jumpok then
                // lets Update launch, and it stays true while the press is held, so each landing
                // launches again until PointerUp.
                if (controller.collisions.below)
                {
                    jumps = 1;
                }
                jumpok = true;
                // Air jump trace: a ground press sets jumps to 1. The first air press sees 1 < 2,
                // forces collisions.below so the next Update launches, and raises jumps to 2. A
                // second air press sees 2, sets cantDoubleJump and blocks further air presses
                // until Update clears it on landing.
                if (doubleJump && !controller.collisions.below)
                {
                    if (!cantDoubleJump)
                    {
                        if (jumps < maxJumps)
                        {
                            controller.collisions.below = true;
                            if (!powerUpAnim.isPlaying)
                            {
                                powerUpAnim.Play();
                                powerUpGO.ChangePowerUpColor();
                            }
                            else
                            {
                                powerUpAnim2.Play();
                                powerUpGO2.ChangePowerUpColor();
                            }
                        }
                        else
                        {
                            cantDoubleJump = true;
                        }
                        jumps++;
                    }

                }
            }

        }
    }

    /// <summary>
    /// Undoes the effects of PointerDown for each mode. It is not gated by cantClick, so the game
    /// over routines can call it to release a press that is still held.
    /// </summary>
    public void PointerUp()
    {
        holdingDown = false;
        // The ship drops again only while the player has control; during death or offscreen
        // recovery, gravity is left as those routines set it.
        if (spaceshipMode && playBool == false)
        {
            switchPowersAnim.Play("WaveDown");
            gravity = -12f;
        }

        if (jetpackMode)
        {
            canFlap = true;
        }
        if (normalMode)
        {
            // After a death the particle stays stopped while the speed is still restored.
            if (isDead == false)
            {
                moveParticle.Play();
            }
            currentSpeed = moveSpeed;
        }
        if (boardMode)
        {
            // Clearing jumpok stops the board from launching again on each landing.
            jumpok = false;
        }

        if (flyingcarMode)
        {
            switchPowersAnim.Play("CarDown");
            flyok = false;
        }
    }

    /// <summary>
    /// Slow-motion jump on the board. Like every power-up here, it first returns to normal gravity
    /// and resets characterTrans rotation. With jumpHeight 1.75, a timeToJumpApex of 5 gives
    /// gravity -0.14 and jumpVelocity 0.7, a very slow float. After 0.8 seconds both return to
    /// -28.57 and 10 and slowMo is disarmed.
    /// </summary>
    IEnumerator BoardSlowMoEnum()
    {
        if (gravityIsInverted)
        {
            RegularGravity();
            characterTrans.rotation = Quaternion.Euler(0, 0, 0);
        }


        slowMoOnce = true;
        if (!powerUpAnim.isPlaying)
        {
            powerUpAnim.Play();
            powerUpGO.ChangePowerUpColor();
        }
        else
        {
            powerUpAnim2.Play();
            powerUpGO2.ChangePowerUpColor();
        }
        timeToJumpApex = 5;
        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        yield return new WaitForSeconds(.3f);
        boardAnim.Play("BoardAnim01");
        yield return new WaitForSeconds(.5f);
        slowMoOnce = false;
        slowMo = false;
        timeToJumpApex = .35f;
        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
    }

    /// <summary>
    /// Board boost: characterSpeed goes to 3, or 2.5 when the first three tier flags are all set,
    /// which is a target of 15 at currentSpeed 5. It lasts 0.3 seconds. ResetSpeed is held false
    /// during the boost and set true afterwards so Update re-applies the tier. If the character
    /// died in the meantime, characterSpeed ends at 0.
    /// </summary>
    IEnumerator BoostForwardEnum()
    {
        if (gravityIsInverted)
        {
            RegularGravity();
            characterTrans.rotation = Quaternion.Euler(0, 0, 0);
        }
        switchPowersAnim.Play("BatteryFix");
        UsingPowerUp = true;
        ResetSpeed = false;
        if (!powerUpAnim.isPlaying)
        {
            powerUpAnim.Play();
            powerUpGO.ChangePowerUpColor();
        }
        else
        {
            powerUpAnim2.Play();
            powerUpGO2.ChangePowerUpColor();
        }
        // The jump values are reset to the board values 1.75 and 0.35, so the boost does not
        // change jump height.
        jumpHeight = 1.75f;
        timeToJumpApex = .35f;
        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        if (speed01bool && speed02bool && speed03bool)
        {
            characterSpeed = 2.5f;
        }
        else
        {
            characterSpeed = 3f;
        }
        boardAnim.Play("BoardSpeedAnim");
        yield return new WaitForSeconds(.3f);
        UsingPowerUp = false;
        SpeedUp = false;
        timeToJumpApex = .35f;
        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        if (speed01bool)
        {
            characterSpeed = 1f;
        }
        else if (speed02bool)
        {
            characterSpeed = 1.5f;
        }
        else if (speed03bool)
        {
            characterSpeed = 2f;
        }
        else if (speed04bool)
        {
            characterSpeed = 2.3f;
        }
        ResetSpeed = true;
        if (isDead == true)
        {
            characterSpeed = 0;
        }

    }

    /// <summary>
    /// Speed-up press: a timeToJumpApex of 1.5 with jumpHeight 1.75 gives gravity of about -1.56
    /// and jumpVelocity of about 2.33 for 0.2 seconds, a low floating hop at characterSpeed 2.7 (or
    /// 2.2). Afterwards the apex goes back to 0.35 with the current jumpHeight.
    /// </summary>
    IEnumerator SpeedUpEnum()
    {
        if (gravityIsInverted)
        {
            RegularGravity();
            characterTrans.rotation = Quaternion.Euler(0, 0, 0);
        }
        switchPowersAnim.Play("BatteryFix");

        UsingPowerUp = true;
        ResetSpeed = false;

        if (!powerUpAnim.isPlaying)
        {
            powerUpAnim.Play();
            powerUpGO.ChangePowerUpColor();
        }
        else
        {
            powerUpAnim2.Play();
            powerUpGO2.ChangePowerUpColor();
        }

        timeToJumpApex = 1.5f;
        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        if (speed01bool && speed02bool && speed03bool)
        {
            characterSpeed = 2.2f;
        }
        else
        {
            characterSpeed = 2.7f;
        }
        boardAnim.Play("BoardSpeedAnim");

        yield return new WaitForSeconds(.2f);

        UsingPowerUp = false;
        SpeedUp = false;

        timeToJumpApex = .35f;
        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        if (speed01bool)
        {
            characterSpeed = 1f;
        }
        else if (speed02bool)
        {
            characterSpeed = 1.5f;
        }
        else if (speed03bool)
        {
            characterSpeed = 2f;
        }
        else if (speed04bool)
        {
            characterSpeed = 2.3f;
        }
        ResetSpeed = true;
        if (isDead)
        {
            characterSpeed = 0;
        }

    }


    /// <summary>
    /// Slow-down press: characterSpeed -0.6 gives a target x of -3 at currentSpeed 5, so the
    /// character slides backward for 0.3 seconds. SpeedDown is disarmed at once, so the same armed
    /// state cannot fire twice.
    /// </summary>
    IEnumerator SpeedDownEnum()
    {
        if (gravityIsInverted)
        {
            RegularGravity();
            characterTrans.rotation = Quaternion.Euler(0, 0, 0);
        }
        UsingPowerUp = true;
        ResetSpeed = false;
        SpeedDown = false;
        switchPowersAnim.Play("BatteryFix");
        if (!powerUpAnim.isPlaying)
        {
            powerUpAnim.Play();
            powerUpGO.ChangePowerUpColor();
        }
        else
        {
            powerUpAnim2.Play();
            powerUpGO2.ChangePowerUpColor();
        }
        characterSpeed = -.6f;

        boardAnim.Play("BoardSpeedDownAnim");

        yield return new WaitForSeconds(.3f);

        UsingPowerUp = false;
        if (speed01bool)
        {
            characterSpeed = 1f;
        }
        else if (speed02bool)
        {
            characterSpeed = 1.5f;
        }
        else if (speed03bool)
        {
            characterSpeed = 2f;
        }
        else if (speed04bool)
        {
            characterSpeed = 2.3f;
        }
        ResetSpeed = true;
        if (isDead == true)
        {
            characterSpeed = 0;
        }

    }
    /// <summary>
    /// Moves the character up 1.5 units at once, after returning to normal gravity, and disarms the
    /// flag so it is used only once.
    /// </summary>
    public void BoardTeleportUpFunc()
    {
        if (gravityIsInverted)
        {
            RegularGravity();
            characterTrans.rotation = Quaternion.Euler(0, 0, 0);
        }
        if (!powerUpAnim.isPlaying)
        {
            powerUpAnim.Play();
            powerUpGO.ChangePowerUpColor();
        }
        else
        {
            powerUpAnim2.Play();
            powerUpGO2.ChangePowerUpColor();
        }
        Vector3 telePos = transform.position;
        telePos.y = telePos.y + 1.5f;
        transform.position = telePos;
        boardTeleportUp = false;
    }
    /// <summary>
    /// Same as BoardTeleportUpFunc, but the lift is 4 units and it uses the second flag.
    /// </summary>
    public void BoardTeleportUp2Func()
    {
        if (gravityIsInverted)
        {
            RegularGravity();
            characterTrans.rotation = Quaternion.Euler(0, 0, 0);
        }
        if (!powerUpAnim.isPlaying)
        {
            powerUpAnim.Play();
            powerUpGO.ChangePowerUpColor();
        }
        else
        {
            powerUpAnim2.Play();
            powerUpGO2.ChangePowerUpColor();
        }
        Vector3 telePos = transform.position;
        telePos.y = telePos.y + 4.0f;
        transform.position = telePos;

        boardTeleportUp2 = false;
    }

    /// <summary>
    /// Launch pad: jumpHeight 8 and timeToJumpApex 0.9 give gravity of about -19.75 and
    /// jumpVelocity of about 17.78, compared with 10 normally. Forcing collisions.below and jumpok
    /// lets the next Update set velocity.y to 17.78, while cantClick and playBool block presses.
    /// WaitForSeconds resumes no earlier than the next frame. The 1.75 and 0.35 values then return,
    /// and velocity.y keeps its launch value and decays under the restored gravity.
    /// </summary>
    IEnumerator BoostEnum()
    {
        if (gravityIsInverted)
        {
            RegularGravity();
            characterTrans.rotation = Quaternion.Euler(0, 0, 0);
        }
        cantClick = true;
        if (!powerUpAnim.isPlaying)
        {
            powerUpAnim.Play();
            powerUpGO.ChangePowerUpColor();
        }
        else
        {
            powerUpAnim2.Play();
            powerUpGO2.ChangePowerUpColor();
        }
        switchPowersAnim.Play("slowMoCharAnim");
        jumpHeight = 8;
        timeToJumpApex = .9f;
        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        controller.collisions.below = true;
        jumpok = true;
        playBool = true;
        yield return new WaitForSeconds(.001f);
        cantClick = false;
        playBool = false;
        jumpHeight = 1.75f;
        timeToJumpApex = .35f;
        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        controller.collisions.below = false;
        jumpok = false;
    }
    /// <summary>
    /// Stronger launch pad: jumpHeight 12 gives gravity of about -29.63 and jumpVelocity of about
    /// 26.67, with the same forced launch and restore as BoostEnum.
    /// </summary>
    IEnumerator Boost2Enum()
    {
        if (gravityIsInverted)
        {
            RegularGravity();
            characterTrans.rotation = Quaternion.Euler(0, 0, 0);
        }
        cantClick = true;
        if (!powerUpAnim.isPlaying)
        {
            powerUpAnim.Play();
            powerUpGO.ChangePowerUpColor();
        }
        else
        {
            powerUpAnim2.Play();
            powerUpGO2.ChangePowerUpColor();
        }
        switchPowersAnim.Play("Booster2Anim");
        jumpHeight = 12;
        timeToJumpApex = .9f;
        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        controller.collisions.below = true;
        jumpok = true;
        playBool = true;
        yield return new WaitForSeconds(.001f);
        cantClick = false;
        playBool = false;
        jumpHeight = 1.75f;
        timeToJumpApex = .35f;
        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        controller.collisions.below = false;
        jumpok = false;
    }
    /// <summary>
    /// Downward launch: the same 8 and 0.9 settings, but jumpVelocity is negated to about -17.78,
    /// so the forced jump drives the character down. cantDoubleJump blocks the air jump until
    /// landing. In board mode while upside down, the gravity-normal clip is played instead.
    /// </summary>
    IEnumerator DownBoostEnum()
    {
        if (gravityIsInverted)
        {
            RegularGravity();
            characterTrans.rotation = Quaternion.Euler(0, 0, 0);
        }
        if (!powerUpAnim.isPlaying)
        {
            powerUpAnim.Play();
            powerUpGO.ChangePowerUpColor();
        }
        else
        {
            powerUpAnim2.Play();
            powerUpGO2.ChangePowerUpColor();
        }
        if (boardMode && isUpsideDown == true)
        {
            switchPowersAnim.Play("GravityNormalBoard");
        }
        else
        {
            switchPowersAnim.Play("slowMoCharAnim2");
        }
        jumpHeight = 8;
        timeToJumpApex = .9f;
        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = -Mathf.Abs(gravity) * timeToJumpApex;
        controller.collisions.below = true;
        jumpok = true;
        cantClick = true;
        cantDoubleJump = true;
        yield return new WaitForSeconds(.01f);
        cantClick = false;
        jumpHeight = 1.75f;
        timeToJumpApex = .35f;
        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        controller.collisions.below = false;
        jumpok = false;
    }
    /// <summary>
    /// After an Offscreen trigger, each mode is sent downward, and playBool and offscreenBool are
    /// held for 1.5 seconds of scaled time. During that time flaps, spaceship releases and flying
    /// car gravity switching are suspended.
    /// </summary>
    IEnumerator OffscreenEnum()
    {

        if (spaceshipMode == true)
        {
            switchPowersAnim.Play("WaveDown");
            gravity = -12f;
        }
        if (flyingcarMode == true)
        {
            flyok = false;
            gravity = -33f;
        }
        if (boardMode == true || normalMode == true)
        {
            // In board or normal mode only the gravity value is recomputed; gravityIsInverted and
            // jumpVelocity stay as they are.
            gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
            switchPowersAnim.Play("GravityNormal");
        }
        playBool = true;
        offscreenBool = true;
        yield return new WaitForSeconds(1.5f);
        playBool = false;
        offscreenBool = false;
    }

    public void TeleportUp()
    {
        Vector3 telePos = transform.position;
        telePos.y = telePos.y + 4.0f;
        transform.position = telePos;
        if (!powerUpAnim.isPlaying)
        {
            powerUpAnim.Play();
            powerUpGO.ChangePowerUpColor();
        }
        else
        {
            powerUpAnim2.Play();
            powerUpGO2.ChangePowerUpColor();
        }
        switchPowersAnim.Play("portalCharAnim");
    }

    public void TeleportDown()
    {
        Vector3 telePos = transform.position;
        telePos.y = telePos.y - 4.0f;
        transform.position = telePos;
        if (!powerUpAnim.isPlaying)
        {
            powerUpAnim.Play();
            powerUpGO.ChangePowerUpColor();
        }
        else
        {
            powerUpAnim2.Play();
            powerUpGO2.ChangePowerUpColor();
        }
    }

    /// <summary>
    /// Only y is copied from the partner teleporter, so horizontal motion carries on. A null
    /// partner leaves the character where it is.
    /// </summary>
    public void EditorTeleport(Teleporter teleporter)
    {
        Teleporter otherTeleporter = teleporter.GetOtherTeleporter();
        if (otherTeleporter != null)
        {
            Vector3 telePos = transform.position;

            telePos.y = otherTeleporter.transform.position.y;
            transform.position = telePos;
            if (!powerUpAnim.isPlaying)
            {
                powerUpAnim.Play();
                powerUpGO.ChangePowerUpColor();
            }
            else
            {
                powerUpAnim2.Play();
                powerUpGO2.ChangePowerUpColor();
            }
            switchPowersAnim.Play("portalCharAnim");
        }
    }

    /// <summary>
    /// Set by both game over routines, and Update ignores keyboard and joystick input while it is
    /// true. GameOver clears it only on the editor and downloaded-level path; elsewhere the scene
    /// reload creates a new instance.
    /// </summary>
    bool gameoverbool = false;

    /// <summary>
    /// Ends an endless run. It releases any held press, restores gravity, blocks clicks, spawns the
    /// chosen death effect, halves time, and stops the music and movement. After the wait it saves
    /// wave milestones, the best wave and keys. It then either reloads the scene at once or shows
    /// the completion screen and tears the level down.
    /// </summary>
    IEnumerator GameOverEndless()
    {

        gameoverbool = true;
        PointerUp();

        gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
        jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
        flyok = false;
        cantClick = true;
        // CurrentDeathSound values 0 to 16 each choose one effect. Values 1, 8 and 10 are parented
        // to the main canvas and the rest to the player. Value 17 picks one at random with
        // Random.Range(0, 17), which returns 0 to 16, using the same mapping. Any other value
        // spawns nothing.
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 0)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(player.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 1)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle2, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(MAINCANVASgameObject.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 2)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle3, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(player.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 3)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle4, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(player.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 4)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle5, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(player.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 5)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle6, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(player.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 6)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle7, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(player.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 7)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle8, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(player.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 8)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle9, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(MAINCANVASgameObject.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 9)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle10, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(player.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 10)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle11, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(MAINCANVASgameObject.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 11)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle12, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(player.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 12)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle13, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(player.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 13)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle14, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(player.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 14)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle15, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(player.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 15)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle16, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(player.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 16)
        {
            GameObject player02 = (GameObject)Instantiate(deathParticle17, new Vector3(0, 0, 0), this.transform.rotation);
            player02.transform.SetParent(player.transform, false);
        }
        if (PlayerPrefs.GetInt("CurrentDeathSound") == 17)
        {
            randomInt = Random.Range(0, 17);
            if (randomInt == 0)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(player.transform, false);
            }
            else if (randomInt == 1)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle2, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(MAINCANVASgameObject.transform, false);
            }
            else if (randomInt == 2)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle3, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(player.transform, false);
            }
            else if (randomInt == 3)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle4, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(player.transform, false);
            }
            else if (randomInt == 4)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle5, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(player.transform, false);
            }
            else if (randomInt == 5)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle6, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(player.transform, false);
            }
            else if (randomInt == 6)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle7, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(player.transform, false);
            }
            else if (randomInt == 7)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle8, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(player.transform, false);
            }
            else if (randomInt == 8)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle9, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(MAINCANVASgameObject.transform, false);
            }
            else if (randomInt == 9)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle10, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(player.transform, false);
            }
            else if (randomInt == 10)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle11, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(MAINCANVASgameObject.transform, false);
            }
            else if (randomInt == 11)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle12, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(player.transform, false);
            }
            else if (randomInt == 12)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle13, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(player.transform, false);
            }
            else if (randomInt == 13)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle14, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(player.transform, false);
            }
            else if (randomInt == 14)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle15, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(player.transform, false);
            }
            else if (randomInt == 15)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle16, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(player.transform, false);
            }
            else if (randomInt == 16)
            {
                GameObject player02 = (GameObject)Instantiate(deathParticle17, new Vector3(0, 0, 0), this.transform.rotation);
                player02.transform.SetParent(player.transform, false);
            }
        }

        // With timeScale at 0.5, the 0.6 second WaitForSeconds below runs on scaled time and lasts
        // about 1.2 real seconds.
        Time.timeScale = 0.5f;
        AUDIOgameObject.GetComponent<PlayAudioDash>().PlayDeathSound();
        MUSICgameObject.GetComponent<MusicOff>().MusicTurnOff();
        characterSpeed = 0f;

        joystickFix = false;

        yield return new WaitForSeconds(.6f);
        // Waves above 4, 9 and 14 unlock three milestones once each (0 becomes 1); a run ending at
        // wave 11, for example, sets the first two if they are not yet set. The best wave is
        // stored only when strictly higher. Any change, and any key collected, marks newRecord.
        if (Level7Script.Level7Bool)
        {
            if (WaveCounter.waveFloat > 4 && PlayerPrefs.GetInt("Level7wave1") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level7wave1", 1);
            }
            if (WaveCounter.waveFloat > 9 && PlayerPrefs.GetInt("Level7wave2") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level7wave2", 1);
            }
            if (WaveCounter.waveFloat > 14 && PlayerPrefs.GetInt("Level7wave3") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level7wave3", 1);
            }
            if (WaveCounter.waveFloat > PlayerPrefs.GetInt("Level7wavebest"))
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level7wavebest", WaveCounter.waveFloat);
            }
            if (secretKeyBool)
            {
                PlayerPrefs.SetInt("Level7Secret", 1);
                newRecord = true;
            }
            if (secretDemonKeyBool == true)
            {

                PlayerPrefs.SetInt("Level7DemonSecret", 1);
                newRecord = true;
            }
        }
        // Levels 8, 9, 10, 15 and 18 apply the same rules, each with its own wave counter and
        // preference keys.
        if (Level8Script.Level8Bool)
        {
            if (WaveCounterLv8.waveFloat > 4 && PlayerPrefs.GetInt("Level8wave1") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level8wave1", 1);
            }
            if (WaveCounterLv8.waveFloat > 9 && PlayerPrefs.GetInt("Level8wave2") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level8wave2", 1);
            }
            if (WaveCounterLv8.waveFloat > 14 && PlayerPrefs.GetInt("Level8wave3") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level8wave3", 1);
            }
            if (WaveCounterLv8.waveFloat > PlayerPrefs.GetInt("Level8wavebest"))
            {
                PlayerPrefs.SetInt("Level8wavebest", WaveCounterLv8.waveFloat);
                newRecord = true;
            }
            if (secretKeyBool)
            {
                PlayerPrefs.SetInt("Level8Secret", 1);
                newRecord = true;
            }
            if (secretDemonKeyBool == true)
            {

                PlayerPrefs.SetInt("Level8DemonSecret", 1);
                newRecord = true;
            }
        }
        if (Level9Script.Level9Bool)
        {
            if (WaveCounterLv9.waveFloat > 4 && PlayerPrefs.GetInt("Level9wave1") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level9wave1", 1);
            }
            if (WaveCounterLv9.waveFloat > 9 && PlayerPrefs.GetInt("Level9wave2") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level9wave2", 1);
            }
            if (WaveCounterLv9.waveFloat > 14 && PlayerPrefs.GetInt("Level9wave3") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level9wave3", 1);
            }
            if (WaveCounterLv9.waveFloat > PlayerPrefs.GetInt("Level9wavebest"))
            {
                PlayerPrefs.SetInt("Level9wavebest", WaveCounterLv9.waveFloat);
                newRecord = true;
            }
            if (secretKeyBool)
            {
                PlayerPrefs.SetInt("Level9Secret", 1);
                newRecord = true;
            }
            if (secretDemonKeyBool == true)
            {

                PlayerPrefs.SetInt("Level9DemonSecret", 1);
                newRecord = true;
            }
        }
        if (Level10Script.Level10Bool)
        {
            if (WaveCounterLv10.waveFloat > 4 && PlayerPrefs.GetInt("Level10wave1") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level10wave1", 1);
            }
            if (WaveCounterLv10.waveFloat > 9 && PlayerPrefs.GetInt("Level10wave2") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level10wave2", 1);
            }
            if (WaveCounterLv10.waveFloat > 14 && PlayerPrefs.GetInt("Level10wave3") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level10wave3", 1);
            }
            if (WaveCounterLv10.waveFloat > PlayerPrefs.GetInt("Level10wavebest"))
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level10wavebest", WaveCounterLv10.waveFloat);
            }
            if (secretKeyBool)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level10Secret", 1);
            }
            if (secretDemonKeyBool == true)
            {

                PlayerPrefs.SetInt("Level10DemonSecret", 1);
                newRecord = true;
            }
        }

        if (Level15Script.Level15Bool)
        {
            if (WaveCounterLv15.waveFloat > 4 && PlayerPrefs.GetInt("Level15wave1") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level15wave1", 1);
            }
            if (WaveCounterLv15.waveFloat > 9 && PlayerPrefs.GetInt("Level15wave2") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level15wave2", 1);
            }
            if (WaveCounterLv15.waveFloat > 14 && PlayerPrefs.GetInt("Level15wave3") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level15wave3", 1);
            }
            if (WaveCounterLv15.waveFloat > PlayerPrefs.GetInt("Level15wavebest"))
            {
                PlayerPrefs.SetInt("Level15wavebest", WaveCounterLv15.waveFloat);
                newRecord = true;
            }
            if (secretKeyBool)
            {
                PlayerPrefs.SetInt("Level15Secret", 1);
                newRecord = true;
            }
            if (secretDemonKeyBool == true)
            {

                PlayerPrefs.SetInt("Level15DemonSecret", 1);
                newRecord = true;
            }
        }
        if (Level18Script.Level18Bool)
        {
            if (WaveCounterLv18.waveFloat > 4 && PlayerPrefs.GetInt("Level18wave1") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level18wave1", 1);
            }
            if (WaveCounterLv18.waveFloat > 9 && PlayerPrefs.GetInt("Level18wave2") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level18wave2", 1);
            }
            if (WaveCounterLv18.waveFloat > 14 && PlayerPrefs.GetInt("Level18wave3") == 0)
            {
                newRecord = true;
                PlayerPrefs.SetInt("Level18wave3", 1);
            }
            if (WaveCounterLv18.waveFloat > PlayerPrefs.GetInt("Level18wavebest"))
            {
                PlayerPrefs.SetInt("Level18wavebest", WaveCounterLv18.waveFloat);
                newRecord = true;
            }
            if (secretKeyBool)
            {
                PlayerPrefs.SetInt("Level18Secret", 1);
                newRecord = true;
            }
            if (secretDemonKeyBool == true)
            {

                PlayerPrefs.SetInt("Level18DemonSecret", 1);
                newRecord = true;
            }
        }
        // The completion screen is shown unless autostart is 1 and nothing new was recorded. The
        // conditions cover only autostart values 0 and 1.
        if (PlayerPrefs.GetInt("autostart") == 0 && newRecord == true ||
            PlayerPrefs.GetInt("autostart") == 1 && newRecord == true ||
            PlayerPrefs.GetInt("autostart") == 0 && newRecord == false)
        {
            GameObject LEVELCOMPLETE;
            LEVELCOMPLETE = Resources.Load("LevelCompleteEndless") as GameObject;
            Instantiate(LEVELCOMPLETE, new Vector3(0.26f, 1.79f, 0), this.transform.rotation);
        }

        moveParticle.Stop();
        switchPowersAnim.Play("Normal");
        // autostart 1 with nothing new restores normal time and reloads the scene straight away,
        // skipping the completion screen.
        if (PlayerPrefs.GetInt("autostart") == 1 && newRecord == false)
        {
            Time.timeScale = 1f;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
        else if (PlayerPrefs.GetInt("autostart") == 0 && newRecord == true ||
            PlayerPrefs.GetInt("autostart") == 1 && newRecord == true ||
            PlayerPrefs.GetInt("autostart") == 0 && newRecord == false)
        {
            // Otherwise the camera and the collider animations for the wave levels move out, the
            // victory song plays, and the spawner, wave text, level script, canvas and pool are
            // destroyed before time returns to normal.
            characterSpeed = 0f;
            CameraAnim.Play("CameraFix");
            if (Level9Script.Level9Bool)
            {
                BottomCollideAnim.Play("BottomCollideAnimOut");
            }
            if (Level15Script.Level15Bool)
            {
                topCollideAnim.Play("TopCollideAnimOut");
                BottomCollideAnim.Play("BottomCollideAnimOut");
            }
            if (Level18Script.Level18Bool)
            {
                topCollideAnim.Play("TopCollideAnimOut");
                BottomCollideAnim.Play("BottomCollideAnimOut");
            }
            AUDIOgameObject.GetComponent<VictoryMusic>().PlayVictorySongFunc();
            audioSource.Stop();

            Destroy(SPAWNgameObject);
            Destroy(WAVETEXTgameObject);
            Destroy(LEVELSCRIPTgameObject);
            Destroy(MAINCANVASgameObject);
            Destroy(POOLgameObject);
            Time.timeScale = 1f;
            joystickFix = true;
        }


    }

    /// <summary>
    /// Single-player death in built-in, editor and downloaded levels; in multiplayer it does
    /// nothing. Outside the editor it shows the death effect, and after about 1.2 real seconds it
    /// restores the character's state. It then reloads built-in levels, or hands control back to
    /// the downloaded level or the editor.
    /// </summary>
    IEnumerator GameOver()
    {
        if (!Multiplayer.isMultiplayer)
        {
            gameoverbool = true;

            // The scene flags are read once at the start so the whole sequence follows the same
            // path.
            bool isPlayingEditorLevel = SceneManager.GetSceneByName("Level Editor").isLoaded;
            bool isPlayingUserLevel = SceneManager.GetSceneByName("PlayerLevel").isLoaded;

            // Releases any held press, for example restoring normal-mode speed and spaceship
            // gravity, before clicks are blocked.
            PointerUp();

            gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
            jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;
            flyok = false;
            cantClick = true;

            // Death effects are skipped in the editor, apart from the single effect below for
            // CurrentDeathSound 0. The value mapping matches GameOverEndless.
            if (!isPlayingEditorLevel)
            {
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 0)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);

                    // In a downloaded level, the spawned effect is passed to the active level as
                    // its game over screen reference.
                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 1)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle2, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(MAINCANVASgameObject.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 2)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle3, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 3)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle4, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 4)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle5, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 5)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle6, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 6)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle7, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 7)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle8, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 8)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle9, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(MAINCANVASgameObject.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 9)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle10, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 10)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle11, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(MAINCANVASgameObject.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 11)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle12, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 12)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle13, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 13)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle14, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 14)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle15, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 15)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle16, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 16)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle17, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);

                    if (isPlayingUserLevel)
                    {
                        LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                    }
                }
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 17)
                {
                    randomInt = Random.Range(0, 17);
                    if (randomInt == 0)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(player.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 1)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle2, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(MAINCANVASgameObject.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 2)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle3, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(player.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 3)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle4, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(player.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 4)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle5, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(player.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 5)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle6, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(player.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 6)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle7, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(player.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 7)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle8, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(player.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 8)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle9, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(MAINCANVASgameObject.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 9)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle10, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(player.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 10)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle11, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(MAINCANVASgameObject.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 11)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle12, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(player.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 12)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle13, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(player.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 13)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle14, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(player.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 14)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle15, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(player.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 15)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle16, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(player.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                    else if (randomInt == 16)
                    {
                        GameObject player02 = (GameObject)Instantiate(deathParticle17, new Vector3(0, 0, 0), this.transform.rotation);
                        player02.transform.SetParent(player.transform, false);

                        if (isPlayingUserLevel)
                        {
                            LevelManager.Instance.GetActiveDownloadedLevel().SetGameOverScreenReference(player02);
                        }
                    }
                }
            }

            // As in GameOverEndless, half time makes the 0.6 second wait last about 1.2 real
            // seconds.
            Time.timeScale = 0.5f;
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayDeathSound();
            GameObject uiController = null;
            UIEditorMode editorModeUI = null;
            UIPlaytestMode playtestModeUI = null;
            bool isVerifyingLevel = false;

            // In the editor, the verification state is read and the playtest buttons are disabled
            // before the wait.
            if (isPlayingEditorLevel)
            {
                uiController = LevelManager.Instance.GetUIController();
                editorModeUI = uiController.GetComponent<UIEditorMode>();
                playtestModeUI = uiController.GetComponent<UIPlaytestMode>();
                isVerifyingLevel = playtestModeUI.GetVerificationFlag();
                editorModeUI.DisablePlaytestButtons();
                if (PlayerPrefs.GetInt("CurrentDeathSound") == 0)
                {
                    GameObject player02 = (GameObject)Instantiate(deathParticle, new Vector3(0, 0, 0), this.transform.rotation);
                    player02.transform.SetParent(player.transform, false);
                }
            }

            // Built-in and downloaded levels turn the music object off, and the editor stops the
            // created level's own AudioSource.
            if (!isPlayingEditorLevel)
            {
                MUSICgameObject.GetComponent<MusicOff>().MusicTurnOff();
            }
            else
            {
                LevelManager.Instance.GetActiveCreatedLevel().GetComponent<AudioSource>().Stop();
            }

            characterSpeed = 0f;

            yield return new WaitForSeconds(.6f);
            // After the wait, the pose, time scale, life flag, speeds and gravity are restored for
            // the next attempt.
            switchPowersAnim.Play("Normal");
            Time.timeScale = 1f;
            isDead = false;
            characterSpeed = 1;
            currentSpeed = moveSpeed;
            controller = GetComponent<Controller2D>();
            gravity = -(2 * jumpHeight) / Mathf.Pow(timeToJumpApex, 2);
            jumpVelocity = Mathf.Abs(gravity) * timeToJumpApex;

            // Built-in levels reload the scene. Downloaded levels reset in place. The editor
            // either stops playtesting as a failure or, while verifying, restarts the playtest for
            // another try.
            if (!isPlayingEditorLevel && !isPlayingUserLevel)
            {
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
            }
            else
            {
                gameoverbool = false;

                if (isPlayingUserLevel)
                {
                    LevelManager.Instance.GetActiveDownloadedLevel().ResetLevel();
                }
                else if (!isVerifyingLevel)
                {
                    editorModeUI.StopPlaytesting(false);
                }
                else
                {
                    editorModeUI.ResetPlaytestForVerification();
                }

                // The player's alpha is reset so it is visible again on the paths that do not
                // reload the scene.
                GetComponent<FadePlayer>().ResetAlpha();

            }

        }
    }


}

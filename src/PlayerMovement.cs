using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// Turns the locally owned player's analog-stick or on-screen arrow input into a speed and heading
/// on each physics step. It moves the rigidbody, picks the animation and steers the in-game camera.
/// Instances whose NetworkView is not owned locally skip all of this.
/// </summary>
public class PlayerMovement : MonoBehaviour {
	public enum ArrowsDirectionTypes { NONE, UP_DIRECTION, DOWN_DIRECTION, RIGHT_DIRECTION, LEFT_DIRECTION }
	/// <summary>
	/// Start casts the stored integer setting straight to this enum, so each member's position is
	/// its stored value.
	/// </summary>
	public enum MovementJoystickTypes { ANALOG_MOVEMENT_BLOCKED_ANGLES, ANALOG_MOVEMENT_FREE, ARROWS_MOVEMENT }; // Do not alter the order of these lines because of a storage setting in the android plugin.

	PlayerAnimator playerAnimatorClass;
	PlayerGamePlayControl playerGamePlayControl;
	public AnalogJoystick analogJoystickClass;

	/// <summary>
	/// startRotation turns true on the first step with input, and nothing in this class clears it.
	/// Until then, neither the rotation target nor the heading restore is applied. endGame is set
	/// once this player wins a finished game and is never reset here.
	/// </summary>
	bool startRotation, endGame;

	/// <summary>
	/// Each arrow has its Button, the EventTrigger found on it, and a held flag that is set on
	/// pointer down and cleared on pointer up.
	/// </summary>
	[SerializeField] private Button arrowUpButton; EventTrigger eventTriggerArrowUpButton; [SerializeField] bool isTouchingUpButton;
	[SerializeField] private Button arrowDownButton; EventTrigger eventTriggerArrowDownButton; [SerializeField] bool isTouchingDownButton;
	[SerializeField] private Button arrowLeftButton; EventTrigger eventTriggerArrowLeftButton; [SerializeField] bool isTouchingLeftButton;
	[SerializeField] private Button arrowRightButton; EventTrigger eventTriggerArrowRightButton; [SerializeField] bool isTouchingRightButton;

	PlayerPowerupManager playerPowerupManagerClass; GameOnlineManager gameOnlineManager;

	/// <summary>
	/// finalValue interpolates between minValue and maxValue by this slider; at 0.5 it gives 2.1 +
	/// 0.5 × 1.9 = 3.05.
	/// </summary>
	[Range (0, 1)] public float mySliderFloat;
	public float maxValue = 4;
	public float minValue = 2.1f;
	public float finalValue;

	[Header ("Player Movement")]
	public MovementJoystickTypes MovementJoystickType;
	public ArrowsDirectionTypes ArrowsDirectionType;

	[Header ("PlayerStatus")]
	[SerializeField] public float playerSpeed = 0;
	[SerializeField] float analogMagnitudePosY = 0;
	/// <summary>
	/// FixedUpdate stores the current heading here, folded into -180..180, and DoControlRotation
	/// overwrites it with the input direction. When no input arrives, the rotation target is simply
	/// the stored heading.
	/// </summary>
	[SerializeField] float angle;
	/// <summary>
	/// Holds the y component of the rotation quaternion rather than an Euler angle, and is written
	/// back into that same quaternion slot when input stops.
	/// </summary>
	float lastRotationY;

	[SerializeField] public bool isWalking, isRunning;
	[SerializeField] bool isJumping;
	[SerializeField] public bool isCreatingBomb, isPushingBomb, isKickingBomb;
	[SerializeField] public bool isExplodingBomb;
	[SerializeField] public bool isThrowingFlashBang;
	[SerializeField] public bool isPrisoner, isNeedToStopMovement;
	[SerializeField] public bool isNeedToReduceSpeed, IsBlindByFlashBang;

	float maxSpeedWalking = 2.1f;
	float minSpeedRunning = 2.11f,  maxSpeedRunning = 4;

	[SerializeField] NetworkView networkView;
	[SerializeField] CameraInGameManager cameraInGameManager;

	/// <summary>
	/// Runs after each frame's updates and records the heading only while there is input. Once
	/// input stops, the field keeps the last heading held while steering.
	/// </summary>
	void LateUpdate() {
		if (networkView.isMine) {
			switch (MovementJoystickType) {
				case MovementJoystickTypes.ANALOG_MOVEMENT_BLOCKED_ANGLES:
				case MovementJoystickTypes.ANALOG_MOVEMENT_FREE:
					if (analogJoystickClass.position.x != 0 || analogJoystickClass.position.y != 0) {
						lastRotationY = transform.rotation.y;
					}
					break;

				case MovementJoystickTypes.ARROWS_MOVEMENT:
					if (ArrowsDirectionType != ArrowsDirectionTypes.NONE) {
						lastRotationY = transform.rotation.y;
					}
					break;
			}
		}
	}

	void Start() {
		// The camera manager, joystick and game manager are found scene-wide, while the other
		// helpers must sit on this same GameObject.
		cameraInGameManager = FindObjectOfType(typeof(CameraInGameManager)) as CameraInGameManager;

		networkView = GetComponent<NetworkView>();
		playerAnimatorClass = GetComponent<PlayerAnimator>();
		playerGamePlayControl = GetComponent<PlayerGamePlayControl>();
		playerPowerupManagerClass = GetComponent<PlayerPowerupManager>();

		// Remote copies skip the input lookup. Both update methods are gated on the same check, so
		// their empty joystick and button references are never read.
		if (networkView.isMine) {
			MovementJoystickType = (MovementJoystickTypes)GameSettings.MovementJoystickSettingsType;
			Debug.Log((int)GameSettings.MovementJoystickSettingsType);

			switch (MovementJoystickType) {
				case MovementJoystickTypes.ANALOG_MOVEMENT_FREE:
				case MovementJoystickTypes.ANALOG_MOVEMENT_BLOCKED_ANGLES:
					// Only the AnalogJoystick that FindObjectOfType returns is used, even if the
					// scene holds several.
					analogJoystickClass = FindObjectOfType(typeof(AnalogJoystick)) as AnalogJoystick;
					break;

				case MovementJoystickTypes.ARROWS_MOVEMENT:
					ReferenceArrowButtons();
					break;
			}
		}

		gameOnlineManager = FindObjectOfType(typeof(GameOnlineManager)) as GameOnlineManager;
	}

	/// <summary>
	/// Needs four scene objects with these exact names, each carrying a Button and an EventTrigger.
	/// The entries are appended to any triggers already present, so a second call would fire every
	/// handler twice.
	/// </summary>
	void ReferenceArrowButtons() {
		arrowDownButton = GameObject.Find("ArrowButtonDown").GetComponent<Button>();
		eventTriggerArrowDownButton = arrowDownButton.GetComponent<EventTrigger>();

		EventTrigger.Entry entry1 = new EventTrigger.Entry();
		EventTrigger.Entry entry2 = new EventTrigger.Entry();

		entry1.eventID = EventTriggerType.PointerDown;
		entry2.eventID = EventTriggerType.PointerUp;

		// Pointer down sets the direction and the held flag, while pointer up only clears the
		// flag. The last pressed direction therefore stays active until FixedUpdate finds all four
		// arrows released. Holding right, pressing up and then letting go of up leaves
		// UP_DIRECTION in place while right is still held.
		entry1.callback.AddListener((eventData) => { OnClickArrow(ArrowsDirectionTypes.DOWN_DIRECTION); OnManageArrowDown(true); } );
		entry2.callback.AddListener((eventData) => { OnManageArrowDown(false); } );

		eventTriggerArrowDownButton.triggers.Add(entry1);
		eventTriggerArrowDownButton.triggers.Add(entry2);

		arrowUpButton = GameObject.Find("ArrowButtonUp").GetComponent<Button>();
		eventTriggerArrowUpButton = arrowUpButton.GetComponent<EventTrigger>();

		EventTrigger.Entry entry3 = new EventTrigger.Entry();
		EventTrigger.Entry entry4 = new EventTrigger.Entry();

		entry3.eventID = EventTriggerType.PointerDown;
		entry4.eventID = EventTriggerType.PointerUp;

		entry3.callback.AddListener((eventData) => { OnClickArrow(ArrowsDirectionTypes.UP_DIRECTION); OnManageArrowUp(true); } );
		entry4.callback.AddListener((eventData) => { OnManageArrowUp(false); } );

		eventTriggerArrowUpButton.triggers.Add(entry3);
		eventTriggerArrowUpButton.triggers.Add(entry4);

		arrowLeftButton = GameObject.Find("ArrowButtonLeft").GetComponent<Button>();
		eventTriggerArrowLeftButton = arrowLeftButton.GetComponent<EventTrigger>();

		EventTrigger.Entry entry5 = new EventTrigger.Entry();
		EventTrigger.Entry entry6 = new EventTrigger.Entry();

		entry5.eventID = EventTriggerType.PointerDown;
		entry6.eventID = EventTriggerType.PointerUp;

		entry5.callback.AddListener((eventData) => { OnClickArrow(ArrowsDirectionTypes.LEFT_DIRECTION); OnManageArrowLeft(true); } );
		entry6.callback.AddListener((eventData) => { OnManageArrowLeft(false); } );

		eventTriggerArrowLeftButton.triggers.Add(entry5);
		eventTriggerArrowLeftButton.triggers.Add(entry6);

		arrowRightButton = GameObject.Find("ArrowButtonRight").GetComponent<Button>();
		eventTriggerArrowRightButton = arrowRightButton.GetComponent<EventTrigger>();

		EventTrigger.Entry entry7 = new EventTrigger.Entry();
		EventTrigger.Entry entry8 = new EventTrigger.Entry();

		entry7.eventID = EventTriggerType.PointerDown;
		entry8.eventID = EventTriggerType.PointerUp;

		entry7.callback.AddListener((eventData) => { OnClickArrow(ArrowsDirectionTypes.RIGHT_DIRECTION); OnManageArrowRight(true); } );
		entry8.callback.AddListener((eventData) => { OnManageArrowRight(false); } );

		eventTriggerArrowRightButton.triggers.Add(entry7);
		eventTriggerArrowRightButton.triggers.Add(entry8);
	}

	/// <summary>
	/// Held arrows draw fully opaque, and released ones almost fully transparent.
	/// </summary>
	void OnManageArrowRight(bool isTouching) {
		isTouchingRightButton = isTouching;

		if (isTouchingRightButton) {
			arrowRightButton.image.color = new Color32(255, 255, 255, 255);
		} else {
			arrowRightButton.image.color = new Color32(255, 255, 255, 04);
		}
	}

	void OnManageArrowLeft(bool isTouching) {
		isTouchingLeftButton = isTouching;

		if (isTouchingLeftButton) {
			arrowLeftButton.image.color = new Color32(255, 255, 255, 255);
		} else {
			arrowLeftButton.image.color = new Color32(255, 255, 255, 04);
		}
	}

	void OnManageArrowUp(bool isTouching) {
		isTouchingUpButton = isTouching;

		if (isTouchingUpButton) {
			arrowUpButton.image.color = new Color32(255, 255, 255, 255);
		} else {
			arrowUpButton.image.color = new Color32(255, 255, 255, 04);
		}
	}

	void OnManageArrowDown(bool isTouching) {
		isTouchingDownButton = isTouching;

		if (isTouchingDownButton) {
			arrowDownButton.image.color = new Color32(255, 255, 255, 255);
		} else {
			arrowDownButton.image.color = new Color32(255, 255, 255, 04);
		}
	}

	void OnClickArrow(ArrowsDirectionTypes direction) {
		ArrowsDirectionType = direction;
	}

	/// <summary>
	/// Aims the camera first, then resets arrow input. Only while the game is started or finished
	/// does it run animation, movement, rotation and speed, in that order, which those methods rely
	/// on.
	/// </summary>
	void FixedUpdate() {
		if (networkView.isMine) {
			// Any positive speed zooms the camera; standing still clears both zoom and direction.
			if (playerSpeed > 0) {
				cameraInGameManager.CameraAnimationZoomType = CameraInGameManager.CameraAnimationZoomTypes.ZOOM;

				float calculation;

				// eulerAngles.y lies in 0..360, and subtracting 360 above 180 folds it into
				// -180..180. So 300 becomes -60 and selects MOVE_TO_DOWN, while 90 selects
				// MOVE_TO_UP.
				if (transform.rotation.eulerAngles.y > 180f) { // CorreÃ§Ã£o da angluaÃ§Ã£o para se adequar a sentido
					calculation = transform.rotation.eulerAngles.y - 360;
				} else {
					calculation = transform.rotation.eulerAngles.y;
				}

				angle = calculation;

				// The four bands split the circle into quarters centred on 0, 90, 180 and -90. A
				// heading of exactly 180 matches none of them and leaves the previous camera
				// direction in place.
				if ((angle >= 0 && angle <  45) || (angle <= 0 && angle >= -45)) { // PLAYER NA DIREITA
					cameraInGameManager.CameraAnimationMovementType = CameraInGameManager.CameraAnimationMovementTypes.MOVE_TO_RIGHT;
				}

				if ((angle >= 45 && angle <  90) || (angle >= 90 && angle < 135)) { // PLAYER PARA CIMA
					cameraInGameManager.CameraAnimationMovementType = CameraInGameManager.CameraAnimationMovementTypes.MOVE_TO_UP;
				}

				if ((angle >= 135 && angle < 180) || (angle >= -180 && angle <  -135)) { // PLAYER NA ESQUERDA
					cameraInGameManager.CameraAnimationMovementType = CameraInGameManager.CameraAnimationMovementTypes.MOVE_TO_LEFT;
				}

				if ((angle >= -135 && angle < -90) || (angle >= -90 && angle <  -45)) { // PLAYER PARA BAIXO
					cameraInGameManager.CameraAnimationMovementType = CameraInGameManager.CameraAnimationMovementTypes.MOVE_TO_DOWN;
				}
			} else {
				cameraInGameManager.CameraAnimationZoomType = CameraInGameManager.CameraAnimationZoomTypes.NONE;
				cameraInGameManager.CameraAnimationMovementType = CameraInGameManager.CameraAnimationMovementTypes.NONE;
			}

			if (MovementJoystickType == MovementJoystickTypes.ARROWS_MOVEMENT) {
				// Clears the direction only once every arrow is released, which is what ends arrow
				// movement in DoControlMovement.
				if (!isTouchingRightButton && !isTouchingLeftButton && !isTouchingDownButton && !isTouchingUpButton) {
					ArrowsDirectionType = ArrowsDirectionTypes.NONE;
				}
			}

			if (gameOnlineManager.GameStatusType == GameOnlineManager.GameStatusTypes.GAME_STARTED || gameOnlineManager.GameStatusType == GameOnlineManager.GameStatusTypes.GAME_FINISHED) {
				DoAnimations();
				DoControlMovement();
				DoControlRotation();
				DoControlSpeed();
				finalValue = minValue + (mySliderFloat * (maxValue - minValue));
			}
		}
	}

	/// <summary>
	/// The assignments in each branch run in sequence, so the last matching condition wins.
	/// Standing still, PRISONER outranks THROWING_FLASHBANG, then EXPLODING_BOMB, KICKING_BOMB, the
	/// blind idle and plain IDLE.
	/// </summary>
	void DoAnimations() {
		if (playerSpeed <= 0.05f) { // Checa se a velocidade ta no zero, ou seja, parado
			if (!isKickingBomb && !isCreatingBomb && !isExplodingBomb && !isThrowingFlashBang && !isPrisoner) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.IDLE;
			}

			if (IsBlindByFlashBang) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.IDLE_BLIND_BY_FLASHBANG;
			}

			// The kick flag is cleared as soon as the standing kick animation is chosen, so a
			// standing kick plays once per DoKick.
			if (isKickingBomb && !isCreatingBomb && playerAnimatorClass.AnimationType != PlayerAnimator.AnimationTypes.KICKING_BOMB) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.KICKING_BOMB;
				isKickingBomb = false;
			}

			if (isExplodingBomb) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.EXPLODING_BOMB;
			}

			if (isThrowingFlashBang) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.THROWING_FLASHBANG;
			}

			if (isPrisoner) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.PRISONER;
			}
		}
		
		// While moving, later checks override earlier ones. From highest priority down: prisoner,
		// flashbang throw, bomb explosion, winner run, blind run, run, kick, push, blind walk and
		// walk.
		if (playerSpeed > 0.05f) { // Checa se ta na velocidade de andar
			if (isWalking && !isPushingBomb && !isCreatingBomb && !isExplodingBomb && !isThrowingFlashBang && !isPrisoner && !IsBlindByFlashBang) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.WALKING;
			}

			if (IsBlindByFlashBang) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.WALKING_BLIND_BY_FLASHBANG;
			}

			if (isPushingBomb) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.PUSHING_BOMB;
			}

			if (isKickingBomb) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.KICKING_BOMB;
			}

			// Running animations apply only while the game is in progress; after it finishes, only
			// the winner gets a special run.
			if (isRunning && !IsBlindByFlashBang && gameOnlineManager.GameStatusType == GameOnlineManager.GameStatusTypes.GAME_STARTED) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.RUNNING; 
			}

			if (isRunning && IsBlindByFlashBang && gameOnlineManager.GameStatusType == GameOnlineManager.GameStatusTypes.GAME_STARTED) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.RUNNING_BLIND_BY_FLASHBANG; 
			}

			// Marking the winner lowers the speed cap to 2.3, which limits acceleration in
			// DoControlMovement. It also sets endGame, which switches DoControlRotation to the
			// slower Slerp turn.
			if (gameOnlineManager.GameStatusType == GameOnlineManager.GameStatusTypes.GAME_FINISHED && gameOnlineManager.playerGameplayControlWinner == playerGamePlayControl) {
				endGame = true;

				playerPowerupManagerClass.maxSpeedPowerup = 2.3f;
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.RUNNING_WINNER; 
			}

			if (isExplodingBomb) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.EXPLODING_BOMB;
			}

			if (isThrowingFlashBang) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.THROWING_FLASHBANG;
			}

			if (isPrisoner) {
				playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.PRISONER;
			}

			// The animator speed follows playerSpeed only while moving; when standing it keeps its
			// last value.
			playerAnimatorClass.ActualAnimatorControllerSpeed = playerSpeed;
		}
	}

	/// <summary>
	/// Moves first using the speed left by the previous step, then updates speed from input, then
	/// brakes. DoStop can run up to three times in one step: for no input, for neither walking nor
	/// running, and for a forced stop. So releasing input brakes at 36 units per second instead of
	/// 18.
	/// </summary>
	void DoControlMovement() {
		if (!isNeedToStopMovement) {
			// Distance per step is speed times the fixed step; at speed 4 and a 0.02 s step, the
			// player advances 0.08 units.
			playerGamePlayControl.rigidbody.MovePosition(transform.position + (transform.forward * Time.fixedDeltaTime * playerSpeed));

			switch (MovementJoystickType) {
				case MovementJoystickTypes.ANALOG_MOVEMENT_FREE:
				case MovementJoystickTypes.ANALOG_MOVEMENT_BLOCKED_ANGLES:
					if (analogJoystickClass.position.x != 0 || analogJoystickClass.position.y != 0) {
						if (!startRotation) {
							startRotation = true;
						}

						if (!isNeedToReduceSpeed) {

							if (playerSpeed < playerPowerupManagerClass.maxSpeedPowerup) {
								// Acceleration is 8 units per second, which is 0.16 per step at a
								// 0.02 s step, so reaching a cap of 4 from rest takes 25 steps. At
								// or above the cap, speed is pinned to it, which also pulls speed
								// down when the powerup manager lowers the cap.
								playerSpeed = playerSpeed + 8 * Time.fixedDeltaTime;
							} else {
								playerSpeed = playerPowerupManagerClass.maxSpeedPowerup;
							}
						} else {
							// While reduced, speed is pinned at 0.2 each step regardless of the
							// cap.
							playerSpeed = 0.2f;
						}

						// The analog threshold is 2.4, while arrows use 2.2. isRunning is set only
						// here and cleared only when input stops or a bomb is being pushed.
						if (playerSpeed > 2.4f) {
							isRunning = true;
						}
					}
					break;

				case MovementJoystickTypes.ARROWS_MOVEMENT:
					if (ArrowsDirectionType != ArrowsDirectionTypes.NONE) {
						if (!startRotation) {
							startRotation = true;
						}

						if (!isNeedToReduceSpeed) {

							if (playerSpeed < playerPowerupManagerClass.maxSpeedPowerup) {
								playerSpeed = playerSpeed + 8 * Time.fixedDeltaTime;
							} else {
								playerSpeed = playerPowerupManagerClass.maxSpeedPowerup;
							}
						} else {
							playerSpeed = 0.2f;
						}

						if (playerSpeed > 2.2f) {
							isRunning = true;
						}
					}
					break;
			}
		}

		switch (MovementJoystickType) {
			case MovementJoystickTypes.ANALOG_MOVEMENT_FREE:
			case MovementJoystickTypes.ANALOG_MOVEMENT_BLOCKED_ANGLES:
				// Only exactly zero on both axes counts as released; any small stick offset keeps
				// the player accelerating.
				if (analogJoystickClass.position.x == 0 && analogJoystickClass.position.y == 0) { // checa se ta na velocidade 0
					isWalking = false;
					isRunning = false;

					DoStop();

					if (startRotation) {
						// Rewrites only the quaternion's y component with the value LateUpdate
						// stored, keeping the other three components of the current rotation.
						transform.rotation = new Quaternion(transform.rotation.x, lastRotationY, transform.rotation.z, transform.rotation.w);
					}
				}
				break;

			case MovementJoystickTypes.ARROWS_MOVEMENT:
				if (ArrowsDirectionType == ArrowsDirectionTypes.NONE) {
					isWalking = false;
					isRunning = false;

					DoStop();

					if (startRotation) {
						transform.rotation = new Quaternion(transform.rotation.x, lastRotationY, transform.rotation.z, transform.rotation.w);
					}
				}
				break;
		}

		if (isPushingBomb) {
			isRunning = false;
		}

		// isWalking is set by DoControlRotation, which runs after this method, so this check sees
		// the previous step's value. On the first step with input after standing, 0 + 0.16 is cut
		// by 0.36 to -0.2, and DoControlSpeed clamps it to 0. Motion therefore starts one step
		// later.
		if (!isWalking && !isRunning) {
			DoStop();
		}

		if (isNeedToStopMovement) {
			DoStop();
		}
	}

	/// <summary>
	/// Works out a target yaw in angle from the current input, with inverted controls turning it
	/// 180 degrees. It then turns the transform toward that yaw at a speed-dependent rate.
	/// </summary>
	void DoControlRotation() {
		switch (MovementJoystickType) {
			case MovementJoystickTypes.ANALOG_MOVEMENT_BLOCKED_ANGLES:
				if (analogJoystickClass.position.x != 0 || analogJoystickClass.position.y != 0) {
					if (!isNeedToStopMovement) {
						isWalking = true;

						// Both Atan2 arguments are scaled by the same step, which cancels, so only
						// the stick's direction matters. Stick up, (0, 1), gives -90, which the
						// bands below snap to 270, the yaw the up arrow uses; stick right, (1, 0),
						// gives 0.
						angle = Mathf.Atan2(-analogJoystickClass.position.y * Time.fixedDeltaTime, analogJoystickClass.position.x * Time.fixedDeltaTime) * Mathf.Rad2Deg;

						// PARA A DIREITA
						if ((angle >= 0 && angle < 45) || (angle < 0 && angle >= -45)) { // 0/0
							// The bands are checked one after another on the updated angle. Every
							// snapped value (0, 90, 180 or 270) lies outside all later bands, so
							// at most one snap happens. Inverted controls pick the opposite axis.
							if (playerPowerupManagerClass.ConfunsingPowerupType != PlayerPowerupManager.ConfunsingPowerupTypes.INVERTED_CONTROLLER) {
								angle = 0;
							} else {
								angle = 180;
							}
						}

						// PARA CIMA
						if ((angle >= 45 && angle < 90) || (angle >= 90 && angle < 135)) {
							if (playerPowerupManagerClass.ConfunsingPowerupType != PlayerPowerupManager.ConfunsingPowerupTypes.INVERTED_CONTROLLER) {
								angle = 90;
							} else {
								angle = 270;
							}
						}

						// PARA ESQUERDA
						if ((angle >= 135 && angle < 180) || (angle >= -180 && angle < -135)) {
							if (playerPowerupManagerClass.ConfunsingPowerupType != PlayerPowerupManager.ConfunsingPowerupTypes.INVERTED_CONTROLLER) {
								angle = 180;
							} else {
								angle = 0;
							}
						}

						// PARA BAIXO
						if ((angle >= -135 && angle < -90) || (angle >= -90 && angle < -45)) {
							if (playerPowerupManagerClass.ConfunsingPowerupType != PlayerPowerupManager.ConfunsingPowerupTypes.INVERTED_CONTROLLER) {
								angle = 270;
							} else {
								angle = 90;
							}
						}
					}
				}
				break;

			case MovementJoystickTypes.ANALOG_MOVEMENT_FREE:
				if (analogJoystickClass.position.x != 0 || analogJoystickClass.position.y != 0) {
					if (!isNeedToStopMovement) {
						isWalking = true;

						angle = Mathf.Atan2(-analogJoystickClass.position.y * Time.fixedDeltaTime, analogJoystickClass.position.x * Time.fixedDeltaTime) * Mathf.Rad2Deg;

						// Inverted controls add 180 without wrapping, so angles up to 360 are
						// passed on to Quaternion.Euler.
						angle = (playerPowerupManagerClass.ConfunsingPowerupType != PlayerPowerupManager.ConfunsingPowerupTypes.INVERTED_CONTROLLER) ? (angle) : (angle + 180);
					}
				}
				break;

			case MovementJoystickTypes.ARROWS_MOVEMENT:
				if (ArrowsDirectionType != ArrowsDirectionTypes.NONE) {
					if (!isNeedToStopMovement) {
						isWalking = true;

						switch (ArrowsDirectionType) {
							case ArrowsDirectionTypes.UP_DIRECTION: // PARA CIMA
								// Arrow yaws match the analog snap values: up 270, down 90, left
								// 180, right 0, each swapped with its opposite under inverted
								// controls.
								if (playerPowerupManagerClass.ConfunsingPowerupType != PlayerPowerupManager.ConfunsingPowerupTypes.INVERTED_CONTROLLER) {
									angle = 270;
								} else {
									angle = 90;
								}
								break;

							case ArrowsDirectionTypes.DOWN_DIRECTION: // PARA BAIXO
								if (playerPowerupManagerClass.ConfunsingPowerupType != PlayerPowerupManager.ConfunsingPowerupTypes.INVERTED_CONTROLLER) {
									angle = 90;
								} else {
									angle = 270;
								}
								break;

							case ArrowsDirectionTypes.LEFT_DIRECTION: // PARA ESQUERDA
								if (playerPowerupManagerClass.ConfunsingPowerupType != PlayerPowerupManager.ConfunsingPowerupTypes.INVERTED_CONTROLLER) {
									angle = 180;
								} else {
									angle = 0;
								}
								break;

							case ArrowsDirectionTypes.RIGHT_DIRECTION: // PARA DIREITA
								if (playerPowerupManagerClass.ConfunsingPowerupType != PlayerPowerupManager.ConfunsingPowerupTypes.INVERTED_CONTROLLER) {
									angle = 0;
								} else {
									angle = 180;
								}
								break;
						}
					}
				}
				break;
		}

		float rotSpeed;
		// Above 0.5, the per-step turn shrinks as speed grows: 60 / 4 gives 15 degrees a step, so
		// a 90-degree turn takes six steps, while 60 / 2 gives 30. At or below 0.5 it is a flat
		// 30, or 18 after the game ends.
		if (playerSpeed > 0.5f) {
			if (!endGame) {
				rotSpeed = 60 / this.playerSpeed;
			} else {
				rotSpeed = 30 / this.playerSpeed;
			}
		} else {
			if (!endGame) {
				rotSpeed = 30;
			} else {
				rotSpeed = 18;
			}
		}

		// Nothing turns until the first input, so a player who never touched the controls keeps
		// the spawn rotation.
		if (startRotation) {
			Vector3 newRotation = new Vector3(transform.rotation.x, angle, transform.rotation.z);

			// Slerp covers a fraction rotSpeed × step of the remaining gap. At the winner's 2.3
			// cap that is 30 / 2.3 × 0.02 ≈ 0.26 per step, easing in rather than turning a fixed
			// angle.
			if (!endGame) {
				// Hard Snap Rotation
				transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(newRotation), rotSpeed);
			} else {
				// Slow Rotation
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(newRotation), rotSpeed * Time.fixedDeltaTime);
			}
		}
	}

	/// <summary>
	/// The clamp runs first and undoes any overshoot from DoStop. The action braking that follows
	/// stacks, so kicking while throwing a flashbang slows by 60 units per second.
	/// </summary>
	void DoControlSpeed() {
		if (playerSpeed < 0f) {
			playerSpeed = 0;
		}

		if (isKickingBomb && playerSpeed > 0) {
			playerSpeed = playerSpeed - 20 * Time.fixedDeltaTime;
		}

		if (isExplodingBomb && playerSpeed > 0) {
			playerSpeed = playerSpeed - 40 * Time.fixedDeltaTime;
		}

		if (isThrowingFlashBang && playerSpeed > 0) {
			playerSpeed = playerSpeed - 40 * Time.fixedDeltaTime;
		}
	}

	/// <summary>
	/// Brakes 18 units per second per call, which is 0.36 at a 0.02 s step; DoControlSpeed clamps
	/// the result at zero.
	/// </summary>
	void DoStop() {
		playerSpeed = playerSpeed - 18 * Time.fixedDeltaTime;
	}

	/// <summary>
	/// These entry points only raise flags read by DoAnimations and DoControlSpeed; apart from the
	/// kick flag, nothing in this class lowers them again.
	/// </summary>
	public void DoThrowingFlashBang() {
		isThrowingFlashBang = true;
	}

	public void DoExplodingBomb() {
		isExplodingBomb = true;
	}

	public void DoCreateBomb() {
		isCreatingBomb = true;
	}

	/// <summary>
	/// A false argument leaves any pending kick flag as it is rather than clearing it.
	/// </summary>
	public void DoKick(bool canKickBomb) {
		if (canKickBomb) {
			isKickingBomb = true;
		}
	}
}

/*
 * Moves one player character every physics step, driven by a human through an analog stick or
 * on-screen arrow buttons, or by a simple AI that walks in four headings. FixedUpdate first sets
 * camera hints for a human or the map band for the AI. It then picks the animation, moves the body
 * and changes speed, turns toward a target yaw, and decays speed, in that order, and each stage
 * reads and writes the shared playerSpeed and status flags. The AI changes heading through
 * change-only property setters, raycasts in DoControlMovement and bomb-range trigger callbacks.
 * Start looks up every collaborator and must run before the first FixedUpdate.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.EventSystems;

public class PlayerMovementPractice : MonoBehaviour
{
	/// <summary>
	/// Picks the branch taken in Start, FixedUpdate, DoControlMovement, DoControlRotation and
	/// LateUpdate. Start reads it once to set up input, so switching it later leaves a HUMAN
	/// without joystick or button references, or an IA without a candidate list.
	/// </summary>
	public PlayerTypes PlayerType;

	public enum PlayerTypes
	{
		HUMAN,
		IA
	}

	/// <summary>
	/// Labels the part of the map the AI is in, as worked out by CheckCurrentSpaceIA. The MAP_LIMIT
	/// members cover positions beyond ±6.4 on x or z, and the HURRYUP members cover the strip
	/// within ±3 that lies beyond ±2.
	/// </summary>
	public enum IACurrentSpaceOnMapTypes
	{
		NONE,
		ROW_DOWN_MAP_LIMIT,
		ROW_UP_MAP_LIMIT,
		ROW_LEFT_MAP_LIMIT,
		ROW_RIGHT_MAP_LIMT,
		ROW_DOWN_HURRYUP_LIMIT,
		ROW_UP_HURRYUP_LIMIT,
		ROW_LEFT_HURRYUP_LIMIT,
		ROW_RIGHT_HURRYUP_LIMIT
	}

	/// <summary>
	/// Serialized backing field; editing it in the Inspector skips the setter, so no heading change
	/// follows.
	/// </summary>
	[SerializeField]
	IACurrentSpaceOnMapTypes m_IACurrentSpaceOnMapType;

	/// <summary>
	/// Band label for the AI. The setter returns early on an unchanged value, so
	/// CheckCurrentSpaceIA can assign it every step without drawing a new heading each time.
	/// </summary>
	public IACurrentSpaceOnMapTypes IACurrentSpaceOnMapType {
		get {
			return m_IACurrentSpaceOnMapType;
		}
		set {
			if (m_IACurrentSpaceOnMapType == value) {
				return;
			}

			m_IACurrentSpaceOnMapType = value;

			// On a change into a band, the current heading selects a candidate list and
			// RotateIAOnSpace draws a new heading from it. Headings without a case keep going.
			// Example: entering ROW_DOWN_MAP_LIMIT while heading DOWN draws from UP, LEFT and
			// RIGHT, and while heading LEFT nothing happens.
			switch (value) {

			// NONE only records the label and never turns the AI, but it re-arms the setter so
			// that the next band assignment counts as a change and fires again.
			case IACurrentSpaceOnMapTypes.NONE:

				break;
          
			case IACurrentSpaceOnMapTypes.ROW_DOWN_MAP_LIMIT:

				switch (IARotationType) {
				case IARotationTypes.DOWN:
					// The list is shared with DecideRotateIA, and each branch replaces it entirely
					// before the draw.
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.UP);
					possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
					possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
              
					RotateIAOnSpace ();
					break;
				case IARotationTypes.UP:
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
					possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
              
					RotateIAOnSpace ();
					break;
				}

				break;
          
			// HURRYUP bands act only while TimeRound is 60 or less. Above that, entering one
			// stores the label without turning, and because the label is then already set,
			// TimeRound falling below 60 later does nothing until the label changes again.
			case IACurrentSpaceOnMapTypes.ROW_DOWN_HURRYUP_LIMIT:

				if (gameOfflineManager.TimeRound <= 60f) {

					switch (IARotationType) {
					case IARotationTypes.DOWN:
						possibilitesRotationList.Clear ();
						possibilitesRotationList = new List<int> ();
						possibilitesRotationList.Add ((int)IARotationTypes.UP);
						possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
						possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
                    
						RotateIAOnSpace ();
						break;
					case IARotationTypes.UP:
						possibilitesRotationList.Clear ();
						possibilitesRotationList = new List<int> ();
						possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
						possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
                    
						RotateIAOnSpace ();
						break;
					}
				}
				break;

			case IACurrentSpaceOnMapTypes.ROW_UP_MAP_LIMIT:

				switch (IARotationType) {
				case IARotationTypes.UP:
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
					possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
					possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
              
					RotateIAOnSpace ();
					break;
				case IARotationTypes.DOWN:
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
					possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
              
					RotateIAOnSpace ();
					break;
				}

				break;
          
			case IACurrentSpaceOnMapTypes.ROW_UP_HURRYUP_LIMIT:

				if (gameOfflineManager.TimeRound <= 60f) {

					switch (IARotationType) {
					case IARotationTypes.UP:
						possibilitesRotationList.Clear ();
						possibilitesRotationList = new List<int> ();
						possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
						possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
						possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
                    
						RotateIAOnSpace ();
						break;
					case IARotationTypes.DOWN:
						possibilitesRotationList.Clear ();
						possibilitesRotationList = new List<int> ();
						possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
						possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
                    
						RotateIAOnSpace ();
						break;
					}
				}
				break;
          
			case IACurrentSpaceOnMapTypes.ROW_LEFT_MAP_LIMIT:

				switch (IARotationType) {
				case IARotationTypes.LEFT:
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.UP);
					possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
					possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
              
					RotateIAOnSpace ();
					break;
				case IARotationTypes.RIGHT:
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.UP);
					possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
              
					RotateIAOnSpace ();
					break;
				}

				break;
          
			case IACurrentSpaceOnMapTypes.ROW_LEFT_HURRYUP_LIMIT:

				if (gameOfflineManager.TimeRound <= 60f) {

					switch (IARotationType) {
					case IARotationTypes.LEFT:
						possibilitesRotationList.Clear ();
						possibilitesRotationList = new List<int> ();
						possibilitesRotationList.Add ((int)IARotationTypes.UP);
						possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
						possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
                    
						RotateIAOnSpace ();
						break;
					case IARotationTypes.RIGHT:
						possibilitesRotationList.Clear ();
						possibilitesRotationList = new List<int> ();
						possibilitesRotationList.Add ((int)IARotationTypes.UP);
						possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
                    
						RotateIAOnSpace ();
						break;
					}
				}
				break;
          
			case IACurrentSpaceOnMapTypes.ROW_RIGHT_MAP_LIMT:

				switch (IARotationType) {
				case IARotationTypes.RIGHT:
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.UP);
					possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
					possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
              
					RotateIAOnSpace ();
					break;
				case IARotationTypes.LEFT:
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.UP);
					possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
              
					RotateIAOnSpace ();
					break;
				}

				break;
          
			case IACurrentSpaceOnMapTypes.ROW_RIGHT_HURRYUP_LIMIT:

				if (gameOfflineManager.TimeRound <= 60f) {

					switch (IARotationType) {
					case IARotationTypes.RIGHT:
						possibilitesRotationList.Clear ();
						possibilitesRotationList = new List<int> ();
						possibilitesRotationList.Add ((int)IARotationTypes.UP);
						possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
						possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
                    
						RotateIAOnSpace ();
						break;
					case IARotationTypes.LEFT:
						possibilitesRotationList.Clear ();
						possibilitesRotationList = new List<int> ();
						possibilitesRotationList.Add ((int)IARotationTypes.UP);
						possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
                    
						RotateIAOnSpace ();
						break;
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Draws a uniformly random heading from possibilitesRotationList. Random.Range with int bounds
	/// excludes the upper bound, so a three-entry list gives index 0, 1 or 2. Every caller fills
	/// the list with two or three entries just before the draw.
	/// </summary>
	private void RotateIAOnSpace ()
	{
		int randomIndex = Random.Range (0, possibilitesRotationList.Count);
		IARotationType = (IARotationTypes)possibilitesRotationList [randomIndex];
	}

	[HeaderAttribute ("IA Configs")]
	public IAMovementTypes IAMovementType;

	/// <summary>
	/// AI movement state. In DoControlMovement, STOPPED decelerates, WALKING accelerates and runs
	/// the raycast logic, and RUNNING does nothing.
	/// </summary>
	public enum IAMovementTypes
	{
		STOPPED,
		WALKING,
		RUNNING
	}

	/// <summary>
	/// Current AI heading. Many branches write this field directly, which changes the target yaw
	/// with no further side effects.
	/// </summary>
	public IARotationTypes IARotationType;

	/// <summary>
	/// Each value is a target yaw in degrees, because DoControlRotation casts the current member
	/// straight into angle. RIGHT = 360 faces the same way as 0, and LEFT = -180 faces the same way
	/// as 180.
	/// </summary>
	public enum IARotationTypes
	{
		UP = -90,
		DOWN = 90,
		LEFT = -180,
		RIGHT = 360
	}

	/// <summary>
	/// Shared scratch list of heading values for the AI's random turns. Start creates it only for
	/// IA, and the band setter and DecideRotateIA replace it before each draw.
	/// </summary>
	List<int> possibilitesRotationList;

	/// <summary>
	/// Shared hit output for every raycast in DoControlMovement. Only the forward ray's hit is
	/// inspected; the side rays use only their hit-or-miss result.
	/// </summary>
	RaycastHit rayGODone;
	/// <summary>
	/// Origin of the 0.65-unit forward probe; the ray is cast along this transform's forward axis.
	/// </summary>
	[SerializeField]
	Transform rayStartPoint;
	/// <summary>
	/// Three left and three right origins for the side probes. Each ray follows its own transform's
	/// forward axis, so the placement and orientation of these transforms decide what counts as a
	/// blocked side.
	/// </summary>
	[SerializeField]
	Transform rayStartPointLeft1;
	[SerializeField]
	Transform rayStartPointLeft2;
	[SerializeField]
	Transform rayStartPointLeft3;
	[SerializeField]
	Transform rayStartPointRight1;
	[SerializeField]
	Transform rayStartPointRight2;
	[SerializeField]
	Transform rayStartPointRight3;
	/// <summary>
	/// Last results of the unmasked side rays. They are recast only while the AI is not walking
	/// after a bomb, has no bomb created, is outside bomb range and is outside corners. Otherwise
	/// they keep their old values, which still feed CanTurnLeft and CanTurnRight.
	/// </summary>
	[SerializeField]
	bool rayStartPointLeft1Colliding;
	[SerializeField]
	bool rayStartPointLeft2Colliding;
	[SerializeField]
	bool rayStartPointLeft3Colliding;
	[SerializeField]
	bool rayStartPointRight1Colliding;
	[SerializeField]
	bool rayStartPointRight2Colliding;
	[SerializeField]
	bool rayStartPointRight3Colliding;
	/// <summary>
	/// Results of the side rays cast against only the CollidersArena, Blocks and BlocksHurryup
	/// layers while the AI is inside a bomb range. They are used to find a side to escape through.
	/// </summary>
	[SerializeField]
	bool rayStartPointScapeFromBombRangeLeft1Colliding;
	[SerializeField]
	bool rayStartPointScapeFromBombRangeLeft2Colliding;
	[SerializeField]
	bool rayStartPointScapeFromBombRangeLeft3Colliding;
	[SerializeField]
	bool rayStartPointScapeFromBombRangeRight1Colliding;
	[SerializeField]
	bool rayStartPointScapeFromBombRangeRight2Colliding;
	[SerializeField]
	bool rayStartPointScapeFromBombRangeRight3Colliding;

	[SerializeField]
	float lastRotationYIA;

	/// <summary>
	/// Record which side the bomb-escape logic chose; the InsideBombRange setter clears both on
	/// exit.
	/// </summary>
	[SpaceAttribute]
	public bool tempGoToTheLeft;
	public bool tempGoToTheRight;
	[SpaceAttribute]
	public bool rotateOneTime;
	/// <summary>
	/// Seconds spent inside a bomb range, summed per fixed step in DoControlMovement and reset to 0
	/// when the range is left.
	/// </summary>
	public float tryAnotherPositionTime;
	/// <summary>
	/// Lets the bomb-escape side turn happen once per stay in a bomb range; it is cleared on exit.
	/// </summary>
	public bool executeOneTime;
	public bool rotateBlockHurryupOneTime;
	public bool bombCreatedIA;
	/// <summary>
	/// True between entering and leaving a CornersTriggerPractice trigger. It blocks the band
	/// logic, the side probes and the random side turns, and enables the corner turning rules.
	/// </summary>
	public bool inCorners;

	/// <summary>
	/// Public backing field; writing it directly skips the InsideBombRange setter logic.
	/// </summary>
	public bool m_InsideBombRange;
	/// <summary>
	/// While true, the InsideBombRange setter skips its exit handling, the forward ray does not
	/// stop the AI, and both sets of side probes are skipped.
	/// </summary>
	public bool needToWalkAfterCreateBomb;
	/// <summary>
	/// Latch that makes the corner turn happen once per corner; OnTriggerExit of the corner trigger
	/// clears it.
	/// </summary>
	public bool needToRotateNow;

	/// <summary>
	/// Change-only flag driven by the bomb-range triggers. Turning true forces WALKING. Turning
	/// false, unless needToWalkAfterCreateBomb is set, resets the escape state and starts
	/// WalkAgain. OnTriggerStay sets it true every physics step inside a range, so only the first
	/// true has an effect.
	/// </summary>
	public bool InsideBombRange {
		get {
			return m_InsideBombRange;
		}
		set {
			if (m_InsideBombRange == value) {
				return;
			}

			m_InsideBombRange = value;

			if (value) {
				IAMovementType = IAMovementTypes.WALKING;
			}

			if (!needToWalkAfterCreateBomb) {
				if (!value) {

					// These resets give the next bomb range a fresh timer, a fresh one-time escape
					// turn and side probes that run again.
					executeOneTime = false;
					tempGoToTheLeft = false;
					tempGoToTheRight = false;

					bombCreatedIA = false;
					tryAnotherPositionTime = 0f;

					// Each false transition starts its own WalkAgain. Leaving ranges in quick
					// succession therefore runs overlapping pauses whose STOPPED and WALKING
					// writes interleave.
					StartCoroutine (WalkAgain ());
				}
				return;	
			}
		}
	}

	/// <summary>
	/// Pause after leaving a bomb range. StartCoroutine runs this synchronously up to its first
	/// yield, and since it starts just after InsideBombRange became false, the loop only runs if
	/// the AI is back in a range. The AI then stops, fires a remote-controlled bomb after 0.2 s (AI
	/// only), and walks again 3 s later, which is 3.2 s in total with the remote.
	/// </summary>
	IEnumerator WalkAgain ()
	{
		while (InsideBombRange) {
			IAMovementType = IAMovementTypes.WALKING;
			yield return null;
		}

		IAMovementType = IAMovementTypes.STOPPED;

		// Only the remote-controlled bomb selection has a case; any other selection goes straight
		// to the 3-second wait.
		switch (playerPowerupManagerClass.BombSelectedPowerupType) {
		case PlayerPowerupManagerPractice.BombSelectedPowerupTypes.BOMB_REMOTE_CONTROLLED:
			yield return new WaitForSeconds (0.2f);
          
			switch (PlayerType) {
			case PlayerTypes.HUMAN:
              
				break;
			case PlayerTypes.IA:
				playerGamePlayControl.ControlBomb ();
				break;
			}
          
			break;
		}

		// The AI walks again after this wait even if a bomb range was entered in the meantime;
		// entering a range would also force WALKING anyway.
		yield return new WaitForSeconds (3f);

		IAMovementType = IAMovementTypes.WALKING;
	}

	[SerializeField]
	bool m_CanTurnLeft;

	/// <summary>
	/// Change-only flag. Turning true may start a random turn. Within ±6.5 on both x and z, the
	/// turn is tried on three draws in four, because Random.Range(0, 4) gives 0 to 3 and only 0
	/// skips. At or beyond ±6.5 it is always tried. The turn is skipped in corners and while the
	/// right side is also open.
	/// </summary>
	public bool CanTurnLeft {
		get {
			return m_CanTurnLeft;
		}
		set {
			if (m_CanTurnLeft == value) {
				return;
			}

			m_CanTurnLeft = value;

			if (value) {
				int newRandomInt = 0;

				// Uses inclusive limits, so a position of exactly 6.5 always tries the turn here,
				// while CanTurnRight still rolls the chance there.
				if (transform.position.x >= 6.5f || transform.position.x <= -6.5f ||
				    transform.position.z >= 6.5f || transform.position.z <= -6.5f) {
					newRandomInt = 1;
				} else {
					newRandomInt = Random.Range (0, 4);
				}

				if (newRandomInt != 0) {
					if (!inCorners) {
						if (!CanTurnRight) {
							DecideRotateIA ();
						}
					}

				}
			}
		}
	}

	[SerializeField]
	bool m_CanTurnRight;

	/// <summary>
	/// Mirror of CanTurnLeft with strict outer limits. DoControlMovement sets CanTurnLeft first
	/// within a step, so when both sides open in the same step, the left setter sees the right
	/// side's previous value and the right setter sees the left side already open.
	/// </summary>
	public bool CanTurnRight {
		get {
			return m_CanTurnRight;
		}
		set {
			if (m_CanTurnRight == value) {
				return;
			}

			m_CanTurnRight = value;

			if (value) {
				int newRandomInt = 0;

				if (transform.position.x > 6.5f || transform.position.x < -6.5f ||
				    transform.position.z > 6.5f || transform.position.z < -6.5f) {
					newRandomInt = 1;
				} else {
					newRandomInt = Random.Range (0, 4);
				}

				if (newRandomInt != 0) {
					if (!inCorners) {
						if (!CanTurnLeft) {
							DecideRotateIA ();
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Picks a new AI heading from candidates chosen by the current heading and which sides are
	/// free, at most once per second. The ContextMenu attribute lets it be run from the Inspector.
	/// When neither side is free, no branch rebuilds the list, so the draw uses whatever list the
	/// last decision left.
	/// </summary>
	[ContextMenu ("Decide Rotate IA")]
	void DecideRotateIA ()
	{
		if (!rotateOneTime) {
			rotateOneTime = true;
			// The one-second timer starts before the decision, so a second call within that second
			// is ignored even if the free sides have changed.
			StartCoroutine (RestoreCanRotate_Coroutine ());

			switch (IARotationType) {
			case IARotationTypes.DOWN:

				// Example: heading DOWN with both sides free gives UP, LEFT or RIGHT, each with a
				// one-in-three chance. With exactly one side free, the list has two entries and
				// one of them is UP.
				if (CanTurnLeft && CanTurnRight) {
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.UP);
					possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
					possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
				}

				if (!CanTurnLeft && CanTurnRight) {
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.UP);
					possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
				}

				if (CanTurnLeft && !CanTurnRight) {
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.UP);
					possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
				}
				break;

			case IARotationTypes.UP:
				if (CanTurnLeft && CanTurnRight) {
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();

					possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
					possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
					possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
                    
				}

				if (!CanTurnLeft && CanTurnRight) {
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
					possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
				}

				if (CanTurnLeft && !CanTurnRight) {
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
					possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
				}
				break;
			case IARotationTypes.LEFT:

				if (CanTurnLeft && CanTurnRight) {
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
					possibilitesRotationList.Add ((int)IARotationTypes.UP);
					possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
				}

				if (!CanTurnLeft && CanTurnRight) {
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.UP);
					possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
				}

				if (CanTurnLeft && !CanTurnRight) {
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
					possibilitesRotationList.Add ((int)IARotationTypes.RIGHT);
				}
				break;
			case IARotationTypes.RIGHT:

				if (CanTurnLeft && CanTurnRight) {
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
					possibilitesRotationList.Add ((int)IARotationTypes.UP);
					possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
				}

				if (!CanTurnLeft && CanTurnRight) {
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.DOWN);
					possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
				}

				if (CanTurnLeft && !CanTurnRight) {
					possibilitesRotationList.Clear ();
					possibilitesRotationList = new List<int> ();
					possibilitesRotationList.Add ((int)IARotationTypes.UP);
					possibilitesRotationList.Add ((int)IARotationTypes.LEFT);
				}
				break;
			}

			// Random.Range(int, int) excludes the maximum, so the index runs from 0 to Count - 1.
			int randomIndex = Random.Range (0, possibilitesRotationList.Count);
			IARotationType = (IARotationTypes)possibilitesRotationList [randomIndex];
		}
	}

	/// <summary>
	/// Clears the latch after one second of scaled game time, because WaitForSeconds follows
	/// Time.timeScale.
	/// </summary>
	IEnumerator RestoreCanRotate_Coroutine ()
	{
		yield return new WaitForSeconds (1f);
		if (rotateOneTime) {
			rotateOneTime = false;
		}
	}

	[SpaceAttribute]
	GameOfflineManager gameOfflineManager;
	PlayerAnimatorPractice playerAnimatorClass;
	PlayerGamePlayControlPractice playerGamePlayControl;
	public AnalogJoystick analogJoystickClass;
	/// <summary>
	/// Rotation is applied only once this is true. Start sets it for the AI, and the first stick or
	/// arrow input sets it for a human, so a human keeps the spawn rotation until then.
	/// </summary>
	bool startRotation;

	/// <summary>
	/// Latched by DoAnimations when this player has won; it switches rotation to a slower Slerp and
	/// lowers the turn rates.
	/// </summary>
	bool endGame;

	[SerializeField]
	Button arrowUpButton;
	/// <summary>
	/// The EventTrigger fields are filled by ReferenceArrowButtons only in ARROWS_MOVEMENT mode.
	/// </summary>
	EventTrigger eventTriggerArrowUpButton;
	/// <summary>
	/// The isTouching flags are true between pointer down and pointer up on their button.
	/// FixedUpdate resets the direction once all four are false.
	/// </summary>
	[SerializeField]
	bool isTouchingUpButton;

	[SerializeField]
	Button arrowDownButton;
	EventTrigger eventTriggerArrowDownButton;
	[SerializeField]
	bool isTouchingDownButton;

	[SerializeField]
	Button arrowLeftButton;
	EventTrigger eventTriggerArrowLeftButton;
	[SerializeField]
	bool isTouchingLeftButton;

	[SerializeField]
	Button arrowRightButton;
	EventTrigger eventTriggerArrowRightButton;
	[SerializeField]
	bool isTouchingRightButton;

	PlayerPowerupManagerPractice playerPowerupManagerClass;

	/// <summary>
	/// Blend from 0 to 1 mapped onto minValue..maxValue into finalValue every physics step.
	/// Example: 0.5 gives 2.1 + 0.5 × 1.9 = 3.05.
	/// </summary>
	[Range (0, 1)]
	public float mySliderFloat;

	public float maxValue = 4f;
	public float minValue = 2.1f;

	public float finalValue;

	float maxSpeedWalking = 2.1f;
	float minSpeedRunning = 2.11f;
	float maxSpeedRunning = 4f;

	[HeaderAttribute ("Player Movement")]
	public MovementJoystickTypes MovementJoystickType;

	/// <summary>
	/// For a human, Start copies the type from GameSettings by cast. The stored value therefore
	/// maps by member order: 0 is blocked angles, 1 is free and 2 is arrows.
	/// </summary>
	public enum MovementJoystickTypes
	{
		ANALOG_MOVEMENT_BLOCKED_ANGLES,
		ANALOG_MOVEMENT_FREE,
		ARROWS_MOVEMENT
	}

	public ArrowsDirectionTypes ArrowsDirectionType;

	/// <summary>
	/// Last pressed arrow. Pointer down sets it, and FixedUpdate resets it to NONE only when no
	/// arrow is held.
	/// </summary>
	public enum ArrowsDirectionTypes
	{
		NONE,
		UP_DIRECTION,
		DOWN_DIRECTION,
		RIGHT_DIRECTION,
		LEFT_DIRECTION
	}

	/// <summary>
	/// Forward speed in units per second, shared by every stage. Input or AI walking raises it,
	/// DoStop and DoControlSpeed lower it, and only DoControlSpeed clamps it at 0. Movement,
	/// animation and rotation all read it.
	/// </summary>
	[HeaderAttribute ("PlayerStatus")]
	[SerializeField]
	public float playerSpeed;
	[SerializeField]
	float analogMagnitudePosY;
	/// <summary>
	/// Target yaw in degrees for DoControlRotation. It keeps the last input's value after the stick
	/// or arrows are released.
	/// </summary>
	[SerializeField]
	float angle;
	/// <summary>
	/// Y component of the rotation quaternion, recorded in LateUpdate while a human gives input and
	/// written back when the input stops.
	/// </summary>
	float lastRotationY;

	[SerializeField]
	public bool isWalking;
	[SerializeField]
	public bool isRunning;
	[SerializeField]
	bool isJumping;
	[SerializeField]
	public bool isCreatingBomb;
	[SerializeField]
	public bool isPushingBomb;
	[SerializeField]
	public bool isKickingBomb;
	[SerializeField]
	public bool isExplodingBomb;
	[SerializeField]
	public bool isThrowingFlashBang;
	[SerializeField]
	public bool isPrisoner;

	/// <summary>
	/// While set, DoControlMovement skips moving and acceleration and applies DoStop, and human
	/// rotation input is ignored.
	/// </summary>
	[SerializeField]
	public bool isNeedToStopMovement;
	/// <summary>
	/// While set, any input pins the speed to 0.2 instead of accelerating.
	/// </summary>
	[SerializeField]
	public bool isNeedToReduceSpeed;

	[SerializeField]
	public bool IsBlindByFlashBang;
	/// <summary>
	/// Found in Start; FixedUpdate writes its zoom and movement types for a human player only.
	/// </summary>
	[SerializeField]
	CameraInGameManagerPractice cameraInGameManager;


	/// <summary>
	/// Resolves scene objects and sibling components, then sets up the input path. A human gets the
	/// joystick type from GameSettings and either the analog stick or the arrow buttons. The AI
	/// starts rotating at once and gets a first candidate list.
	/// </summary>
	void Start ()
	{
		gameOfflineManager = FindObjectOfType (typeof(GameOfflineManager)) as GameOfflineManager;
		cameraInGameManager = FindObjectOfType (typeof(CameraInGameManagerPractice)) as CameraInGameManagerPractice;

		playerAnimatorClass = GetComponent<PlayerAnimatorPractice> ();
		playerGamePlayControl = GetComponent<PlayerGamePlayControlPractice> ();
		playerPowerupManagerClass = GetComponent<PlayerPowerupManagerPractice> ();

		switch (PlayerType) {
		case PlayerTypes.HUMAN:

			MovementJoystickType = (MovementJoystickTypes)GameSettings.MovementJoystickSettingsType;

			switch (MovementJoystickType) {
			case MovementJoystickTypes.ANALOG_MOVEMENT_BLOCKED_ANGLES:
			case MovementJoystickTypes.ANALOG_MOVEMENT_FREE:
				analogJoystickClass = FindObjectOfType (typeof(AnalogJoystick)) as AnalogJoystick;
				break;
			case MovementJoystickTypes.ARROWS_MOVEMENT:
				ReferenceArrowButtons ();
				break;
			}
			break;
		case PlayerTypes.IA:

			// The AI applies rotation from the first step, so its spawn rotation is turned toward
			// the initial IARotationType right away.
			startRotation = true;

              
			// These are starting yaw candidates.
			possibilitesRotationList = new List<int> ();
			possibilitesRotationList.Add (270);
			possibilitesRotationList.Add (90);
			possibilitesRotationList.Add (0);
			possibilitesRotationList.Add (180);

			break;
		}
	}


	#region controlsHUD

	/// <summary>
	/// Finds the four arrow buttons by GameObject name and adds pointer-down and pointer-up entries
	/// to their existing EventTrigger components. Pointer down sets the direction and lights the
	/// button, while pointer up only clears that button's flag. The direction therefore stays on
	/// the last pressed arrow: hold Up, press Left, release Left, and it stays LEFT while Up is
	/// still held.
	/// </summary>
	void ReferenceArrowButtons ()
	{

		//Down
		arrowDownButton = GameObject.Find ("ArrowButtonDown").GetComponent<Button> ();
		// GetComponent returns the trigger already on the button; the entries are added to its
		// list and do not replace existing ones.
		eventTriggerArrowDownButton = arrowDownButton.GetComponent<EventTrigger> ();

		EventTrigger.Entry entryDownButtonPointerDown = new EventTrigger.Entry ();
		EventTrigger.Entry entryDownButtonPointerUp = new EventTrigger.Entry ();

		entryDownButtonPointerDown.eventID = EventTriggerType.PointerDown;
		entryDownButtonPointerUp.eventID = EventTriggerType.PointerUp;

		// The listener ignores eventData and records the direction before marking the button held.
		entryDownButtonPointerDown.callback.AddListener ((eventData) => {
			OnClickArrow (ArrowsDirectionTypes.DOWN_DIRECTION);
			OnManageArrowDown (true);
		});
		// Release only clears the touch flag; FixedUpdate resets the direction once all buttons
		// are up.
		entryDownButtonPointerUp.callback.AddListener ((eventData) => {
			OnManageArrowDown (false);
		});
		eventTriggerArrowDownButton.triggers.Add (entryDownButtonPointerDown);
		eventTriggerArrowDownButton.triggers.Add (entryDownButtonPointerUp);

		//Up
		arrowUpButton = GameObject.Find ("ArrowButtonUp").GetComponent<Button> ();
		eventTriggerArrowUpButton = arrowUpButton.GetComponent<EventTrigger> ();

		EventTrigger.Entry entryUpButtonPointerDown = new EventTrigger.Entry ();
		EventTrigger.Entry entryUpButtonPointerUp = new EventTrigger.Entry ();

		entryUpButtonPointerDown.eventID = EventTriggerType.PointerDown;
		entryUpButtonPointerUp.eventID = EventTriggerType.PointerUp;

		entryUpButtonPointerDown.callback.AddListener ((eventData) => {
			OnClickArrow (ArrowsDirectionTypes.UP_DIRECTION);
			OnManageArrowUp (true);
		});
		entryUpButtonPointerUp.callback.AddListener ((eventData) => {
			OnManageArrowUp (false);
		});
		eventTriggerArrowUpButton.triggers.Add (entryUpButtonPointerDown);
		eventTriggerArrowUpButton.triggers.Add (entryUpButtonPointerUp);

		//Left
		arrowLeftButton = GameObject.Find ("ArrowButtonLeft").GetComponent<Button> ();
		eventTriggerArrowLeftButton = arrowLeftButton.GetComponent<EventTrigger> ();

		EventTrigger.Entry entryLeftButtonPointerDown = new EventTrigger.Entry ();
		EventTrigger.Entry entryLeftButtonPointerUp = new EventTrigger.Entry ();

		entryLeftButtonPointerDown.eventID = EventTriggerType.PointerDown;
		entryLeftButtonPointerUp.eventID = EventTriggerType.PointerUp;

		entryLeftButtonPointerDown.callback.AddListener ((eventData) => {
			OnClickArrow (ArrowsDirectionTypes.LEFT_DIRECTION);
			OnManageArrowLeft (true);
		});
		entryLeftButtonPointerUp.callback.AddListener ((eventData) => {
			OnManageArrowLeft (false);
		});
		eventTriggerArrowLeftButton.triggers.Add (entryLeftButtonPointerDown);
		eventTriggerArrowLeftButton.triggers.Add (entryLeftButtonPointerUp);

		//Right
		arrowRightButton = GameObject.Find ("ArrowButtonRight").GetComponent<Button> ();
		eventTriggerArrowRightButton = arrowRightButton.GetComponent<EventTrigger> ();

		EventTrigger.Entry entryRightButtonPointerDown = new EventTrigger.Entry ();
		EventTrigger.Entry entryRightButtonPointerUp = new EventTrigger.Entry ();

		entryRightButtonPointerDown.eventID = EventTriggerType.PointerDown;
		entryRightButtonPointerUp.eventID = EventTriggerType.PointerUp;

		entryRightButtonPointerDown.callback.AddListener ((eventData) => {
			OnClickArrow (ArrowsDirectionTypes.RIGHT_DIRECTION);
			OnManageArrowRight (true);
		});
		entryRightButtonPointerUp.callback.AddListener ((eventData) => {
			OnManageArrowRight (false);
		});
		eventTriggerArrowRightButton.triggers.Add (entryRightButtonPointerDown);
		eventTriggerArrowRightButton.triggers.Add (entryRightButtonPointerUp);
	}

	/// <summary>
	/// Tracks whether the button is held, showing it fully opaque while held and at alpha 4 of 255
	/// otherwise.
	/// </summary>
	void OnManageArrowRight (bool isTouching)
	{
		isTouchingRightButton = isTouching;
		if (isTouchingRightButton) {
			arrowRightButton.image.color = new Color32 (255, 255, 255, 255);
		} else {
			arrowRightButton.image.color = new Color32 (255, 255, 255, 4);
		}
	}

	void OnManageArrowLeft (bool isTouching)
	{
		isTouchingLeftButton = isTouching;
		if (isTouchingLeftButton) {
			arrowLeftButton.image.color = new Color32 (255, 255, 255, 255);
		} else {
			arrowLeftButton.image.color = new Color32 (255, 255, 255, 4);
		}
	}

	void OnManageArrowUp (bool isTouching)
	{
		isTouchingUpButton = isTouching;
		if (isTouchingUpButton) {
			arrowUpButton.image.color = new Color32 (255, 255, 255, 255);
		} else {
			arrowUpButton.image.color = new Color32 (255, 255, 255, 4);
		}
	}

	void OnManageArrowDown (bool isTouching)
	{
		isTouchingDownButton = isTouching;
		if (isTouchingDownButton) {
			arrowDownButton.image.color = new Color32 (255, 255, 255, 255);
		} else {
			arrowDownButton.image.color = new Color32 (255, 255, 255, 4);
		}
	}

	/// <summary>
	/// Overwrites the direction with the newest press, so pressing a second arrow while one is held
	/// switches to it immediately.
	/// </summary>
	void OnClickArrow (ArrowsDirectionTypes direction)
	{
		ArrowsDirectionType = direction;
	}

	#endregion

	/// <summary>
	/// Does nothing while the game status is STARTING_GAME. Otherwise the order matters: camera
	/// hints or the AI band come first, animations read the previous step's speed, movement moves
	/// at that speed and then changes it, rotation uses the changed speed, and DoControlSpeed
	/// clamps and decays last.
	/// </summary>
	void FixedUpdate ()
	{
		if (gameOfflineManager.GameStatusType != GameOfflineManager.GameStatusTypes.STARTING_GAME) {

			switch (PlayerType) {
			case PlayerTypes.HUMAN:

				if (playerSpeed > 0f) {

					cameraInGameManager.CameraAnimationZoomType = CameraInGameManagerPractice.CameraAnimationZoomTypes.ZOOM;

					float yRot;
					// Folds the Euler yaw from 0..360 into -180..180. Example: 300 becomes -60,
					// which falls in the MOVE_TO_DOWN sector.
					float angleEuler = gameObject.transform.rotation.eulerAngles.y > 180 ? gameObject.transform.rotation.eulerAngles.y - 360 : gameObject.transform.rotation.eulerAngles.y;

					yRot = angleEuler;

					// Four 90-degree sectors centred on 0, 90, 180 and -90. A yaw of exactly 180
					// matches none of them, since 180 is neither below 180 nor below -135, so the
					// previous movement type stays.
					if (yRot >= 0 && yRot < 45 || yRot <= 0 && yRot >= -45) {
						cameraInGameManager.CameraAnimationMovementType = CameraInGameManagerPractice.CameraAnimationMovementTypes.MOVE_TO_RIGHT;
					}
					if (yRot >= 45 && yRot < 90 || yRot >= 90 && yRot < 135) {
						cameraInGameManager.CameraAnimationMovementType = CameraInGameManagerPractice.CameraAnimationMovementTypes.MOVE_TO_UP;
					}
					if (yRot >= 135 && yRot < 180 || yRot >= -180 && yRot < -135) {
						cameraInGameManager.CameraAnimationMovementType = CameraInGameManagerPractice.CameraAnimationMovementTypes.MOVE_TO_LEFT;
					}
					if (yRot >= -135 && yRot < -90 || yRot >= -90 && yRot < -45) {
						cameraInGameManager.CameraAnimationMovementType = CameraInGameManagerPractice.CameraAnimationMovementTypes.MOVE_TO_DOWN;
					}
				} else {
					cameraInGameManager.CameraAnimationZoomType = CameraInGameManagerPractice.CameraAnimationZoomTypes.NONE;
					cameraInGameManager.CameraAnimationMovementType = CameraInGameManagerPractice.CameraAnimationMovementTypes.NONE;
				}

				if (MovementJoystickType == MovementJoystickTypes.ARROWS_MOVEMENT) {
					// Direction returns to NONE only when every arrow is up; DoControlMovement
					// then stops the human.
					if (!isTouchingRightButton && !isTouchingLeftButton && !isTouchingDownButton && !isTouchingUpButton) {
						ArrowsDirectionType = ArrowsDirectionTypes.NONE;
					}
				}
				break;
			case PlayerTypes.IA:
              
				// Runs before movement, so a band change can set a heading that DoControlRotation
				// uses in the same step.
				CheckCurrentSpaceIA ();

				break;
			}	

			DoAnimations ();
			DoControlMovement ();
			DoControlRotation ();
			DoControlSpeed ();

			// Recomputed every step, so Inspector changes to mySliderFloat, minValue or maxValue
			// show up at once.
			finalValue = minValue + mySliderFloat * (maxValue - minValue);
		}
	}

	/// <summary>
	/// Sorts the position into a band with a chain of checks in which later matches overwrite
	/// earlier ones, so the inner HURRYUP checks beat the outer MAP_LIMIT checks. Example: at x =
	/// 7, z = 0, the first check gives ROW_DOWN_MAP_LIMIT, then the z within ±3, x &gt; 2 check
	/// replaces it with ROW_DOWN_HURRYUP_LIMIT. In corners the label is forced to NONE.
	/// </summary>
	void CheckCurrentSpaceIA ()
	{
		if (!inCorners) {
			// Starting from the current label keeps it where no band check matches but the wider
			// final test still passes. Example: at x = 6.2, z = 5, no band check matches, x > 6
			// passes the final test, and the previous label stays.
			IACurrentSpaceOnMapTypes newSpaceOnMapType = IACurrentSpaceOnMapType;
			if (transform.position.z >= -6.4f && transform.position.z <= 6.4f && transform.position.x > 6.4f) {
				newSpaceOnMapType = IACurrentSpaceOnMapTypes.ROW_DOWN_MAP_LIMIT;
			}
              
			if (transform.position.z >= -6.4f && transform.position.z <= 6.4f && transform.position.x < -6.4f) {
				newSpaceOnMapType = IACurrentSpaceOnMapTypes.ROW_UP_MAP_LIMIT;
			}

			if (transform.position.x >= -6.4f && transform.position.x <= 6.4f && transform.position.z > 6.4f) {
				newSpaceOnMapType = IACurrentSpaceOnMapTypes.ROW_RIGHT_MAP_LIMT;
			}

			if (transform.position.x >= -6.4f && transform.position.x <= 6.4f && transform.position.z < -6.4f) {
				newSpaceOnMapType = IACurrentSpaceOnMapTypes.ROW_LEFT_MAP_LIMIT;
			}

			//Middle
			if (transform.position.z >= -3f && transform.position.z <= 3f && transform.position.x > 2f) {
				newSpaceOnMapType = IACurrentSpaceOnMapTypes.ROW_DOWN_HURRYUP_LIMIT;
			}
              
			if (transform.position.z >= -3f && transform.position.z <= 3f && transform.position.x < -2f) {
				newSpaceOnMapType = IACurrentSpaceOnMapTypes.ROW_UP_HURRYUP_LIMIT;
			}
              
			if (transform.position.x >= -3f && transform.position.x <= 3f && transform.position.z > 2f) {
				newSpaceOnMapType = IACurrentSpaceOnMapTypes.ROW_RIGHT_HURRYUP_LIMIT;
			}
              
			if (transform.position.x >= -3f && transform.position.x <= 3f && transform.position.z < -2f) {
				newSpaceOnMapType = IACurrentSpaceOnMapTypes.ROW_LEFT_HURRYUP_LIMIT;
			}

			// The final test only decides between keeping the chosen label and NONE. Its outer
			// ranges, beyond ±6 and within ±6.8, are wider than the band checks above.
			if (transform.position.z >= -6.8f && transform.position.z <= 6.8f && transform.position.x > 6f ||
			    transform.position.x >= -6.8f && transform.position.x <= 6.8f && transform.position.z > 6f ||
			    transform.position.z >= -6.8f && transform.position.z <= 6.8f && transform.position.x < -6f ||
			    transform.position.x >= -6.8f && transform.position.x <= 6.8f && transform.position.z < -6f ||
			    transform.position.x >= -3f && transform.position.x <= 3f && transform.position.z > 2f ||
			    transform.position.x >= -3f && transform.position.x <= 3f && transform.position.z < -2f ||
			    transform.position.z >= -3f && transform.position.z <= 3f && transform.position.x > 2f ||
			    transform.position.z >= -3f && transform.position.z <= 3f && transform.position.x < -2f ||
			    transform.position.x >= -3f && transform.position.x <= 3f && transform.position.z < -2f) {
			} else {
				newSpaceOnMapType = IACurrentSpaceOnMapTypes.NONE;
			}
			// Assigning through the property means the heading logic in its setter runs only when
			// the label actually changes.
			IACurrentSpaceOnMapType = newSpaceOnMapType;
		} else {
			// Forcing NONE in corners means the first band assignment after leaving the corner
			// counts as a change.
			IACurrentSpaceOnMapType = IACurrentSpaceOnMapTypes.NONE;
		}
	}

	/// <summary>
	/// Picks one animation per step from the speed and status flags. The checks run in a fixed
	/// order and later ones overwrite earlier ones, so the order sets priority. At or below 0.05
	/// speed the idle set applies, and above it the moving set applies, where PRISONER is checked
	/// last and wins.
	/// </summary>
	void DoAnimations ()
	{
		if (playerSpeed <= 0.05f) {
			if (!isKickingBomb && !isCreatingBomb && !isExplodingBomb && !isThrowingFlashBang && !isPrisoner && !IsBlindByFlashBang) {
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.IDLE;
			}

			if (IsBlindByFlashBang) {
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.IDLE_BLIND_BY_FLASHBANG;
			}
		
			// A kick while standing is taken once: the flag is cleared in the same step that
			// KICKING_BOMB is assigned. If KICKING_BOMB is already showing, the flag stays set.
			if (isKickingBomb && !isCreatingBomb) {
				if (playerAnimatorClass.AnimationType != PlayerAnimatorPractice.AnimationTypes.KICKING_BOMB) {
					playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.KICKING_BOMB;
					isKickingBomb = false;
				}
			}

			if (isExplodingBomb) {
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.EXPLODING_BOMB;
			}
		
			if (isThrowingFlashBang) {
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.THROWING_FLASHBANG;
			}

			if (isPrisoner) {
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.PRISONER;
			}
		}

		if (playerSpeed > 0.05f) {
		
			if (isWalking && !isPushingBomb && !isCreatingBomb && !isExplodingBomb && !isThrowingFlashBang && !isPrisoner && !IsBlindByFlashBang) {
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.WALKING;
			}
		
			if (IsBlindByFlashBang) {
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.WALKING_BLIND_BY_FLASHBANG;
			}
		
			if (isPushingBomb) {
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.PUSHING_BOMB;
			}
		
			if (isKickingBomb) {
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.KICKING_BOMB;
			}

			//  RUNNING
			if (isRunning && !IsBlindByFlashBang) {
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.RUNNING;
			}
		
			// Example: a blind, running player first gets WALKING_BLIND_BY_FLASHBANG, skips
			// RUNNING, and ends on RUNNING_BLIND_BY_FLASHBANG here.
			if (IsBlindByFlashBang && isRunning) {
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.RUNNING_BLIND_BY_FLASHBANG;
			}

			// Checked only while moving above 0.05. It latches endGame and sets maxSpeedPowerup to
			// 2.3, which DoControlMovement then uses as the top speed.
			if (gameOfflineManager.GameStatusType == GameOfflineManager.GameStatusTypes.GAME_FINISHED && gameOfflineManager.playerGameplayControlWinner == playerGamePlayControl) {
				endGame = true;
				playerPowerupManagerClass.maxSpeedPowerup = 2.3f;
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.RUNNING_WINNER;
			}

		
			if (isExplodingBomb) {
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.EXPLODING_BOMB;
			}
		
			if (isThrowingFlashBang) {
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.THROWING_FLASHBANG;
			}

			if (isPrisoner) {
				playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.PRISONER;
			}
		

			// The animator speed follows playerSpeed only while moving; when idle it keeps the
			// last moving value.
			playerAnimatorClass.ActualAnimatorControllerSpeed = playerSpeed;
		}
	}

	/// <summary>
	/// Moves the rigidbody along its facing at the current speed, then updates speed and flags for
	/// the next step. For a human, any input accelerates by 8 per second up to maxSpeedPowerup;
	/// with a 0.02 s step that is 0.16 per step, so going from 0 to 2.1 takes about 14 steps. For
	/// the AI, a bomb-range timer, a forward ray and side rays choose reversals, bombs and turns,
	/// and many branches return early.
	/// </summary>
	void DoControlMovement ()
	{
		if (!isNeedToStopMovement) {
			// The move uses the speed left by the previous step, because the speed changes below
			// come after it. Example: 2.1 × 0.02 = 0.042 units per step.
			playerGamePlayControl.rigidbody.MovePosition (transform.position + transform.forward * Time.fixedDeltaTime * playerSpeed);

			switch (PlayerType) {
			case PlayerTypes.HUMAN:
				switch (MovementJoystickType) {
				case MovementJoystickTypes.ANALOG_MOVEMENT_BLOCKED_ANGLES:
				case MovementJoystickTypes.ANALOG_MOVEMENT_FREE:
					if (analogJoystickClass.position.x != 0 || analogJoystickClass.position.y != 0) {
						if (!startRotation) {
							startRotation = true;
						}

						if (!isNeedToReduceSpeed) {

							// The step that crosses the cap still adds the full 8 × dt, and the
							// next step snaps the speed back. Example with a cap of 2.1: 2.0
							// becomes 2.16, then 2.1.
							if (playerSpeed < playerPowerupManagerClass.maxSpeedPowerup) {
								playerSpeed += 8f * Time.fixedDeltaTime;
							} else {
								playerSpeed = playerPowerupManagerClass.maxSpeedPowerup;
							}

						} else {
							playerSpeed = 0.2f;
						}

						// This sets isRunning without clearing it. It is cleared only when input
						// stops or when pushing a bomb. The threshold is above 2.4 for the stick
						// and above 2.2 for the arrows.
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
								playerSpeed += 8f * Time.fixedDeltaTime;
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
				break;
			case PlayerTypes.IA:
				// While inside a bomb range the timer keeps summing. Every step between 1.5 s and
				// 2 s reverses the heading and returns early, so with a 0.02 s step the heading
				// flips about 25 times in that window. The early return also skips the walking
				// logic and the deceleration checks at the end of the method.
				if (InsideBombRange) {
					tryAnotherPositionTime += Time.fixedDeltaTime;
					if (tryAnotherPositionTime > 1.5f && tryAnotherPositionTime < 2f) {

						if (IARotationType == IARotationTypes.UP) {
							IARotationType = IARotationTypes.DOWN;
							return;
						} else if (IARotationType == IARotationTypes.DOWN) {
							IARotationType = IARotationTypes.UP;
							return;
						} else if (IARotationType == IARotationTypes.RIGHT) {
							IARotationType = IARotationTypes.LEFT;
							return;
						} else if (IARotationType == IARotationTypes.LEFT) {
							IARotationType = IARotationTypes.RIGHT;
							return;
						} else {
							InsideBombRange = false;
						}
					}
				}

				// STOPPED calls DoStop here, and again at the end of the method because both
				// walking flags are now false.
				switch (IAMovementType) {
				case IAMovementTypes.STOPPED:
					isWalking = false;
					isRunning = false;

					DoStop ();
					break;
				case IAMovementTypes.WALKING:

					if (!isNeedToStopMovement) {
						isWalking = true;

						if (!isNeedToReduceSpeed) {
							if (playerSpeed < playerPowerupManagerClass.maxSpeedPowerup) {
								playerSpeed += 8f * Time.fixedDeltaTime;
							} else {
								playerSpeed = playerPowerupManagerClass.maxSpeedPowerup;
							}
						} else {
							playerSpeed = 0.2f;
						}

						if (playerSpeed > playerPowerupManagerClass.maxSpeedPowerup + 0.1f) {
							isRunning = true;
						}

						// Forward probe of 0.65 units. Its checks run in order, and the first
						// reversal returns early.
						if (Physics.Raycast (rayStartPoint.transform.position, rayStartPoint.transform.forward, out rayGODone, 0.65f)) {
							// Operator precedence groups this as (block and not in bomb range) or
							// any player, so another player ahead requests a bomb even inside a
							// range.
							if (rayGODone.collider.GetComponent<BlockPractice> () && !InsideBombRange || rayGODone.collider.GetComponent<PlayerGamePlayControlPractice> ()) {
								playerGamePlayControl.IACurrentComportamentType = PlayerGamePlayControlPractice.IACurrentComportamentTypes.CREATE_BOMB;

								// With needToWalkAfterCreateBomb set, the AI keeps walking after
								// requesting the bomb. Otherwise it stops and reverses, for
								// example from UP to DOWN.
								if (!needToWalkAfterCreateBomb) {
									IAMovementType = IAMovementTypes.STOPPED;

									if (IARotationType == IARotationTypes.UP) {
										IARotationType = IARotationTypes.DOWN;
										return;
									} else if (IARotationType == IARotationTypes.DOWN) {
										IARotationType = IARotationTypes.UP;
										return;
									} else if (IARotationType == IARotationTypes.RIGHT) {
										IARotationType = IARotationTypes.LEFT;
										return;
									} else if (IARotationType == IARotationTypes.LEFT) {
										IARotationType = IARotationTypes.RIGHT;
										return;
									}
								}
							}

							// A bomb ahead outside a bomb range reverses the heading without
							// stopping the AI.
							if (rayGODone.collider.GetComponent<BombPractice> () && !InsideBombRange) {
								if (IARotationType == IARotationTypes.UP) {
									IARotationType = IARotationTypes.DOWN;
									return;
								} else if (IARotationType == IARotationTypes.DOWN) {
									IARotationType = IARotationTypes.UP;
									return;
								} else if (IARotationType == IARotationTypes.RIGHT) {
									IARotationType = IARotationTypes.LEFT;
									return;
								} else if (IARotationType == IARotationTypes.LEFT) {
									IARotationType = IARotationTypes.RIGHT;
									return;
								}
							}

							//colliderArena
							if (rayGODone.collider.tag == "CollidersArena" && !InsideBombRange) {
								// At an arena collider inside a corner, the AI turns once per
								// corner based on its current heading and quadrant. Example:
								// heading UP at z = 7, x = -7 turns LEFT. A position matching
								// neither rule keeps the heading but still uses up
								// needToRotateNow.
								if (inCorners) {
									switch (IARotationType) {
									case IARotationTypes.UP:

										if (!needToRotateNow) {
											needToRotateNow = true;

											if (transform.position.z > 6f && transform.position.x < -6f) {
												IARotationType = IARotationTypes.LEFT;
											} else if (transform.position.z < -6f && transform.position.x < -6f) {
												IARotationType = IARotationTypes.RIGHT;
											}
										}
										break;
									case IARotationTypes.DOWN:

										if (!needToRotateNow) {
											needToRotateNow = true;

											if (transform.position.z > 6f && transform.position.x > 6f) {
												IARotationType = IARotationTypes.LEFT;
											} else if (transform.position.z < -6f && transform.position.x > 6f) {
												IARotationType = IARotationTypes.RIGHT;
											}
										}
										break;
									case IARotationTypes.LEFT:

										if (!needToRotateNow) {
											needToRotateNow = true;

											if (transform.position.z < -6f && transform.position.x > 6) {
												IARotationType = IARotationTypes.UP;
											} else if (transform.position.z < -6f && transform.position.x < -6f) {
												IARotationType = IARotationTypes.DOWN;
											}
										}
										break;
									case IARotationTypes.RIGHT:

										if (!needToRotateNow) {
											needToRotateNow = true;

											if (transform.position.z > 6f && transform.position.x > 6) {
												IARotationType = IARotationTypes.UP;
											} else if (transform.position.z > 6f && transform.position.x < -6f) {
												IARotationType = IARotationTypes.DOWN;
											}
										}
										break;
									}
								}

								// Outside corners the label is reset to NONE, so the next
								// CheckCurrentSpaceIA call assigns the band again and the setter
								// draws a new heading.
								if (!inCorners) {
									IACurrentSpaceOnMapType = IACurrentSpaceOnMapTypes.NONE;
								}
							}

							//colliderBlocksHurryup
							if (rayGODone.collider.tag == "BlocksHurryup" && !InsideBombRange) {
								// Same corner rules as for the arena colliders, with ±2.5 limits
								// for colliders tagged BlocksHurryup.
								if (inCorners) {
									switch (IARotationType) {
									case IARotationTypes.UP:

										if (!needToRotateNow) {
											needToRotateNow = true;

											if (transform.position.z > 2.5f && transform.position.x < -2.5f) {
												IARotationType = IARotationTypes.LEFT;
											} else if (transform.position.z < -2.5f && transform.position.x < -2.5f) {
												IARotationType = IARotationTypes.RIGHT;
											}
										}
										break;
									case IARotationTypes.DOWN:

										if (!needToRotateNow) {
											needToRotateNow = true;

											if (transform.position.z > 2.5f && transform.position.x > 2.5f) {
												IARotationType = IARotationTypes.LEFT;
											} else if (transform.position.z < -2.5f && transform.position.x > 2.5f) {
												IARotationType = IARotationTypes.RIGHT;
											}
										}
										break;
									case IARotationTypes.LEFT:

										if (!needToRotateNow) {
											needToRotateNow = true;

											if (transform.position.z < -2.5f && transform.position.x > 2.5) {
												IARotationType = IARotationTypes.UP;
											} else if (transform.position.z < -2.5f && transform.position.x < -2.5f) {
												IARotationType = IARotationTypes.DOWN;
											}
										}
										break;
									case IARotationTypes.RIGHT:

										if (!needToRotateNow) {
											needToRotateNow = true;

											if (transform.position.z > 2.5f && transform.position.x > 2.5) {
												IARotationType = IARotationTypes.UP;
											} else if (transform.position.z > 2.5f && transform.position.x < -2.5f) {
												IARotationType = IARotationTypes.DOWN;
											}
										}
										break;
									}
								}

								if (!inCorners) {
									IACurrentSpaceOnMapType = IACurrentSpaceOnMapTypes.NONE;
								}
							}
						}

						// Side probes are recast only in plain walking; in any other state the
						// previous results stay.
						if (!needToWalkAfterCreateBomb && !bombCreatedIA && !InsideBombRange && !inCorners) {
							if (Physics.Raycast (rayStartPointLeft1.transform.position, rayStartPointLeft1.transform.forward, out rayGODone, 0.65f)) {
								rayStartPointLeft1Colliding = true;
							} else {
								rayStartPointLeft1Colliding = false;
							}

							if (Physics.Raycast (rayStartPointLeft2.transform.position, rayStartPointLeft2.transform.forward, out rayGODone, 0.65f)) {
								rayStartPointLeft2Colliding = true;
							} else {
								rayStartPointLeft2Colliding = false;
							}

							if (Physics.Raycast (rayStartPointLeft3.transform.position, rayStartPointLeft3.transform.forward, out rayGODone, 0.65f)) {
								rayStartPointLeft3Colliding = true;
							} else {
								rayStartPointLeft3Colliding = false;
							}

							if (Physics.Raycast (rayStartPointRight1.transform.position, rayStartPointRight1.transform.forward, out rayGODone, 0.65f)) {
								rayStartPointRight1Colliding = true;
							} else {
								rayStartPointRight1Colliding = false;
							}

							if (Physics.Raycast (rayStartPointRight2.transform.position, rayStartPointRight2.transform.forward, out rayGODone, 0.65f)) {
								rayStartPointRight2Colliding = true;
							} else {
								rayStartPointRight2Colliding = false;
							}

							if (Physics.Raycast (rayStartPointRight3.transform.position, rayStartPointRight3.transform.forward, out rayGODone, 0.65f)) {
								rayStartPointRight3Colliding = true;
							} else {
								rayStartPointRight3Colliding = false;
							}
						}

						// Any hit on a side closes it. A side opens only when all three of its
						// rays miss and the extra rotation test passes, and opening may start the
						// setter's random turn.
						if (rayStartPointLeft1Colliding || rayStartPointLeft2Colliding || rayStartPointLeft3Colliding) {
							CanTurnLeft = false;
						} else if (!rayStartPointLeft1Colliding && !rayStartPointLeft2Colliding && !rayStartPointLeft3Colliding) {
                    
							if ((transform.rotation.y > -20f && transform.rotation.y < 20f) || (transform.rotation.y > 70f && transform.rotation.y < 110f) || (transform.rotation.y > 160f && transform.rotation.y < 200f) || (transform.rotation.y > 250f && transform.rotation.y < 290f)) {
								CanTurnLeft = true;
							}
						}

						if (rayStartPointRight1Colliding || rayStartPointRight2Colliding || rayStartPointRight3Colliding) {
							CanTurnRight = false;
						} else if (!rayStartPointRight1Colliding && !rayStartPointRight2Colliding && !rayStartPointRight3Colliding) {
                    
							if ((transform.rotation.y > -20 && transform.rotation.y < 20) || (transform.rotation.y > 70 && transform.rotation.y < 110) || (transform.rotation.y > 160 && transform.rotation.y < 200) || (transform.rotation.y > 250 && transform.rotation.y < 290)) {
								CanTurnRight = true;
							}
						}

						// Escape search inside a bomb range; only colliders on the three named
						// layers block these rays.
						if (!needToWalkAfterCreateBomb && InsideBombRange) {
							// The mask ORs one bit per named layer. NameToLayer returns -1 for an
							// unknown name, and C# masks the shift count, so 1 << -1 sets bit 31.
							LayerMask layerMask = (1 << LayerMask.NameToLayer ("CollidersArena") | 1 << LayerMask.NameToLayer ("Blocks") | 1 << LayerMask.NameToLayer ("BlocksHurryup"));
							if (Physics.Raycast (rayStartPointLeft1.transform.position, rayStartPointLeft1.transform.forward, out rayGODone, 0.65f, layerMask)) {
								rayStartPointScapeFromBombRangeLeft1Colliding = true;
							} else {
								rayStartPointScapeFromBombRangeLeft1Colliding = false;
							}

							if (Physics.Raycast (rayStartPointLeft2.transform.position, rayStartPointLeft2.transform.forward, out rayGODone, 0.65f, layerMask)) {
								rayStartPointScapeFromBombRangeLeft2Colliding = true;
							} else {
								rayStartPointScapeFromBombRangeLeft2Colliding = false;
							}

							if (Physics.Raycast (rayStartPointLeft3.transform.position, rayStartPointLeft3.transform.forward, out rayGODone, 0.65f, layerMask)) {
								rayStartPointScapeFromBombRangeLeft3Colliding = true;
							} else {
								rayStartPointScapeFromBombRangeLeft3Colliding = false;
							}

							if (Physics.Raycast (rayStartPointRight1.transform.position, rayStartPointRight1.transform.forward, out rayGODone, 0.65f, layerMask)) {
								rayStartPointScapeFromBombRangeRight1Colliding = true;
							} else {
								rayStartPointScapeFromBombRangeRight1Colliding = false;
							}

							if (Physics.Raycast (rayStartPointRight2.transform.position, rayStartPointRight2.transform.forward, out rayGODone, 0.65f, layerMask)) {
								rayStartPointScapeFromBombRangeRight2Colliding = true;
							} else {
								rayStartPointScapeFromBombRangeRight2Colliding = false;
							}

							if (Physics.Raycast (rayStartPointRight3.transform.position, rayStartPointRight3.transform.forward, out rayGODone, 0.65f, layerMask)) {
								rayStartPointScapeFromBombRangeRight3Colliding = true;
							} else {
								rayStartPointScapeFromBombRangeRight3Colliding = false;
							}

							// A fully clear left side turns the AI once, for example from UP to
							// LEFT. Left is checked first, so when both sides are clear, the left
							// rule uses up executeOneTime and the right rule is skipped.
							if (!rayStartPointScapeFromBombRangeLeft1Colliding && !rayStartPointScapeFromBombRangeLeft2Colliding && !rayStartPointScapeFromBombRangeLeft3Colliding) {
								if (!executeOneTime) {
									executeOneTime = true;
									tempGoToTheLeft = true;
									// With any band label other than NONE, the one-time flag is
									// still used up but the heading does not change.
									if (IACurrentSpaceOnMapType == IACurrentSpaceOnMapTypes.NONE) {
										switch (IARotationType) {
										case IARotationTypes.UP:
											IARotationType = IARotationTypes.LEFT;
											return;
										case IARotationTypes.DOWN:
											IARotationType = IARotationTypes.RIGHT;
											return;
										case IARotationTypes.LEFT:
											IARotationType = IARotationTypes.DOWN;
											return;
										case IARotationTypes.RIGHT:
											IARotationType = IARotationTypes.UP;
											return;
										}
									}
								}
							}

							// Right-side escape mapping: UP turns RIGHT, DOWN turns LEFT, LEFT
							// turns UP and RIGHT turns DOWN.
							if (!rayStartPointScapeFromBombRangeRight1Colliding && !rayStartPointScapeFromBombRangeRight2Colliding && !rayStartPointScapeFromBombRangeRight3Colliding) {
								if (!executeOneTime) {
									executeOneTime = true;
									tempGoToTheRight = true;
									if (IACurrentSpaceOnMapType == IACurrentSpaceOnMapTypes.NONE) {
										switch (IARotationType) {
										case IARotationTypes.UP:
											IARotationType = IARotationTypes.RIGHT;
											return;
										case IARotationTypes.DOWN:
											IARotationType = IARotationTypes.LEFT;
											return;
										case IARotationTypes.LEFT:
											IARotationType = IARotationTypes.UP;
											return;
										case IARotationTypes.RIGHT:
											IARotationType = IARotationTypes.DOWN;
											return;
										}
									}
								}
							}
						}
					}
					break;
				// RUNNING leaves speed and flags untouched in this switch.
				case IAMovementTypes.RUNNING:
					break;
				}
				break;
			}
		}

		// Release handling for a human runs even when isNeedToStopMovement is set.
		switch (PlayerType) {
		case PlayerTypes.HUMAN:
			switch (MovementJoystickType) {
			case MovementJoystickTypes.ANALOG_MOVEMENT_BLOCKED_ANGLES:
			case MovementJoystickTypes.ANALOG_MOVEMENT_FREE:
				if (analogJoystickClass.position.x == 0 && analogJoystickClass.position.y == 0) {
					isWalking = false;
					isRunning = false;

					DoStop ();

					// Rebuilds the rotation from its current x, z and w with the y recorded in
					// LateUpdate during input.
					if (startRotation) {
						transform.rotation = new Quaternion (transform.rotation.x, lastRotationY, transform.rotation.z, transform.rotation.w);
					}
				}
				break;
			case MovementJoystickTypes.ARROWS_MOVEMENT:
				if (ArrowsDirectionType == ArrowsDirectionTypes.NONE) {
					isWalking = false;
					isRunning = false;

					DoStop ();

					if (startRotation) {
						transform.rotation = new Quaternion (transform.rotation.x, lastRotationY, transform.rotation.z, transform.rotation.w);
					}
				}
				break;
			}
			break;
		case PlayerTypes.IA:
			break;
		}

		// Pushing a bomb is always treated as walking, never running.
		if (isPushingBomb) {
			isRunning = false;
		}

		// Any player with both flags false decelerates here, on top of any DoStop call above.
		if (!isWalking && !isRunning) {
			DoStop ();
		}

		if (isNeedToStopMovement) {
			DoStop ();
		}
	}

	/// <summary>
	/// While a human gives input, records the rotation's y quaternion component after the frame, so
	/// the release branch in DoControlMovement can write it back. The AI never uses it.
	/// </summary>
	void LateUpdate ()
	{
		if (PlayerType == PlayerTypes.HUMAN) {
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

	/// <summary>
	/// Turns toward a target yaw. The blocked-angle stick snaps to four directions, the free stick
	/// uses the raw angle, and the arrows map directly. INVERTED_CONTROLLER flips each result by
	/// 180. The AI uses its enum value as the target.
	/// </summary>
	void DoControlRotation ()
	{
		switch (PlayerType) {
		case PlayerTypes.HUMAN:
			switch (MovementJoystickType) {
			case MovementJoystickTypes.ANALOG_MOVEMENT_BLOCKED_ANGLES:
				if (analogJoystickClass.position.x != 0 || analogJoystickClass.position.y != 0) {
					if (!isNeedToStopMovement) {
						isWalking = true;

						//knob reference angle
						angle = Mathf.Atan2 (-analogJoystickClass.position.y * Time.fixedDeltaTime, analogJoystickClass.position.x * Time.fixedDeltaTime) * Mathf.Rad2Deg;

						// Atan2 of (-y, x); scaling both by fixedDeltaTime leaves the angle
						// unchanged. A stick pushed fully right (1, 0) gives 0, snapped to 0. A
						// stick pushed fully up (0, 1) gives -90, which the last sector turns into
						// 270.
						if (angle >= 0 && angle < 45 || angle < 0 && angle >= -45) {
							angle = playerPowerupManagerClass.ConfunsingPowerupType == PlayerPowerupManagerPractice.ConfunsingPowerupTypes.INVERTED_CONTROLLER ? 180 : 0;
						}
						if (angle >= 45 && angle < 90 || angle >= 90 && angle < 135) {
							angle = playerPowerupManagerClass.ConfunsingPowerupType == PlayerPowerupManagerPractice.ConfunsingPowerupTypes.INVERTED_CONTROLLER ? 270 : 90;
						}
						// This sector tests angles of 135 or more and below -135. The 90 left by
						// the previous check is not in these ranges and survives.
						if (angle >= 135 && angle < 180 || angle >= -180 && angle < -135) {
							angle = playerPowerupManagerClass.ConfunsingPowerupType == PlayerPowerupManagerPractice.ConfunsingPowerupTypes.INVERTED_CONTROLLER ? 0 : 180;
						}
						if (angle >= -135 && angle < -90 || angle >= -90 && angle < -45) {
							angle = playerPowerupManagerClass.ConfunsingPowerupType == PlayerPowerupManagerPractice.ConfunsingPowerupTypes.INVERTED_CONTROLLER ? 90 : 270;
						}
					}
				}
				break;
			case MovementJoystickTypes.ANALOG_MOVEMENT_FREE:
				if (analogJoystickClass.position.x != 0 || analogJoystickClass.position.y != 0) {
					if (!isNeedToStopMovement) {
						isWalking = true;

					
						angle = Mathf.Atan2 (-analogJoystickClass.position.y * Time.fixedDeltaTime, analogJoystickClass.position.x * Time.fixedDeltaTime) * Mathf.Rad2Deg;
						// Example: a free stick at -90 with inverted controls gives 90.
						angle = playerPowerupManagerClass.ConfunsingPowerupType == PlayerPowerupManagerPractice.ConfunsingPowerupTypes.INVERTED_CONTROLLER ? angle + 180 : angle;
					}
				}
				break;
			case MovementJoystickTypes.ARROWS_MOVEMENT:
				if (ArrowsDirectionType != ArrowsDirectionTypes.NONE) {
					if (!isNeedToStopMovement) {
						isWalking = true;

						switch (ArrowsDirectionType) {
						// The arrows give the same values as the snapped stick: up 270, down 90,
						// left 180 and right 0.
						case ArrowsDirectionTypes.UP_DIRECTION:
							angle = playerPowerupManagerClass.ConfunsingPowerupType == PlayerPowerupManagerPractice.ConfunsingPowerupTypes.INVERTED_CONTROLLER ? 90 : 270;
							break;
						case ArrowsDirectionTypes.DOWN_DIRECTION:
							angle = playerPowerupManagerClass.ConfunsingPowerupType == PlayerPowerupManagerPractice.ConfunsingPowerupTypes.INVERTED_CONTROLLER ? 270 : 90;
							break;
						case ArrowsDirectionTypes.LEFT_DIRECTION:
							angle = playerPowerupManagerClass.ConfunsingPowerupType == PlayerPowerupManagerPractice.ConfunsingPowerupTypes.INVERTED_CONTROLLER ? 0 : 180;
							break;
						case ArrowsDirectionTypes.RIGHT_DIRECTION:
							angle = playerPowerupManagerClass.ConfunsingPowerupType == PlayerPowerupManagerPractice.ConfunsingPowerupTypes.INVERTED_CONTROLLER ? 180 : 0;
							break;
						}
					}
				}
				break;
			}
			break;
		case PlayerTypes.IA:
			// The AI target yaw is the enum value itself; UP gives -90.
			angle = (int)IARotationType;
			break;
		}

		float rotationSpeed;

		// Turn rate in degrees per step falls as speed rises: at speed 4 it is 60 / 4 = 15. Below
		// 0.5 it is a flat 30, or 18 after the win.
		if (playerSpeed > 0.5f) {
			if (!endGame) {
				rotationSpeed = 60f / playerSpeed;
			} else {
				rotationSpeed = 30f / playerSpeed;
			}
		} else {
			if (!endGame) {
				rotationSpeed = 30f;
			} else {
				rotationSpeed = 18f;
			}
		}

		// In normal play RotateTowards limits each step to rotationSpeed degrees. After the win
		// Slerp covers rotationSpeed × fixedDeltaTime of the remaining turn, for example 30 / 2.3
		// × 0.02 ≈ 0.26 per step.
		if (startRotation) {
			Vector3 desiredRotation = new Vector3 (transform.rotation.x, angle, transform.rotation.z);
			if (!endGame) {
				transform.rotation = Quaternion.RotateTowards (transform.rotation, Quaternion.Euler (desiredRotation), rotationSpeed);
			} else {
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (desiredRotation), rotationSpeed * Time.fixedDeltaTime);
			}
		}
	}

	/// <summary>
	/// Clamps first, then decays: kicking by 20 per second, and exploding and flashbang throwing by
	/// 40 each, which add up when combined. Because the clamp comes first, speed can end a step
	/// negative. Example: 0.3 while exploding at 0.02 s gives 0.3 - 0.8 = -0.5, which is zeroed on
	/// the next call.
	/// </summary>
	void DoControlSpeed ()
	{
		if (playerSpeed < 0) {
			playerSpeed = 0;
		}

		if (isKickingBomb && playerSpeed > 0) {
			playerSpeed -= 20f * Time.fixedDeltaTime;
		}

		if (isExplodingBomb && playerSpeed > 0) {
			playerSpeed -= 40f * Time.fixedDeltaTime;
		}

		if (isThrowingFlashBang && playerSpeed > 0) {
			playerSpeed -= 40f * Time.fixedDeltaTime;
		}
	}

	/// <summary>
	/// Subtracts 18 per second per call without clamping. Several calls can land in one step, such
	/// as the no-input branch plus the check at the end of DoControlMovement, giving 36 per second;
	/// DoControlSpeed clamps at 0 later.
	/// </summary>
	void DoStop ()
	{
		playerSpeed -= 18f * Time.fixedDeltaTime;
	}

	/// <summary>
	/// These entry points set status flags. No method here clears isThrowingFlashBang,
	/// isExplodingBomb or isCreatingBomb.
	/// </summary>
	public void DoThrowingFlashBang ()
	{
		isThrowingFlashBang = true;
	}

	public void DoExplodingBomb ()
	{
		isExplodingBomb = true;
	}

	public void DoCreateBomb ()
	{
		isCreatingBomb = true;
	}

	/// <summary>
	/// A false argument leaves the flag unchanged rather than clearing it.
	/// </summary>
	public void DoKick (bool canKickBomb)
	{
		if (canKickBomb) {
			isKickingBomb = true;
		}
	}

	/// <summary>
	/// Corner triggers set inCorners. A bomb-range trigger counts only while its bomb's
	/// ExplosionTime is above 0.2.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		//corner
		if (other.gameObject.GetComponent<CornersTriggerPractice> ()) {
			inCorners = true;
		}
		//bombRange
		if (other.gameObject.GetComponent<BombExplosionRangeTriggerForIA> ()) {
			if (other.gameObject.GetComponent<BombExplosionRangeTriggerForIA> ().bomb.ExplosionTime > 0.2f) {
				InsideBombRange = true;
			}
		}
	}

	/// <summary>
	/// Repeating the enter check while overlapping raises the flag at any step of the overlap where
	/// ExplosionTime is above 0.2, not only at entry.
	/// </summary>
	void OnTriggerStay (Collider other)
	{	
		//bombRange
		if (other.gameObject.GetComponent<BombExplosionRangeTriggerForIA> ()) {
			if (other.gameObject.GetComponent<BombExplosionRangeTriggerForIA> ().bomb.ExplosionTime > 0.2f) {
				InsideBombRange = true;
			}
		}
	}

	/// <summary>
	/// Leaving any bomb range clears the flag without looking at the bomb, even while another range
	/// still overlaps; that other range's OnTriggerStay sets it again on a later physics step.
	/// </summary>
	void OnTriggerExit (Collider other)
	{
		//corner
		if (other.gameObject.GetComponent<CornersTriggerPractice> ()) {
			// Leaving a corner re-arms the one-time corner turn.
			needToRotateNow = false;
			inCorners = false;
		}
		//bombRange
		if (other.gameObject.GetComponent<BombExplosionRangeTriggerForIA> ()) {
			InsideBombRange = false;
		}
	}
}

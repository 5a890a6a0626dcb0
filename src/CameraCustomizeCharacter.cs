/*
 * Each frame eases the main camera toward one of three anchor transforms chosen by
 * cameraPositionType, and lets a mouse or touch drag spin a pivot about its vertical axis. A drag
 * rotates the pivot only once the pointer has passed through a narrow central strip of the screen.
 * When the button is released, the pivot eases back toward the main camera's local rotation at
 * speedToReturn.
 */
using UnityEngine;
using UnityEngine.PostProcessing;

public class CameraCustomizeCharacter : MonoBehaviour {
    [SerializeField] private Vector3 dragOrigin; //STORE STARTING POINT ON THE SCREEN WHEN CLICKED.
    [SerializeField] private bool move;          //FLAG FOR CHECKING MOVEMENT INPUT.
    [SerializeField] private Vector3 pos;
    [SerializeField] private Transform cameraPivot;
    [SerializeField] private Vector3 defaultPositon;
    [SerializeField] private float speedToReturn;
    [SerializeField] private Vector3 proprotionalInputTouchPos; // => Pos Input Touch 
    [SerializeField] private bool wantToRotateCamera;

    [SerializeField] private bool m_firstTouch;
    [SerializeField] private bool FirstTouch {
        get {
            return m_firstTouch;
        }
        set {
            if (m_firstTouch == value)
                return;

            m_firstTouch = value;

            if (m_firstTouch) {

            }
        }
    }

    [Header("Camera Comportaments")]
    public CameraPostionType cameraPositionType;
    [SerializeField] private Transform CameraZoomHeadPosition;
    [SerializeField] private Transform CameraZoomPowerupPosition;
    [SerializeField] private Transform CameraDefaultPosition;

    [SerializeField] private float gyroscopeMultiplier = 0.1f;

    public enum CameraPostionType { NONE, DEFAULT, ZOOM_HEAD, ZOOM_POWERUP}

    // Use this for initialization
    void Start () {		
	}
	
	// Update is called once per frame
	void Update () {



        switch (cameraPositionType)
        {
            case CameraPostionType.ZOOM_HEAD:
                // A fixed Lerp factor of 0.1 covers a tenth of the remaining distance each frame,
                // so the approach slows as it nears the anchor and depends on frame rate.
                Camera.main.gameObject.transform.localPosition = Vector3.Lerp(Camera.main.gameObject.transform.localPosition, CameraZoomHeadPosition.transform.localPosition, 0.1f);
                transform.position = new Vector3(0.0f, 0.0f, 0.0f);
                break;
            case CameraPostionType.ZOOM_POWERUP:
                Camera.main.gameObject.transform.localPosition = Vector3.Lerp(Camera.main.gameObject.transform.localPosition, CameraZoomPowerupPosition.transform.localPosition, 0.1f);
                // The powerup view also moves this object to world z = -1.5, while the other two
                // views keep it at the origin.
                transform.position = new Vector3(0.0f, 0.0f, -1.5f);
                break;
            case CameraPostionType.DEFAULT:
                Camera.main.gameObject.transform.localPosition = Vector3.Lerp(Camera.main.gameObject.transform.localPosition, CameraDefaultPosition.transform.localPosition, 0.1f);
                transform.position = new Vector3(0.0f, 0.0f, 0.0f);
                break;
        }

        if (Input.GetMouseButtonDown(0))
        {
            dragOrigin = Input.mousePosition;
            move = true;
        }

        if (Input.GetMouseButtonUp(0))
        {
            wantToRotateCamera = false;
            move = false;
            pos = new Vector3(0f, 0f, 0f);
        }

        if (move) {

            // Viewport units scale the drag to screen size: a drag across the full width gives
            // pos.x = 1.
            pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - dragOrigin);
            proprotionalInputTouchPos = Camera.main.ScreenToViewportPoint(Input.mousePosition);

            // The strip spans viewport x 0.42 to 0.57 and y 0.12 to 0.92. Once the pointer enters
            // it, wantToRotateCamera stays true until release, even if the pointer leaves.
            if (proprotionalInputTouchPos.x > 0.42f && proprotionalInputTouchPos.x < 0.57f && proprotionalInputTouchPos.y > 0.12f && proprotionalInputTouchPos.y < 0.92f) {
                wantToRotateCamera = true;
            }
            if (wantToRotateCamera) {
                // The yaw is set from the total drag offset, not added to: pos.x = 0.25 gives 90
                // degrees.
                cameraPivot.localEulerAngles = new Vector3(cameraPivot.localEulerAngles.x, pos.x * 360f, cameraPivot.localEulerAngles.z);
            }

            
            if (pos.x < -0.02f) {
            }
            if (pos.x > 0.02f) {
            }
        }
        else {
            cameraPivot.transform.rotation = Quaternion.Lerp(cameraPivot.transform.rotation, Camera.main.transform.localRotation, speedToReturn);
        }
    }
}

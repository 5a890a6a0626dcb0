/*
 * Drives the in-game camera. Awake turns the bloom post-process on or off from GameSettings.
 * Changing the zoom or movement property tweens field of view or small local offsets with DOTween,
 * and any Bomb raising OnBombExploded shakes the camera. Start records the local pose the shake
 * snaps back to and subscribes to the static event, which OnDestroy removes.
 */
using UnityEngine;
using UnityEngine.PostProcessing;
using DG.Tweening;

public class CameraInGameManager : MonoBehaviour {
    private Tween tween;
    private Vector3 defaultPositon;
    private Quaternion defaultRotation;

    public enum CameraAnimationZoomTypes { NONE, ZOOM };
    public enum CameraAnimationMovementTypes { NONE, MOVE_TO_LEFT, MOVE_TO_RIGHT, MOVE_TO_UP, MOVE_TO_DOWN };

    [SerializeField]
    private PostProcessingBehaviour bloomPostprocess;

    public float duration;
    [SerializeField] private CameraAnimationZoomTypes m_CameraAnimationZoomType;
    [SerializeField] private CameraAnimationMovementTypes m_CameraAnimationMovementType;

    /// <summary>
    /// randomNessExplosionEffect has no initializer, so it is 0 unless set in the Inspector.
    /// </summary>
    public float durationExplosionEffect = 0.1f, strenghExplosionEffect = 0.5f, randomNessExplosionEffect;
    public int vibrationExplosionEffect = 5;

    private void Awake() {
        switch (GameSettings.BloomEffectSettingsType) {
            case GameSettings.BloomEffectSettingsTypes.NOT_USE_BLOOM:
                bloomPostprocess.enabled = false;
                break;
            case GameSettings.BloomEffectSettingsTypes.USE_BLOOM:
                bloomPostprocess.enabled = true;
                break;
        }
    }

    public CameraAnimationZoomTypes CameraAnimationZoomType {
        get
        {
            return m_CameraAnimationZoomType;
        }
        set
        {
            // Assigning the current value is ignored, so an unchanged state restarts no tween.
            if (m_CameraAnimationZoomType == value)
                return;

            m_CameraAnimationZoomType = value;

            switch (value)
            {
                case CameraAnimationZoomTypes.NONE:
                    // NONE restores a 20-degree field of view; ZOOM narrows it by half a degree.
                    Camera.main.DOFieldOfView(20.0f, duration);
                    break;

                case CameraAnimationZoomTypes.ZOOM:
                    Camera.main.DOFieldOfView(19.5f, duration);     
                    break;
            }
        }
    }

    public CameraAnimationMovementTypes CameraAnimationMovementType {
        get
        {
            return m_CameraAnimationMovementType;
        }
        set
        {
            if (m_CameraAnimationMovementType == value)
                return;

            m_CameraAnimationMovementType = value;

            // Left and right put local z 0.05 either side of 0, and up and down set local x to
            // 25.61 or 25.7 around the resting 25.66. Each case also resets the other axis, so
            // offsets do not stack.
            switch (value)
            {                
                case CameraAnimationMovementTypes.NONE:
                    transform.DOLocalMoveZ(0.0f, duration);
                    transform.DOLocalMoveX(25.66f, duration);
                    break;

                case CameraAnimationMovementTypes.MOVE_TO_LEFT:  
                    transform.DOLocalMoveZ(-0.05f, duration);
                    transform.DOLocalMoveX(25.66f, duration);
                    break;          
                                    
                case CameraAnimationMovementTypes.MOVE_TO_RIGHT:  
                    transform.DOLocalMoveZ(0.05f, duration);
                    transform.DOLocalMoveX(25.66f, duration);
                    break;      
                                  
                case CameraAnimationMovementTypes.MOVE_TO_UP:
                    transform.DOLocalMoveX(25.61f, duration);
                    transform.DOLocalMoveZ(0.0f, duration);
                    break;   
                                    
                case CameraAnimationMovementTypes.MOVE_TO_DOWN:
                    transform.DOLocalMoveX(25.7f, duration);
                    transform.DOLocalMoveZ(0.0f, duration);
                    break;
            }
        }
    }

	// Use this for initialization
	void Start () {
        // duration is overwritten here, so property changes before Start use the serialized value.
        duration = 0.3f;
        defaultPositon = transform.localPosition;
        defaultRotation = transform.localRotation;
        // The event is static, so the removal in OnDestroy is what stops a destroyed camera from
        // still being called.
        Bomb.OnBombExploded += OnSomeBombExploded;
    }

    void OnDestroy() {
        Bomb.OnBombExploded -= OnSomeBombExploded;
    }

    void OnSomeBombExploded(Bomb unsed) {
        // The last two flags turn on snapping and fade-out for the shake.
        tween = transform.DOShakePosition(durationExplosionEffect,strenghExplosionEffect,vibrationExplosionEffect,randomNessExplosionEffect, true, true)
            .OnStart(OnEffectStart).OnComplete(OnEffectComplete);
    }

    void OnEffectStart() {

    }

    void OnEffectComplete() {
        // The shake moves the transform off its pose, so the pose stored in Start is restored
        // exactly when it ends.
        transform.localPosition = defaultPositon;
        transform.localRotation = defaultRotation;
    }
}

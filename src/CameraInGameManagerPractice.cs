/*
 * Drives the camera with DOTween. On Awake it turns the bloom post-processing component on or off
 * from a game setting. Two enum properties tween the main camera's field of view and this object's
 * local X/Z position, but only when their value changes. Start sets the shared tween duration,
 * records the local pose and subscribes to the static BombPractice.OnBombExploded event. Each
 * explosion then shakes the local position and restores the recorded pose when the shake
 * completes, and OnDestroy removes the subscription.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.PostProcessing;

public class CameraInGameManagerPractice : MonoBehaviour
{
    /// <summary>
    /// Holds the shake tween from the latest explosion; each explosion overwrites it.
    /// </summary>
    private Tween tween;
    /// <summary>
    /// Local pose captured once in Start; the shake's OnComplete writes it back so the camera ends
    /// where it began.
    /// </summary>
    private Vector3 defaultPositon;
    private Quaternion defaultRotation;

    #region BLOOM_EFFECT
    [SerializeField] private PostProcessingBehaviour bloomPostprocess;
    #endregion

    #region ENUM_CLASSES
    /// <summary>
    /// Shared by both property setters; Start overwrites any inspector value with 0.3 seconds, so
    /// setters called before Start use the serialized value.
    /// </summary>
    public float duration;
    public enum CameraAnimationZoomTypes
    {
        NONE = 0,
        ZOOM
    }

    [SerializeField] private CameraAnimationZoomTypes m_CameraAnimationZoomType;
    public enum CameraAnimationMovementTypes
    {
        NONE = 0,
        MOVE_TO_LEFT,
        MOVE_TO_RIGHT,
        MOVE_TO_UP,
        MOVE_TO_DOWN,
    }

    [SerializeField] private CameraAnimationMovementTypes m_CameraAnimationMovementType;
    #endregion

    #region EXPLOSION_EFFECT_SETTINGS
    public float durationExplosionEffect = 0.1f;
    public float strenghExplosionEffect = 0.5f;

    public float randomNessExplosionEffect;

    public int vibrationExplosionEffect = 5;
    #endregion

    private void Awake()
    {
        // A setting that matches neither case leaves the component's enabled state as serialized.
        switch (GameSettings.BloomEffectSettingsType)
        {
            case GameSettings.BloomEffectSettingsTypes.NOT_USE_BLOOM:
                bloomPostprocess.enabled = false;
                break;
            case GameSettings.BloomEffectSettingsTypes.USE_BLOOM:
                bloomPostprocess.enabled = true;
                break;

        }
    }

    public CameraAnimationZoomTypes CameraAnimationZoomType
    {
        get => m_CameraAnimationZoomType;
        set
        {
            // Assigning the current value returns early, so no new tween starts.
            if (m_CameraAnimationZoomType == value)
            {
                return;
            }

            m_CameraAnimationZoomType = value;
            switch (value)
            {
                case CameraAnimationZoomTypes.NONE:
                    // Tweens from the current field of view: NONE heads to 20 and ZOOM to 19.5, a
                    // narrow half-degree change over duration.
                    Camera.main.DOFieldOfView(20, duration);
                    break;
                case CameraAnimationZoomTypes.ZOOM:
                    Camera.main.DOFieldOfView(19.5f, duration);
                    break;
            }
        }
    }

    public CameraAnimationMovementTypes CameraAnimationMovementType
    {
        get => m_CameraAnimationMovementType;
        set
        {
            if (m_CameraAnimationMovementType == value)
            {
                return;
            }

            m_CameraAnimationMovementType = value;
            switch (value)
            {
                case CameraAnimationMovementTypes.NONE:
                    // Z chooses left/right (−0.05, 0, 0.05) and X chooses up/down (25.61, 25.66,
                    // 25.7); every case sets both axes, so switching from MOVE_TO_LEFT to
                    // MOVE_TO_UP also tweens Z back to 0.
                    transform.DOLocalMoveZ(0, duration);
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
                    transform.DOLocalMoveZ(0, duration);
                    break;
                case CameraAnimationMovementTypes.MOVE_TO_DOWN:
                    transform.DOLocalMoveX(25.7f, duration);
                    transform.DOLocalMoveZ(0, duration);
                    break;
            }
        }
    }

    private void Start()
    {
        duration = 0.3f;
        // Because this is captured only here, a finished shake resets the camera to its Start pose
        // even if the movement property has since moved it.
        defaultPositon = transform.localPosition;
        defaultRotation = transform.localRotation;
        BombPractice.OnBombExploded += OnSomeBombExploded;
    }

    private void OnDestroy()
    {
        // The event is static, so it would keep calling into this destroyed component without this
        // removal.
        BombPractice.OnBombExploded -= OnSomeBombExploded;
    }

    private void OnSomeBombExploded(BombPractice unsed)
    {
        // Arguments map to duration, strength, vibrato and randomness, with snapping and fade-out
        // both enabled.
        tween = transform.DOShakePosition(durationExplosionEffect, strenghExplosionEffect, vibrationExplosionEffect, randomNessExplosionEffect, true, true).OnStart(OnEffectStart)
            .OnComplete(OnEffectComplete);
    }

    private void OnEffectStart()
    {
    }

    private void OnEffectComplete()
    {
        transform.localPosition = defaultPositon;
        transform.localRotation = defaultRotation;
    }
}

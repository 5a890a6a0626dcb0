/*
 * Mirrors a networked object's position, rotation and velocity from its owner to the other peers.
 * The owner writes its current values into the network stream, and every other peer reads them
 * into the atual fields. FixedUpdate then moves the local transform and rigidbody toward those
 * targets on each physics step.
 */
using UnityEngine;

public class NetworkSyncInGame : MonoBehaviour
{
    #region VARIABLES
    [SerializeField] NetworkView networkView;
    private Transform thisTransform;
    private Rigidbody thisRigidbody;
    /// <summary>
    /// Each value is a per-second rate that is multiplied by Time.fixedDeltaTime to give the Lerp
    /// fraction. At a 0.02 s step, SYNC_LEVEL_1 moves 0.3 of the remaining gap per step, while
    /// SYNC_LEVEL_6 gives 1.6, which Lerp clamps to 1, so the object snaps to the target.
    /// </summary>
    public enum SpeedUpdatePositionTypes
    {
        SYNC_LEVEL_1 = 15,
        SYNC_LEVEL_2 = 20,
        SYNC_LEVEL_3 = 25,
        SYNC_LEVEL_4 = 30,
        SYNC_LEVEL_5 = 40,
        SYNC_LEVEL_6 = 80
    }
    public SpeedUpdatePositionTypes SpeedUpdatePositionType;

    public bool isSyncPosition;
    public Vector3 syncPosition = Vector3.zero;
    private Vector3 syncVelocity = Vector3.zero;
    public bool isSyncRotation;
    private Quaternion syncRotation = Quaternion.identity;
    private Vector3 atualVelocity;
    private Quaternion atualRotation;
    public bool isSyncVelocity;
    public Vector3 atualPosition = Vector3.zero;

    #endregion VARIABLES

    #region METHODS
    void Awake()
    {
        thisTransform = GetComponent<Transform>();
        thisRigidbody = GetComponent<Rigidbody>();
    }

    private void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
    {
        if (thisTransform != null)
        {
            // The writer and the reader must use the same flags in the same order (position, then
            // rotation, then velocity), or the reader takes bytes meant for another field.
            if (stream.isWriting)
            {
                if (isSyncPosition && thisRigidbody != null)
                {
                    syncPosition = thisRigidbody.position;
                    stream.Serialize(ref syncPosition);
                }

                if (isSyncRotation && thisTransform != null)
                {
                    syncRotation = thisTransform.transform.rotation;
                    stream.Serialize(ref syncRotation);
                }

                if (isSyncVelocity && thisRigidbody != null)
                {
                    syncVelocity = thisRigidbody.velocity;
                    stream.Serialize(ref syncVelocity);
                }
            }
            else
            {
                if (isSyncPosition && thisRigidbody != null)
                {
                    stream.Serialize(ref atualPosition);
                }

                if (isSyncRotation && thisTransform != null)
                {
                    stream.Serialize(ref atualRotation);
                }

                if (isSyncVelocity && thisRigidbody != null)
                {
                    stream.Serialize(ref atualVelocity);
                }
            }
        }
    }

    void FixedUpdate()
    {
        if (thisTransform != null && !networkView.isMine)
        {
            if (isSyncPosition)
            {
                // On the writer, position is read from the rigidbody, but here it is applied to
                // the transform.
                thisTransform.position = Vector3.Lerp(transform.position, atualPosition, Time.fixedDeltaTime * (int)SpeedUpdatePositionType);
            }

            if (isSyncRotation)
            {
                // Turns at most 60 degrees per fixed step toward the received rotation.
                thisTransform.rotation = Quaternion.RotateTowards(transform.rotation, atualRotation, 60);
            }
        }

        if (thisRigidbody != null && isSyncVelocity && !networkView.isMine)
        {
            thisRigidbody.velocity = Vector3.Lerp(thisRigidbody.velocity, atualVelocity, Time.fixedDeltaTime * (int)SpeedUpdatePositionType);
        }
    }
    #endregion METHODS
}

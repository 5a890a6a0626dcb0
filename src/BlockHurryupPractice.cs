/*
 * Lets a falling block clear whatever it lands in and then settle as a static obstacle. On trigger
 * contact it hides ordinary blocks, cuts a bomb's fuse and strips its collider, and removes
 * started powerups. On first touching the arena it plays its clip once and, a second later, turns
 * kinematic.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlockHurryupPractice : MonoBehaviour {
    [SerializeField]
    AudioClip blockHurryupClip;
    [SerializeField]
    public AudioSource audioSourceAmbient;
    bool playAudioOneTime;
    Rigidbody rigidbory;
    public bool isOnGround;

    void Start ()
    {
        rigidbory = GetComponent<Rigidbody>();
    }

    void OnTriggerEnter (Collider otherCollider)
    {
        // Only a block that is still falling pushes ordinary blocks aside; once DisablePhysics has
        // made it kinematic, they are left alone.
        if (otherCollider.gameObject.GetComponent<BlockPractice>() && rigidbory.isKinematic == false)
        {   
            otherCollider.gameObject.SetActive(false);
            // The block is also parked far below the arena, not only deactivated.
            otherCollider.gameObject.transform.position = new Vector3(otherCollider.gameObject.transform.position.x, -10000, otherCollider.gameObject.transform.position.z);
        }

        if(otherCollider.gameObject.tag=="CollidersArena" && playAudioOneTime == false)
        {
            isOnGround = true;
            playAudioOneTime = true;
            audioSourceAmbient.PlayOneShot(blockHurryupClip);
            StartCoroutine(DisablePhysics());
        }

       if (otherCollider.gameObject.tag == "Bomb")
        {
            otherCollider.GetComponent<BombPractice>().ExplosionTime = 0.05f;
        }
     
        if (otherCollider.gameObject.GetComponent<PowerupsPractice>() && otherCollider.gameObject.GetComponent<PowerupsPractice>().isStarted == true)
        {
            Destroy(otherCollider.gameObject);
        }

        if (otherCollider.gameObject.tag == "Bomb")
        {
            Destroy(otherCollider.GetComponent<Collider>());
        }
    }

    IEnumerator DisablePhysics ()
    {
        yield return new WaitForSeconds(1f);
        rigidbory.isKinematic = true;
    }
}

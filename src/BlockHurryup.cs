/*
 * Handles one falling hurry-up block. On trigger contact it deactivates any Block it touches and
 * drops it to y -10000. On its first contact with the arena floor it plays its clip and turns
 * kinematic one second later. On the server it also sets touched bombs to explode almost at once
 * and network-destroys powerups whose isStarted is set, and every peer then removes the touched
 * bomb's collider.
 */
using System.Collections;
using UnityEngine;

public class BlockHurryup : MonoBehaviour
{
    public AudioSource audioSourceAmbient;
    [SerializeField] AudioClip blockHurryupClip;
    bool playAudioOneTime = false;
    public bool isOnGround = false;


    void OnTriggerEnter(Collider otherCollider)
    {
        if (otherCollider.gameObject.GetComponent<Block>())
        {
            otherCollider.gameObject.SetActive(false);
            otherCollider.gameObject.transform.position = new Vector3(otherCollider.gameObject.transform.position.x, -10000, otherCollider.gameObject.transform.position.z);
        }

        if (otherCollider.gameObject.tag == "CollidersArena" && playAudioOneTime == false)
        {
            this.isOnGround = true;
            // This flag limits the branch to the first floor contact, so the clip and the
            // coroutine run only once.
            playAudioOneTime = true;
            audioSourceAmbient.PlayOneShot(blockHurryupClip);
            StartCoroutine(DisablePhysics());     
        }


        if (Network.isServer == true)
        {
            if (otherCollider.gameObject.tag == "Bomb")
            {
                otherCollider.GetComponent<Bomb>().ExplosionTime = 0.05f;
            }

            if (otherCollider.gameObject.GetComponent<Powerups>())
            {
                if (otherCollider.gameObject.GetComponent<Powerups>().isStarted == true)
                {
                    Network.Destroy(otherCollider.gameObject);
                }
            }
        }

        if (otherCollider.gameObject.tag == "Bomb")
        {
            Destroy(otherCollider.GetComponent<Collider>());
        }

    }

    IEnumerator DisablePhysics()
    {
        // After one second the rigidbody is made kinematic, so physics no longer moves the block.
        yield return new WaitForSeconds(1f);
        var rigidbory = GetComponent<Rigidbody>();

        rigidbory.isKinematic = true;
    }

    

}

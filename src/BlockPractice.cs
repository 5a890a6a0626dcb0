/*
 * Turns a destructible block into a hidden, inert one when the range of a damaging bomb touches
 * it. OnDestroyed reports the block, and any powerup sitting at its exact position, to static
 * listeners. It then hides the mesh and shadow, and after half a second removes the collider and
 * deactivates the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class BlockPractice : MonoBehaviour {
    [SerializeField]
    MeshRenderer meshRenederer;
    [SerializeField]
    Collider collider;
    [SerializeField]
    GameObject fakeShadow;
    
    [SerializeField]
    GameObject powerup;
    [SerializeField]
    int powerupToInit;

    public static System.Action<BlockPractice, GameObject, int> OnBlockExploded_Action;

    [ContextMenu("OnBlockDestroyed")]
    public void OnDestroyed ()
    {
        if (OnBlockExploded_Action != null)
        {
            PowerupsManagerPractice powerupsManager = FindObjectOfType(typeof(PowerupsManagerPractice)) as PowerupsManagerPractice;
            // When several entries share this position the last one wins; with no match, the
            // serialized powerup and index are passed on unchanged.
            for (int i=0; i< powerupsManager.powerupsGO.Length; i++)
            {
                if(powerupsManager.powerupsGO[i] != null && powerupsManager.powerupsGO[i].transform.position == transform.position)
                {
                    powerupToInit = i;
                    powerup = powerupsManager.powerupsGO[i];
                }
            }
          OnBlockExploded_Action(this, powerup, powerupToInit);
        }
        meshRenederer.enabled = false;
        fakeShadow.SetActive(false);
        StartCoroutine(DestroyCollider());
    }

    IEnumerator DestroyCollider ()
    {
        // The collider outlives the visuals by this half second.
        yield return new WaitForSeconds(0.5f);
        Destroy(GetComponent<Collider>());
        gameObject.SetActive(false);
    }

    void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.tag == "BombExplosionRange" && other.GetComponentInParent<BombPractice>().bombCauseDamage)
        {
            OnDestroyed();
        }
    }
}

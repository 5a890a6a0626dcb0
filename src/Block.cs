/*
 * Hides a destructible block when a bomb's explosion range touches it. On the server it first
 * finds any powerup sitting at the block's position and reports both through a static callback.
 * OnTriggerEnter passes only damaging explosions on to OnDestroyed, and the hiding part of
 * OnDestroyed runs on server and clients alike.
 */
using System;
using UnityEngine;

public class Block : MonoBehaviour
{
    [SerializeField] private MeshRenderer meshRenederer;
    [SerializeField] private Collider collider;
    [SerializeField] private GameObject fakeShadow;
    [SerializeField] private GameObject powerup;
    [SerializeField] private int powerupToInit;

    /// <summary>
    /// Raised only on the server, with the block, the matching powerup object and that object's
    /// index in the network manager's powerup array.
    /// </summary>
    public static Action<Block, GameObject, int> OnBlockExploded_Action;

    [ContextMenu("OnBlockDestroyed")]
    public void OnDestroyed()
    {
        if (Network.isServer)
        {
            if (OnBlockExploded_Action != null)
            {
                var networkManager = FindObjectOfType(typeof(NetworkManager)) as NetworkManager;

                for (int i = 0; i < networkManager.powerupsGO.Length; i++)
                {
                    if (networkManager.powerupsGO[i] != null)
                    {
                        // The last matching entry wins. With no match, powerup and powerupToInit
                        // keep their serialized values.
                        if (networkManager.powerupsGO[i].transform.position == this.transform.position)
                        {
                            powerupToInit = i;
                            powerup = networkManager.powerupsGO[i];
                        }
                    }
                }

                OnBlockExploded_Action.Invoke(this, powerup, powerupToInit);
            }
        }

        meshRenederer.enabled = false;
        Destroy(GetComponent<Collider>());
        fakeShadow.SetActive(false);
        this.gameObject.SetActive(false);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "BombExplosionRange")
        {          
            if (other.GetComponentInParent<Bomb>().bombCauseDamage == true)
            {
                OnDestroyed();
            }
        }
    }
}

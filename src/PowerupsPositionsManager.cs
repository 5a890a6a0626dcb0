/*
 * Collects the local positions of every object tagged PowerupsPositions, publishes the list
 * through GameContext, then destroys its own GameObject at the end of Awake.
 */
using System.Collections.Generic;
using UnityEngine;

public class PowerupsPositionsManager : MonoBehaviour
{
    [SerializeField]
    private GameObject[] postions;
    [SerializeField]
    private List<Vector3> powerupsPositionsInstantiate;

    private void Awake()
    {
        postions = GameObject.FindGameObjectsWithTag("PowerupsPositions");

        for (int i = 0; i < postions.Length; i++)
        {
            // Appends to the serialized list, so any entries set in the Inspector stay ahead of
            // the found positions.
            powerupsPositionsInstantiate.Add(postions[i].transform.localPosition);
        }

        GameContext.powerupsPositionsInstantiate = powerupsPositionsInstantiate;

        Destroy(gameObject);
    }
}

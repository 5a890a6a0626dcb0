/*
 * Removes a random set of the arena's child blocks at match start and repeats the same removal on
 * clients. The server picks indices into its child Block list, destroys those blocks and keeps the
 * indices as a comma-separated string. SendToClientBlocksToDestroy pushes that string to clients
 * by RPC, and clients poll until it arrives and then destroy the same indices. Both sides then
 * rebuild the list from the surviving children and record their positions in
 * GameContext.powerupsPositionsInstantiate.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class BlocksManager : MonoBehaviour
{
    [SerializeField] string listBlocksOnArrayClient;

    [SerializeField] int blocksToDestroyCount;

    [SerializeField] NetworkView neoworkView;

    [SerializeField] List<Block> blockList = new List<Block>();
    [SerializeField] List<Block> blocksToDestroy = new List<Block>();

    private void Start()
    {
        blockList = GetComponentsInChildren<Block>().ToList<Block>();

        if (Network.isServer)
        {
            DestroyRandomBlocksOnServer();
        }

        if (Network.isClient)
        {
            StartCoroutine(DestroyRandomBlocksOnClient());
        }

    }

    [ContextMenu("Destroy Blocks")]
    void DestroyRandomBlocksOnServer()
    {
        for (int i = 0; i < blocksToDestroyCount; i++)
        {
            // Integer Random.Range excludes its upper bound, giving 0 to Count - 2. Repeats are
            // possible, so fewer distinct blocks than blocksToDestroyCount may be removed.
            int indexElement = Random.Range(0, blockList.Count - 1);

            if (i != blocksToDestroyCount - 1)
            {
                // Builds a string such as "4,9,2" with no trailing comma, the format the client
                // splits.
                listBlocksOnArrayClient += indexElement.ToString() + ",";
            }
            else
            {
                listBlocksOnArrayClient += indexElement.ToString();
            }

            blocksToDestroy.Add(blockList[indexElement]);
        }


        foreach (Block item in blocksToDestroy.ToArray())
        {
            if (item != null)
            {
                Destroy(item.gameObject);
            }
        }

        blocksToDestroy.Clear();

        blockList.Clear();

        if (GameContext.powerupsPositionsInstantiate != null)
        {
            GameContext.powerupsPositionsInstantiate.Clear();
        }

        StartCoroutine(UpdateListBlock());
    }

    public void SendToClientBlocksToDestroy() 
    {
        // OthersBuffered keeps the call buffered, so clients that connect later still receive the
        // list.
        neoworkView.RPC("OnlineBlocksToDestroy", RPCMode.OthersBuffered, listBlocksOnArrayClient);
    }

    IEnumerator UpdateListBlock()
    {
        // Destroy takes effect at the end of the frame, so this wait lets the rebuilt list contain
        // only surviving blocks.
        yield return new WaitForSeconds(0.01f);

        blockList = GetComponentsInChildren<Block>().ToList<Block>();

        for (int i = 0; i < blockList.ToArray().Length; i++)
        {
            GameContext.powerupsPositionsInstantiate.Add(blockList.ToArray()[i].transform.position);
        }


    }

    #region NetworkController
    [RPC] void OnlineBlocksToDestroy(string newBlocksToDestroy)
    {
        listBlocksOnArrayClient = newBlocksToDestroy;
    }
    #endregion

    IEnumerator DestroyRandomBlocksOnClient()
    {
        while (true)
        {
            if (!string.IsNullOrEmpty(listBlocksOnArrayClient))
            {
                string[] listIndex = listBlocksOnArrayClient.Split(',');

                for (int i = 0; i < listIndex.Length; i++)
                {
                    // The indices refer to this peer's own GetComponentsInChildren order, so its
                    // block hierarchy must match the server's.
                    blocksToDestroy.Add(blockList[int.Parse(listIndex[i])]);
                }

                foreach (Block item in blocksToDestroy.ToArray())
                {
                    if (item != null)
                    {
                        Destroy(item.gameObject);
                    }
                }

                blocksToDestroy.Clear();

                blockList.Clear();

                StartCoroutine(UpdateListBlock());
                yield break;
            }

            OnlineBlocksToDestroy(listBlocksOnArrayClient);
            yield return null;
        }

    }
}

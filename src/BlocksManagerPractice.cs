/*
 * Removes a random set of child blocks at startup and records where the survivors stand.
 * DestroyRandomBlocksOnServer picks blocksToDestroyCount indices, appends them to a
 * comma-separated string, destroys the chosen blocks and clears the lists. UpdateListBlock then
 * rebuilds the list and fills GameContext.powerupsPositionsInstantiate with the position of each
 * remaining block.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlocksManagerPractice : MonoBehaviour {
    [SerializeField]
    List<BlockPractice> blockList = new List<BlockPractice>();
    [SerializeField]
    List<BlockPractice> blocksToDestroy = new List<BlockPractice>();
    [SerializeField]
    string listBlocksOnArrayClient;
    [SerializeField]
    int blocksToDestroyCount;
    [SerializeField]
    NetworkView neoworkView;

    void Start()
    {
        blockList = GetComponentsInChildren<BlockPractice>().ToList<BlockPractice>();
        DestroyRandomBlocksOnServer();
    }

    [ContextMenu("Destroy Blocks")]
    void DestroyRandomBlocksOnServer ()
    {
        for (int i = 0; i < blocksToDestroyCount ; i++)
        {
            int blockIndex = Random.Range(0, blockList.Count-1);
            // The last index gets no trailing comma: picks 4, 9 and 2 yield "4,9,2".
            if (i != blocksToDestroyCount-1)
            {
                listBlocksOnArrayClient = listBlocksOnArrayClient + blockIndex.ToString() + ",";
            } else
            {
                listBlocksOnArrayClient += blockIndex.ToString();
            }

            blocksToDestroy.Add(blockList[blockIndex]);

        }

        foreach ( BlockPractice destroyBlock in blocksToDestroy.ToArray() )
        {
            if (destroyBlock != null)
                Destroy(destroyBlock.gameObject);
        }
        // Both lists are emptied here; the surviving blocks are gathered again after the wait.
        blocksToDestroy.Clear();
        blockList.Clear();
        if(GameContext.powerupsPositionsInstantiate != null)
        GameContext.powerupsPositionsInstantiate.Clear();

        StartCoroutine(UpdateListBlock());
    }

    IEnumerator UpdateListBlock()
    {
        // Destroy takes effect at the end of the frame, so collecting immediately would still find
        // the removed blocks.
        yield return new WaitForSeconds(0.01f);
        blockList = GetComponentsInChildren<BlockPractice>().ToList<BlockPractice>();
        for (int i  = 0; i < blockList.ToArray().Length; i ++)
        {
            GameContext.powerupsPositionsInstantiate.Add(blockList.ToArray()[i].transform.position);
        }
    }
}

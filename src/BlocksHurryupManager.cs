/*
 * Drops the child hurry-up blocks one by one once the game signals hurry-up. Start collects each
 * child's BlockHurryup, parks it at local height 20, hides it, hands it the shared ambient audio
 * source and subscribes StartHurryup to GameOnlineManager.Hurryup_Action. After that flag is set,
 * FixedUpdate activates the next block in child order roughly every 0.2 seconds. After the last
 * block it disables this component.
 */
using UnityEngine;

public class BlocksHurryupManager : MonoBehaviour
{
    [SerializeField] BlockHurryup[] blockHurryupArray;

    [SerializeField] AudioGameplayManager audioGameplayManager;

    [SerializeField] bool startHurryup = false;

    int actualBlockHurryup = 0;

    float timeToNextHurryupBlock = 1f;

    // Start is called before the first frame update
    void Start()
    {
        blockHurryupArray = FindObjectsOfType(typeof(BlockHurryup)) as BlockHurryup[];
        audioGameplayManager = FindObjectOfType(typeof(AudioGameplayManager)) as AudioGameplayManager;

        // The array is rebuilt from the children, so it holds them in hierarchy order. Every child
        // must carry a BlockHurryup or the loop below fails on it.
        blockHurryupArray = new BlockHurryup[this.gameObject.transform.childCount];

        for (int i = 0; i < this.transform.childCount; i++)
        {
            blockHurryupArray[i] = this.transform.GetChild(i).gameObject.GetComponent<BlockHurryup>();
        }

        foreach (BlockHurryup blockHurryup in blockHurryupArray)
        {
            blockHurryup.gameObject.transform.localPosition = new Vector3(blockHurryup.gameObject.transform.localPosition.x, 20f, blockHurryup.gameObject.transform.localPosition.z);
            blockHurryup.gameObject.gameObject.SetActive(false);

            blockHurryup.audioSourceAmbient = audioGameplayManager.audioSourceGeneral;

        }

        GameOnlineManager.Hurryup_Action += StartHurryup;
    }

    private void OnDestroy()
    {
        GameOnlineManager.Hurryup_Action -= StartHurryup;
    }

    public void StartHurryup()
    {
        startHurryup = true;
    }

    void FixedUpdate()
    {
        if (startHurryup == true)
        {
            timeToNextHurryupBlock -= Time.fixedDeltaTime;
            // The timer counts down from 1 and fires once it is below 0.8. With a 0.02 s fixed
            // step that takes about ten or eleven steps, roughly 0.2 s per block.
            if (timeToNextHurryupBlock < 0.8f)
            {
                timeToNextHurryupBlock = 1f;

                if (actualBlockHurryup < blockHurryupArray.Length)
                {
                    blockHurryupArray[actualBlockHurryup].gameObject.SetActive(true);

                    // Each assignment replaces the whole constraints mask, so only FreezePositionX
                    // stays in effect.
                    blockHurryupArray[actualBlockHurryup].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                    blockHurryupArray[actualBlockHurryup].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
                    blockHurryupArray[actualBlockHurryup].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;
                    blockHurryupArray[actualBlockHurryup].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;

                    actualBlockHurryup += 1;
                }
                else
                {
                    this.enabled = false;
                }

            }
        }
    }

}

/*
 * Releases hurry-up blocks one by one once the offline game raises its hurry-up event. Start
 * gathers the BlockHurryupPractice on each child in child order, lifts it to local height 20,
 * hides it and gives it the shared general audio source. StartHurryup then arms FixedUpdate, which
 * activates the next block each time the timer expires and disables this component after the last
 * one.
 */
using UnityEngine;

public class BlocksHurryupManagerPractice : MonoBehaviour {
    [SerializeField]
    AudioGameplayManager audioGameplayManager;
    [SerializeField]
    BlockHurryupPractice[] blockHurryupArray;
    [SerializeField]
    bool startHurryup;
    int actualBlockHurryup;

    float timeToNextHurryupBlock = 1;
	void Start ()
    {
        blockHurryupArray = FindObjectsOfType(typeof(BlockHurryupPractice)) as BlockHurryupPractice[];
        audioGameplayManager = FindObjectOfType(typeof(AudioGameplayManager)) as AudioGameplayManager;
        blockHurryupArray = new BlockHurryupPractice[this.transform.childCount];
        for (int i=0; i<this.transform.childCount; i++)
        {
          // Every child must carry a BlockHurryupPractice, because the loop below dereferences
          // each entry.
          blockHurryupArray[i] = transform.GetChild(i).gameObject.GetComponent<BlockHurryupPractice>();
        }
        foreach(BlockHurryupPractice hurryuup in blockHurryupArray)
        {
            hurryuup.gameObject.transform.localPosition = new Vector3(hurryuup.gameObject.transform.localPosition.x, 20, hurryuup.gameObject.transform.localPosition.z);
            hurryuup.gameObject.gameObject.SetActive(false);
            hurryuup.audioSourceAmbient = audioGameplayManager.audioSourceGeneral;
        }
        // Paired with the removal in OnDestroy so the static event holds no reference to a
        // destroyed manager.
        GameOfflineManager.Hurryup_Action += StartHurryup;
    }
    void OnDestroy ()
    {
        GameOfflineManager.Hurryup_Action -= StartHurryup;
    }
    public void StartHurryup ()
    {
        startHurryup = true;
    }

    void FixedUpdate ()
    {
        if (startHurryup == true)
        {
            timeToNextHurryupBlock -= Time.fixedDeltaTime;
            // The timer restarts at 1 and fires below 0.8, so blocks drop roughly every 0.2 s;
            // with a 0.02 s fixed step that is about ten or eleven ticks.
            if (timeToNextHurryupBlock < 0.8f)
            {
                timeToNextHurryupBlock = 1;
                if (actualBlockHurryup < blockHurryupArray.Length)
                {
                    blockHurryupArray[actualBlockHurryup].gameObject.SetActive(true);
                    blockHurryupArray[actualBlockHurryup].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                   blockHurryupArray[actualBlockHurryup].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
                    blockHurryupArray[actualBlockHurryup].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;
                    blockHurryupArray[actualBlockHurryup].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;
                    actualBlockHurryup++;
                }
                else
                {
                    this.enabled = false;
                }
            }
        }
    }
}

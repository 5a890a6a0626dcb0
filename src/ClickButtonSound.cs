/*
 * Plays clickSound through the main camera's AudioSource whenever the Button on the same object is
 * clicked; the listener is added in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClickButtonSound : MonoBehaviour {

    Button button;
    AudioSource audioSource;

    [SerializeField]
    AudioClip clickSound;

    // Start is called before the first frame update
    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(()=>OnClickButton());

        audioSource = Camera.main.GetComponent<AudioSource>();
    }


    void OnClickButton() {

        audioSource.PlayOneShot(clickSound);
    }


}

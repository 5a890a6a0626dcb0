/*
 * Plays clickSound whenever the sibling Toggle changes value, whether it turns on or off. The
 * AudioSource comes from the main camera or its children.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClickToggleSound : MonoBehaviour
{

    Toggle toggle;
    AudioSource audioSource;

    [SerializeField]
    AudioClip clickSound;

    // Start is called before the first frame update
    void Start()
    {
        toggle = GetComponent<Toggle>();
        toggle.onValueChanged.AddListener((bool value) => OnClickButton());

        audioSource = Camera.main.GetComponentInChildren<AudioSource>();
    }


    void OnClickButton()
    {

        audioSource.PlayOneShot(clickSound);
    }


}

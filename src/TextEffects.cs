/*
 * Gives UI text press feedback. TouchedDown tints the text with the click color, and also its
 * outline when flagged, TouchedUp restores the default color, and TouchedText plays the click
 * sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextEffects : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip clickSound;

    private Text text;
    private Outline outline;

    public Color defaultColor;
    public Color clickColor;

    public bool haveOutLine;
	// Use this for initialization
	void Start ()
    {
        text = GetComponent<Text>();
        text.color = defaultColor;

        // The outline is fetched and recolored only when haveOutLine is set, so text without an
        // Outline component must leave the flag false.
        if (haveOutLine)
        {
            outline = GetComponent<Outline>();
        }
	}

    public void TouchedText()
    {
        audioSource.PlayOneShot(clickSound);
    }

    public void TouchedDown()
    {
        text.color = clickColor;

        if (haveOutLine)
        {
            outline.effectColor = clickColor;
        }
    }

    public void TouchedUp()
    {
        text.color = defaultColor;

        if (haveOutLine)
        {
            outline.effectColor = defaultColor;
        }
    }
}

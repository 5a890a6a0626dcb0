/*
 * Plays a bomb explosion on the language selection screen. It turns on the audio, the explosion
 * effect and a wave object, shakes the camera, and flashes an image up to 0.65 alpha and back over
 * 0.4 s. The wave grows to scale 12.5 while its material fades to transparent over one second, and
 * is then hidden. A list of objects is hidden at once. LanguageType is only declared here and is
 * not read in this file.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

//This code control the bomb effects on the select language screen
public class SelectLanguageBomb : MonoBehaviour
{
    [SerializeField]
    private Transform explosionWave;

    [SerializeField]
    private GameObject explosionEffect;

    [SerializeField]
    private GameObject[] objectsToDisable;

    [SerializeField]
    private Transform cameraTransform;
	
	[SerializeField]
	private Image explosionLight;

	[SerializeField]
	private AudioSource audioSource;


	public LanguageTypes LanguageType;

	public enum LanguageTypes
	{
		PORTUGUES,
		ENGLISH,
		FRENCH,
		SPANISH
	}

	/// <summary>
	/// The context menu entry lets the explosion be triggered from the inspector.
	/// </summary>
	[ContextMenu("Explod Bomb")]
	public void  ExplodBombEffect()
	{
		audioSource.enabled = true;
		explosionWave.gameObject.SetActive(true);
		explosionWave.gameObject.SetActive(true);
		// A 0.1 s shake with strength 0.1, vibrato 1 and randomness 0.
		cameraTransform.transform.DOShakePosition(0.1f, 0.1f, 1, 0f);
		explosionLight.DOColor(new Color(1f, 1f, 1f, 0.65f), 0.2f).OnComplete(() => OnTweenLightComplete());


        explosionEffect.gameObject.SetActive(true);
        explosionWave.DOScale(12.5f, 1.0f);
		// Unity's .material gives this renderer its own material instance. The one-second fade
		// matches the scale tween, and its completion hides the wave.
		explosionWave.GetComponent<MeshRenderer>().material.DOColor(new Color(0, 0, 0, 0), 1.0f).OnComplete(() => DisableExplosionWave());

		// These objects disappear immediately, at the start of the explosion.
		for (int i = 0; i < objectsToDisable.Length; i++)
		{
			objectsToDisable[i].SetActive(false);
		}
	}

	private void OnTweenLightComplete()
	{
		explosionLight.DOColor(new Color(1f, 1f, 1f, 0f), 0.2f);
	}

	private void DisableExplosionWave()
    {
		explosionWave.gameObject.SetActive(false);
	}
}

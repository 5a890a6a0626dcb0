/*
 * Plays looping end-of-game fireworks. Init shows a particle object and starts a coroutine that
 * enables five fireworks systems 0.1 seconds apart, waits until each one stops playing, hides
 * every system, then calls Init again after 0.1 seconds. The cycle repeats until Unity stops the
 * coroutine, for example when the object is disabled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameFinishEffectsManager : MonoBehaviour {
    [SerializeField]
    private ParticleSystem[] fireworksParticleSystem;
    [SerializeField]
    private GameObject particlesGO;
    bool stopEffect = false;
    #region Do effects
    [ContextMenu("Init")]
    public void Init()
    {
        StartCoroutine(DoEffectsFinish_Coroutine());
        particlesGO.gameObject.SetActive(true);
    }

    /// <summary>
    /// The array needs at least five entries. The waits run one after another, so the loop moves on
    /// only when the first five systems have all stopped, but it hides every entry.
    /// </summary>
    private IEnumerator DoEffectsFinish_Coroutine()
    {
        yield return new WaitForSeconds(0.1f);
        fireworksParticleSystem[0].gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        fireworksParticleSystem[1].gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        fireworksParticleSystem[2].gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        fireworksParticleSystem[3].gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        fireworksParticleSystem[4].gameObject.SetActive(true);
        while (fireworksParticleSystem[0].isPlaying)
        {
            yield return null;
        }
        while (fireworksParticleSystem[1].isPlaying)
        {
            yield return null;
        }
        while (fireworksParticleSystem[2].isPlaying)
        {
            yield return null;
        }
        while (fireworksParticleSystem[3].isPlaying)
        {
            yield return null;
        }
        while (fireworksParticleSystem[4].isPlaying)
        {
            yield return null;
        }
        foreach (ParticleSystem particle in fireworksParticleSystem)
        {
            particle.gameObject.SetActive(false);
        }
        yield return new WaitForSeconds(0.1f);
        // Calling Init again enables the systems that were just hidden, which makes the show
        // repeat.
        Init();
    }

    #endregion
}

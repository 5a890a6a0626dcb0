/*
 * Runs the splash screen from activation to the LOADING scene, once with no saved language and
 * once with FRENCH saved, checking the logos' scaling, the menu sounds and the loader's next
 * scene.
 */
using System.Collections.Generic;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SplashTests : GameTest
{
    /// <summary>
    /// With no saved language the loader is sent to language selection; with FRENCH saved it goes
    /// straight to the intro.
    /// </summary>
    [Theory]
    [InlineData(null, SceneLoadingManager.NextSceneToLoad.SELECT_LANGUAGE)]
    [InlineData("FRENCH", SceneLoadingManager.NextSceneToLoad.INTRO)]
    public void Splash_PlaysEachLogo_ThenTheLoaderGoesThroughEmptyToLoading(string language, SceneLoadingManager.NextSceneToLoad next)
    {
        if (language != null)
        {
            PlayerPrefs.SetString("m_LanguageSettingType", language);
        }
        List<string> scenes = new List<string>();
        // Records each scene as it loads, so the EMPTY-then-LOADING order can be checked.
        SceneManager.sceneLoaded += (scene, mode) => scenes.Add(scene.name);

        GameObject loaderPrefab = LoaderPrefab();
        SceneLoadingManager prefabLoader = loaderPrefab.GetComponent<SceneLoadingManager>();

        SplashScreenManager manager = Place<SplashScreenManager>();
        Set(manager, "sceneManagerPrefab", loaderPrefab);
        GameObject splash = manager.gameObject;
        Image[] logos = Get<Image[]>(manager, "logosImages");
        AudioSource audio = Get<AudioSource>(manager, "audioSource");
        splash.SetActive(true);

        // One second hidden, then the first logo pops in while the next ones wait at their scale.
        EngineHost.Step(50);
        Assert.Equal(Vector3.zero, logos[0].transform.localScale);
        EngineHost.Step(10);
        Assert.True(logos[0].transform.localScale.x > 0.5f);
        Assert.Empty(scenes);

        // Waits up to 2000 steps for LOADING; by then every logo is back at zero scale and the
        // third logo's alpha is 0.
        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "LOADING", 2000));
        Assert.Equal(new[] { "EMPTY", "LOADING" }, scenes);
        Assert.All(logos, logo => Assert.Equal(Vector3.zero, logo.transform.localScale));
        Assert.Equal(0f, logos[2].color.a, 3);
        AudioClip menuIn = Get<AudioClip>(manager, "menuInClip"), menuOut = Get<AudioClip>(manager, "menuOutClip");
        // Three in/out pairs: the in clip then the out clip, six one-shots in that order.
        Assert.Equal(Enumerable.Repeat(new[] { menuIn, menuOut }, 3).SelectMany(pair => pair), audio.OneShots);

        SceneLoadingManager loader = Object.FindObjectOfType<SceneLoadingManager>();
        // The splash spawns its own loader from the prefab rather than using the prefab's
        // component.
        Assert.NotSame(prefabLoader, loader);
        Assert.Equal(next, loader.nextSceneToLoad);
        // The spawned loader's fade animator got exactly one FadeOut trigger.
        Assert.Equal(new[] { "FadeOut" }, Get<Animator>(loader, "fadeAnim").Triggers);
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Host;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SplashTests : GameTest
{
    static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    [Theory]
    [InlineData(null, SceneLoadingManager.NextSceneToLoad.SELECT_LANGUAGE)]
    [InlineData("PORTUGUESE", SceneLoadingManager.NextSceneToLoad.INTRO)]
    public void Splash_PlaysEachLogo_ThenTheLoaderGoesThroughEmptyToLoading(string language, SceneLoadingManager.NextSceneToLoad next)
    {
        if (language != null)
        {
            PlayerPrefs.SetString("m_LanguageSettingType", language);
        }
        List<string> scenes = new List<string>();
        SceneManager.sceneLoaded += (scene, mode) => scenes.Add(scene.name);

        GameObject loaderPrefab = new GameObject("SceneLoadingManager");
        loaderPrefab.SetActive(false);
        SceneLoadingManager prefabLoader = loaderPrefab.AddComponent<SceneLoadingManager>();
        EngineHost.LoadSerializedFields(prefabLoader);
        Field<Animator>(prefabLoader, "fadeAnim").transform.SetParent(loaderPrefab.transform);
        EngineHost.MakePrefab(loaderPrefab).SetActive(true);

        GameObject splash = new GameObject("SplashScreenManager");
        splash.SetActive(false);
        SplashScreenManager manager = splash.AddComponent<SplashScreenManager>();
        typeof(SplashScreenManager).GetField("sceneManagerPrefab", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manager, loaderPrefab);
        EngineHost.LoadSerializedFields(manager);
        Image[] logos = Field<Image[]>(manager, "logosImages");
        AudioSource audio = Field<AudioSource>(manager, "audioSource");
        splash.SetActive(true);

        // One second hidden, then the first logo pops in while the next ones wait at their scale.
        EngineHost.Step(50);
        Assert.Equal(Vector3.zero, logos[0].transform.localScale);
        EngineHost.Step(10);
        Assert.True(logos[0].transform.localScale.x > 0.5f);
        Assert.Empty(scenes);

        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "LOADING", 2000));
        Assert.Equal(new[] { "EMPTY", "LOADING" }, scenes);
        Assert.All(logos, logo => Assert.Equal(Vector3.zero, logo.transform.localScale));
        Assert.Equal(0f, logos[2].color.a, 3);
        AudioClip menuIn = Field<AudioClip>(manager, "menuInClip"), menuOut = Field<AudioClip>(manager, "menuOutClip");
        Assert.Equal(Enumerable.Repeat(new[] { menuIn, menuOut }, 3).SelectMany(pair => pair), audio.OneShots);

        SceneLoadingManager loader = Object.FindObjectOfType<SceneLoadingManager>();
        Assert.NotSame(prefabLoader, loader);
        Assert.Equal(next, loader.nextSceneToLoad);
        Assert.Equal(new[] { "FadeOut" }, Field<Animator>(loader, "fadeAnim").Triggers);
    }
}

// The start: does the engine's part for the game's first scene, the splash, on the engine stand-in.
// It builds the splash scene as the engine would load it, runs frames, prints each scene as it becomes
// active and the scene the loader chose next, and ends once LOADING is active.
// Usage: dotnet run --project example [-- LANGUAGE]   (LANGUAGE: a GameSettings language kept from an earlier run)
using System;
using Host;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length > 0)
        {
            PlayerPrefs.SetString("m_LanguageSettingType", args[0].ToUpperInvariant());
        }

        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("scene: " + scene.name);

        // The loader's prefab, as the splash scene's field holds it.
        GameObject loaderPrefab = new GameObject("SceneLoadingManager");
        loaderPrefab.SetActive(false);
        SceneLoadingManager prefabLoader = loaderPrefab.AddComponent<SceneLoadingManager>();
        EngineHost.LoadSerializedFields(prefabLoader);
        // The fade animator is the prefab's child, so each copy of the loader has its own.
        ((Component)typeof(SceneLoadingManager).GetField("fadeAnim", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .GetValue(prefabLoader)).transform.SetParent(loaderPrefab.transform);
        EngineHost.MakePrefab(loaderPrefab).SetActive(true);

        GameObject splash = new GameObject("SplashScreenManager");
        splash.SetActive(false);
        SplashScreenManager splashScreenManager = splash.AddComponent<SplashScreenManager>();
        typeof(SplashScreenManager).GetField("sceneManagerPrefab", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .SetValue(splashScreenManager, loaderPrefab);
        EngineHost.LoadSerializedFields(splashScreenManager);
        Console.WriteLine("scene: SPLASH");
        splash.SetActive(true);

        if (!EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "LOADING", 3000))
        {
            Console.Error.WriteLine("LOADING was not reached");
            return 1;
        }
        SceneLoadingManager loader = UnityEngine.Object.FindObjectOfType<SceneLoadingManager>();
        Console.WriteLine("next scene: " + loader.nextSceneToLoad);
        return 0;
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;

//This code starts loading the next scene when the short loading scene starts
public class SceneLoadingShort : MonoBehaviour
{
    [Header("Scene Manager")]
    private SceneLoadingManager sceneManager;

    private void Start()
    {
		// Expects exactly the SceneLoadingManager kept alive by DontDestroyOnLoad; with none
		// present this throws.
		sceneManager = FindObjectOfType(typeof(SceneLoadingManager)) as SceneLoadingManager;
		sceneManager.NextSceneInit();
    }



}

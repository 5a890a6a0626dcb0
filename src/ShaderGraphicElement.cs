/*
 * On wake, each of the renderer's materials that uses the assigned standard shader is switched to
 * the diffuse shader when the settings turn ultra shaders off. With ultra shaders on, the
 * materials are left as they are.
 */
using UnityEngine;

public class ShaderGraphicElement : MonoBehaviour
{
    [SerializeField]
    private Shader standardShader;
    [SerializeField]
    private Shader diffuseShader;
    [SerializeField]
    private Renderer renderer;
    [SerializeField]
	private Material[] materials;

    void Awake()
    {
        ChangeShader();
    }

	public void ChangeShader ()
	{
        renderer = GetComponent<Renderer>();
        materials = new Material[renderer.materials.Length];

        switch (GameSettings.UltraShadersSettingsType)
        {
            case GameSettings.UltraShadersSettingsTypes.NOT_USE_ULTRA_SHADERS:
                {
                    for (int i = 0; i < renderer.materials.Length; i++)
                    {
                        // Only materials whose shader is exactly the serialized standard shader
                        // change; any other shader is kept.
                        if (renderer.materials[i].shader == standardShader)
                            renderer.materials[i].shader = diffuseShader;
                    }
                    break;
                }
            case GameSettings.UltraShadersSettingsTypes.USE_ULTRA_SHADERS:
                break;
        }
    }
}

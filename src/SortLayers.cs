/*
 * At Start, moves this object's renderer onto a named sorting layer chosen by an inspector enum,
 * then removes the component itself.
 */
using UnityEngine;

public class SortLayers : MonoBehaviour
{
    private Renderer renderer;

    public enum RendererType
    {
        NONE,
        DEFAULT,
        BACKGROUND,
        FOREGROUND,
        PARTICLE_SYSTEM
    }
    public RendererType rendererType;

    void Start ()
	{
        renderer = GetComponent<Renderer>();

        // NONE has no case here, so the renderer keeps whatever sorting layer it already had.
        switch (rendererType)
        {
            case RendererType.DEFAULT:
                {
                    renderer.sortingLayerName = "Default";
                    break;
                }
            case RendererType.BACKGROUND:
                {
                    renderer.sortingLayerName = "Background";
                    break;
                }
            case RendererType.FOREGROUND:
                {
                    renderer.sortingLayerName = "Foreground";
                    break;
                }
            case RendererType.PARTICLE_SYSTEM:
                {
                    renderer.sortingLayerName = "ParticleLayer";
                    break;
                }
        }

        // Only this component is destroyed, not the game object, so the setup runs once.
        Destroy(this);
	}
}

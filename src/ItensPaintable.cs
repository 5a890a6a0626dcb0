/*
 * Paints the material slots listed in materialsToPaint with one color, storing it in itemColor.
 */
using UnityEngine;

public class ItensPaintable : MonoBehaviour
{
    [SerializeField] private MeshRenderer meshRenderer;
    public Color itemColor;
    public int[] materialsToPaint;

    public void PaintItem(Color color)
    {
        if(meshRenderer != null)
        {
            itemColor = color;
            for(int i= 0; i < materialsToPaint.Length; i++)
            {
                // Each index must be below the renderer's material count.
                meshRenderer.materials[materialsToPaint[i]].color = itemColor;
            }
        }
    }
}

// Stand-in for Unity's UnityEngine.UI graphics (Graphic, Image, RawImage, Text): nothing is drawn; each keeps
// the colour, material, sprite, fill and text it is given so a test can read what the player would see.
using Host;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : MonoBehaviour
    {
        private static Material defaultMaterial;
        private Color graphicColor = Color.white;
        private Material graphicMaterial;

        static Graphic()
        {
            EngineHost.ResetHook += () => defaultMaterial = null;
        }

        public virtual Color color
        {
            get { return graphicColor; }
            set { graphicColor = value; }
        }

        /// <summary>The material set on this graphic; without one, the default UI material that every such
        /// graphic shares, as in Unity (changing its colour changes it for all of them).</summary>
        public virtual Material material
        {
            get
            {
                if (graphicMaterial != null)
                {
                    return graphicMaterial;
                }
                if (defaultMaterial == null)
                {
                    defaultMaterial = new Material(Shader.Find("UI/Default"));
                }
                return defaultMaterial;
            }
            set { graphicMaterial = value; }
        }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }
    }

    public class Image : Graphic
    {
        private float fill = 1f;

        public Sprite sprite { get; set; }

        /// <summary>How much of a filled image shows, kept between 0 and 1.</summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp01(value); }
        }
    }

    public class RawImage : Graphic
    {
    }

    public class Text : Graphic
    {
    }
}

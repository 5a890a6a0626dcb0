// Stand-in for TextMesh Pro's TMP_Text, TextMeshProUGUI (UI text) and TextMeshPro (3D text) and VertexGradient:
// nothing is drawn; the text, colour, rich-text flag and colour gradient are kept as given.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>The four corner colours of a text's gradient.</summary>
    public struct VertexGradient
    {
        public Color topLeft;
        public Color topRight;
        public Color bottomLeft;
        public Color bottomRight;

        public VertexGradient(Color topLeft, Color topRight, Color bottomLeft, Color bottomRight)
        {
            this.topLeft = topLeft;
            this.topRight = topRight;
            this.bottomLeft = bottomLeft;
            this.bottomRight = bottomRight;
        }
    }

    public abstract class TMP_Text : Graphic
    {
        private string value = string.Empty;
        private bool rich = true;
        private VertexGradient gradient = new VertexGradient(Color.white, Color.white, Color.white, Color.white);

        public virtual string text
        {
            get { return value; }
            set { this.value = value; }
        }

        public bool richText
        {
            get { return rich; }
            set { rich = value; }
        }

        public VertexGradient colorGradient
        {
            get { return gradient; }
            set { gradient = value; }
        }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public class TextMeshPro : TMP_Text
    {
    }
}

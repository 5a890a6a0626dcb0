// Stand-in for Unity's UnityEngine.UI.Shadow and Outline mesh effects: only the effect colour is kept.

namespace UnityEngine.UI
{
    public class Shadow : MonoBehaviour
    {
        private Color effect = new Color(0f, 0f, 0f, 0.5f);

        public Color effectColor
        {
            get { return effect; }
            set { effect = value; }
        }
    }

    public class Outline : Shadow
    {
    }
}

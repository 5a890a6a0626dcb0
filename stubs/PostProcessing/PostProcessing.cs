// Stand-in for Unity's Post-processing Stack (UnityEngine.PostProcessing): the behaviour is a plain MonoBehaviour
// (nothing is drawn) and GraphicsUtils.Destroy destroys the object. MaterialFactory is the game's own (src/).
namespace UnityEngine.PostProcessing
{
    public class PostProcessingBehaviour : MonoBehaviour
    {
    }

    public static class GraphicsUtils
    {
        public static void Destroy(Object obj)
        {
            Object.Destroy(obj);
        }
    }
}

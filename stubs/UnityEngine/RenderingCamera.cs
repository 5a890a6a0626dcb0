// Stand-in for Unity's UnityEngine.Camera: nothing renders; it keeps its field of view and target texture.
using System.Linq;
using Host;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                return EngineHost.AllObjects.Where(o => o.activeInHierarchy && o.tag == "MainCamera")
                    .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }

        public float fieldOfView { get; set; } = 60f;

        public RenderTexture targetTexture { get; set; }

        public void Render()
        {
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
        }
    }
}

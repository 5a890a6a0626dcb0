// Stand-in for Unity's UnityEngine.EventSystems event data (BaseEventData, PointerEventData, AxisEventData,
// RaycastResult): plain state filled by EventSystemStandIn and read by the game's handlers.

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        internal BaseEventData()
        {
        }
    }

    public class AxisEventData : BaseEventData
    {
        internal AxisEventData()
        {
        }
    }

    /// <summary>What the pointer is over: only the object hit is kept.</summary>
    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    public class PointerEventData : BaseEventData
    {
        internal PointerEventData()
        {
        }

        /// <summary>Current screen position of the pointer.</summary>
        public Vector2 position { get; set; }

        /// <summary>True from the press until a drag or a handler cancels the click.</summary>
        public bool eligibleForClick { get; set; }

        /// <summary>The object under the pointer now (null when over nothing).</summary>
        public RaycastResult pointerCurrentRaycast { get; set; }

        // Event-system bookkeeping for the press that is going on.
        internal Vector2 pressPosition;
        internal GameObject pointerPress;
        internal GameObject pointerDrag;
        internal bool dragging;
    }
}

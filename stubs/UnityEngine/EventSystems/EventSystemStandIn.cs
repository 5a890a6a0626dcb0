// Stand-in for the part of Unity's EventSystem and input module that turns a finger on the screen into
// pointer events (not Unity API; tests and the example call it). Events go where Unity sends them: a press to
// the first object, from the one touched up through its parents, that handles it; the drag and release to the
// objects the press chose; a click only when the release is over the pressed object and the click is still
// eligible. On each chosen object every active and enabled component implementing the handler is called.
using System;
using System.Collections.Generic;
using Host;

namespace UnityEngine.EventSystems
{
    public static class EventSystemStandIn
    {
        /// <summary>Distance in pixels the pointer must move from the press before a drag begins (Unity's default).</summary>
        public const float DragThreshold = 10f;

        private static GameObject selected;

        static EventSystemStandIn()
        {
            EngineHost.ResetHook += () => selected = null;
        }

        /// <summary>The object last selected (Selectable.Select, or a press on a Selectable).</summary>
        public static GameObject SelectedObject
        {
            get { return selected; }
            internal set { selected = value; }
        }

        /// <summary>Puts a finger down on target at a screen position; keep the result for Drag and PointerUp.</summary>
        public static PointerEventData PointerDown(GameObject target, Vector2 position)
        {
            PointerEventData data = new PointerEventData();
            data.position = position;
            data.pressPosition = position;
            data.eligibleForClick = true;
            data.pointerCurrentRaycast = new RaycastResult { gameObject = target };

            GameObject pressed = ExecuteHierarchy<IPointerDownHandler>(target, data, (h, d) => h.OnPointerDown(d));
            if (pressed == null)
            {
                pressed = FindHandler<IPointerClickHandler>(target);
            }
            data.pointerPress = pressed;
            data.pointerDrag = FindHandler<IDragHandler>(target);
            return data;
        }

        /// <summary>Moves the pressed finger to a position over an object (null: over nothing). The first move
        /// past the drag threshold begins the drag; from then on each move is a drag event.</summary>
        public static void Drag(PointerEventData data, Vector2 position, GameObject over)
        {
            data.position = position;
            data.pointerCurrentRaycast = new RaycastResult { gameObject = over };
            if (data.pointerDrag == null)
            {
                return;
            }
            if (!data.dragging && (position - data.pressPosition).sqrMagnitude >= DragThreshold * DragThreshold)
            {
                Execute<IBeginDragHandler>(data.pointerDrag, data, (h, d) => h.OnBeginDrag(d));
                data.dragging = true;
                if (data.pointerPress != data.pointerDrag && data.pointerPress != null)
                {
                    // A drag taken by another object ends the press: it gets its release now and no click.
                    Execute<IPointerUpHandler>(data.pointerPress, data, (h, d) => h.OnPointerUp(d));
                    data.eligibleForClick = false;
                    data.pointerPress = null;
                }
            }
            if (data.dragging)
            {
                Execute<IDragHandler>(data.pointerDrag, data, (h, d) => h.OnDrag(d));
            }
        }

        /// <summary>Lifts the finger where it is now: pointer up, then a click if still eligible and over the
        /// pressed object, then the end of a drag.</summary>
        public static void PointerUp(PointerEventData data)
        {
            GameObject over = data.pointerCurrentRaycast.gameObject;
            if (data.pointerPress != null)
            {
                Execute<IPointerUpHandler>(data.pointerPress, data, (h, d) => h.OnPointerUp(d));
                if (data.eligibleForClick && data.pointerPress == FindHandler<IPointerClickHandler>(over))
                {
                    Execute<IPointerClickHandler>(data.pointerPress, data, (h, d) => h.OnPointerClick(d));
                }
            }
            if (data.pointerDrag != null && data.dragging)
            {
                Execute<IEndDragHandler>(data.pointerDrag, data, (h, d) => h.OnEndDrag(d));
            }
            data.eligibleForClick = false;
            data.pointerPress = null;
            data.pointerDrag = null;
            data.dragging = false;
        }

        /// <summary>A tap: press and release on target without moving.</summary>
        public static void Click(GameObject target)
        {
            PointerUp(PointerDown(target, Vector2.zero));
        }

        private static List<T> Handlers<T>(GameObject go) where T : class
        {
            List<T> found = new List<T>();
            if (go == null || !go.activeInHierarchy)
            {
                return found;
            }
            foreach (Component component in go.GetComponents<Component>())
            {
                T handler = component as T;
                Behaviour behaviour = component as Behaviour;
                if (handler != null && (behaviour == null || behaviour.isActiveAndEnabled))
                {
                    found.Add(handler);
                }
            }
            return found;
        }

        /// <summary>The object from go up through its parents that first handles T, or null.</summary>
        private static GameObject FindHandler<T>(GameObject go) where T : class
        {
            for (Transform t = go == null ? null : go.transform; t != null; t = t.parent)
            {
                if (Handlers<T>(t.gameObject).Count > 0)
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        /// <summary>Calls every handler of T on go; like Unity, a handler that throws is logged and the rest still run.</summary>
        private static void Execute<T>(GameObject go, PointerEventData data, Action<T, PointerEventData> call) where T : class
        {
            foreach (T handler in Handlers<T>(go))
            {
                try
                {
                    call(handler, data);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        private static GameObject ExecuteHierarchy<T>(GameObject go, PointerEventData data, Action<T, PointerEventData> call) where T : class
        {
            GameObject handlerObject = FindHandler<T>(go);
            Execute(handlerObject, data, call);
            return handlerObject;
        }
    }
}

// Stand-in for Unity's UnityEngine.UI.Selectable, Button and Toggle: interactable state, the target graphic
// (found on the object at Awake when none is set, as Unity does), and the listeners. A click delivered by
// EventSystemStandIn presses the button or flips the toggle when it is active and interactable.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Selectable : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        private bool interactableValue = true;
        private Graphic target;

        public bool interactable
        {
            get { return interactableValue; }
            set
            {
                interactableValue = value;
                if (!value && EventSystemStandIn.SelectedObject == gameObject)
                {
                    EventSystemStandIn.SelectedObject = null;
                }
            }
        }

        public Graphic targetGraphic
        {
            get { return target; }
            set { target = value; }
        }

        /// <summary>The target graphic when it is an Image.</summary>
        public Image image
        {
            get { return target as Image; }
            set { target = value; }
        }

        protected virtual void Awake()
        {
            if (target == null)
            {
                target = GetComponent<Graphic>();
            }
        }

        public virtual bool IsInteractable()
        {
            return interactableValue;
        }

        /// <summary>Makes this the selected object of the event system.</summary>
        public virtual void Select()
        {
            EventSystemStandIn.SelectedObject = gameObject;
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (IsInteractable())
            {
                Select();
            }
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        private readonly ButtonClickedEvent clicked = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return clicked; }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && IsInteractable())
            {
                clicked.Invoke();
            }
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        private readonly ToggleEvent changed = new ToggleEvent();
        private bool on;

        public ToggleEvent onValueChanged
        {
            get { return changed; }
        }

        /// <summary>Setting a different value raises onValueChanged with it, from code as from a click.</summary>
        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value)
                {
                    return;
                }
                on = value;
                changed.Invoke(on);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && IsInteractable())
            {
                isOn = !isOn;
            }
        }
    }
}

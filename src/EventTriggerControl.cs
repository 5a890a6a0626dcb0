/*
 * Overrides every pointer, drag, selection and submit handler of EventTrigger with an empty body.
 * The event system still routes these events to the component, but nothing happens in response.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EventTriggerControl : EventTrigger {
    /// <summary>
    /// None of these overrides calls the base method, so entries set up in the inherited trigger
    /// list are not run for any of these events.
    /// </summary>
    public override void OnBeginDrag(PointerEventData data) {
    }

    public override void OnCancel(BaseEventData data) {
    }

    public override void OnDeselect(BaseEventData data) {
    }

    public override void OnDrag(PointerEventData data) {
    }

    public override void OnDrop(PointerEventData data) {
    }

    public override void OnEndDrag(PointerEventData data) {
	}

    public override void OnInitializePotentialDrag(PointerEventData data) {
    }

    public override void OnMove(AxisEventData data) {
    }

    public override void OnPointerClick(PointerEventData data) {
    }

    public override void OnPointerDown(PointerEventData data) {
    }

    public override void OnPointerEnter(PointerEventData data) {
    }

    public override void OnPointerExit(PointerEventData data) {
	}

    public override void OnPointerUp(PointerEventData data) {
	}

    public override void OnScroll(PointerEventData data) {
    }

    public override void OnSelect(BaseEventData data) {
    }

    public override void OnSubmit(BaseEventData data) {
    }

    public override void OnUpdateSelected(BaseEventData data) {
    }
}

/*
 * Forwards pointer click, down, up, enter, exit and drag events, plus select and update-selected,
 * from Unity's event system to public delegate fields. Script code can therefore attach handlers
 * by assignment instead of implementing the interfaces.
 */
namespace CustomET
{
    using UnityEngine;
    using UnityEngine.EventSystems;

    /// <summary>
    /// 事件监听：把事件系统的指针、选中、拖动事件转给委托
    /// </summary>
    public class EventTrigger : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler,
        IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IUpdateSelectedHandler, IDragHandler
    {
        public delegate void PointerEventDelegate(PointerEventData eventData);
        public delegate void VoidDelegate();
        public delegate void AxisEventDelegate(GameObject go, AxisEventData eventData);

        /// <summary>
        /// One delegate per event; assigning replaces any earlier handler, and an unset field turns
        /// that event into a no-op.
        /// </summary>
        public PointerEventDelegate onClick;
        public PointerEventDelegate onDown;
        public PointerEventDelegate onUp;
        public PointerEventDelegate onEnter;
        public PointerEventDelegate onExit;
        public PointerEventDelegate onDrag;
        public VoidDelegate onSelect;
        public VoidDelegate onUpdateSelect;

        /// <summary>The object's trigger, added the first time.</summary>
        public static EventTrigger Get(GameObject go)
        {
            // Reusing an existing component means repeated Get calls on one object share the same
            // delegate fields.
            EventTrigger trigger = go.GetComponent<EventTrigger>();
            if (trigger == null)
            {
                trigger = go.AddComponent<EventTrigger>();
            }
            return trigger;
        }

        /// <summary>
        /// Each handler checks its field for null, since the event system calls these methods
        /// whether or not a delegate is set.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData) { if (onClick != null) onClick(eventData); }
        public void OnPointerDown(PointerEventData eventData) { if (onDown != null) onDown(eventData); }
        public void OnPointerUp(PointerEventData eventData) { if (onUp != null) onUp(eventData); }
        public void OnPointerEnter(PointerEventData eventData) { if (onEnter != null) onEnter(eventData); }
        public void OnPointerExit(PointerEventData eventData) { if (onExit != null) onExit(eventData); }
        public void OnDrag(PointerEventData eventData) { if (onDrag != null) onDrag(eventData); }
        /// <summary>
        /// Select handlers pass no event data; the BaseEventData is dropped.
        /// </summary>
        public void OnSelect(BaseEventData eventData) { if (onSelect != null) onSelect(); }
        public void OnUpdateSelected(BaseEventData eventData) { if (onUpdateSelect != null) onUpdateSelect(); }
    }
}

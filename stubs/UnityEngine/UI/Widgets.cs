// Stand-in for the Unity engine's UI (UnityEngine.UI): the widgets as plain holders of their
// state; nothing is drawn. A click is raised by the caller (ExecuteEvents or onClick.Invoke).
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Holds widget state only; Rebuild builds a quad over the rect and passes it to the object's
    /// BaseMeshEffect components.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }

        /// <summary>The mesh of the last Rebuild.</summary>
        public VertexHelper mesh { get; private set; }

        /// <summary>Builds the graphic's mesh, a quad over its rect, and lets the object's mesh effects change it.</summary>
        public void Rebuild()
        {
            var vh = new VertexHelper();
            var r = rectTransform.rect;
            vh.AddVert(new Vector3(r.xMin, r.yMin), color, new Vector2(0, 0));
            vh.AddVert(new Vector3(r.xMin, r.yMax), color, new Vector2(0, 1));
            vh.AddVert(new Vector3(r.xMax, r.yMax), color, new Vector2(1, 1));
            vh.AddVert(new Vector3(r.xMax, r.yMin), color, new Vector2(1, 0));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
            foreach (var effect in GetComponents<BaseMeshEffect>()) effect.ModifyMesh(vh);
            mesh = vh;
        }
    }

    public class MaskableGraphic : Graphic
    {
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture;
        public Rect uvRect = new Rect(0, 0, 1, 1);
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }

        public Sprite sprite;
        public Type type = Type.Simple;
        /// <summary>
        /// Always gives sprite here, unlike Unity, where an override sprite set on the Image takes
        /// its place.
        /// </summary>
        public Sprite overrideSprite { get { return sprite; } }
    }

    public class Text : MaskableGraphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            // Ignores which pointer button clicked, unlike Unity, which reacts only to the left
            // button.
            if (interactable && isActiveAndEnabled) onClick.Invoke();
        }
    }

    /// <summary>Typing is raised by the caller: setting text (onValueChanged), then onEndEdit for Enter.</summary>
    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        public class SubmitEvent : UnityEvent<string> { }

        [SerializeField] string m_Text = "";
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public SubmitEvent onEndEdit = new SubmitEvent();

        public string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? "";
                if (m_Text == value) return;
                m_Text = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Toggle : Selectable
    {
        public bool isOn;
    }

    public class Slider : Selectable
    {
        public float minValue = 0f;
        public float maxValue = 1f;
        [SerializeField] float m_Value;

        public float value
        {
            get { return m_Value; }
            // Clamps only; Unity's Slider also raises onValueChanged when its value changes.
            set { m_Value = Mathf.Clamp(value, minValue, maxValue); }
        }
    }
}

// Stand-in for the Unity engine's UI (UnityEngine.UI): ScrollRect, a plain holder of its content
// and normalised scroll position.
namespace UnityEngine.UI
{
    public class ScrollRect : MonoBehaviour
    {
        public RectTransform content;
        public bool horizontal = true;
        public bool vertical = true;
        public Vector2 velocity;
        public float horizontalNormalizedPosition;
        public float verticalNormalizedPosition;
        public void StopMovement() { velocity = Vector2.zero; }
    }
}

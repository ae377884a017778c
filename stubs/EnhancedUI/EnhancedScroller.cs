// Replacement for the EnhancedScroller recycling list (EnhancedUI.EnhancedScroller), written
// from the members its callers use.
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public delegate void CellViewVisibilityChangedDelegate(EnhancedScrollerCellView cellView);
    public delegate void ScrollerScrolledDelegate(EnhancedScroller scroller, Vector2 val, float scrollPosition);
    public delegate void ScrollerSnappedDelegate(EnhancedScroller scroller, int cellIndex, int dataIndex);
    public delegate void ScrollerScrollingChangedDelegate(EnhancedScroller scroller, bool scrolling);
    public delegate void ScrollerTweeningChangedDelegate(EnhancedScroller scroller, bool tweening);

    public class EnhancedScroller : MonoBehaviour
    {
    }

    public class EnhancedScrollerCellView : MonoBehaviour
    {
    }
}

// Replacement for the EnhancedScroller recycling list (EnhancedUI.EnhancedScroller), written
// from its callers: a working list driven by its delegate. It lays the cells out from their
// sizes, the spacing and the padding, keeps cell views only for the cells in view at the
// scroll position (made by the delegate, reused through GetCellView), jumps to a data index,
// snaps, and raises its events. With Loop the data is laid out three times over.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace EnhancedUI.EnhancedScroller
{
    public delegate void CellViewVisibilityChangedDelegate(EnhancedScrollerCellView cellView);
    public delegate void ScrollerScrolledDelegate(EnhancedScroller scroller, Vector2 val, float scrollPosition);
    public delegate void ScrollerSnappedDelegate(EnhancedScroller scroller, int cellIndex, int dataIndex);
    public delegate void ScrollerScrollingChangedDelegate(EnhancedScroller scroller, bool scrolling);
    public delegate void ScrollerTweeningChangedDelegate(EnhancedScroller scroller, bool tweening);

    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);
        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }

    public class EnhancedScrollerCellView : MonoBehaviour
    {
        public string cellIdentifier;
        [NonSerialized] public int cellIndex;
        [NonSerialized] public int dataIndex;
        [NonSerialized] public bool active;
        public virtual void RefreshCellView() { }
    }

    [RequireComponent(typeof(ScrollRect))]
    public class EnhancedScroller : MonoBehaviour
    {
        public enum ScrollDirectionEnum { Vertical, Horizontal }
        public enum CellViewPositionEnum { Before, After }
        public enum ScrollbarVisibilityEnum { OnlyIfNeeded, Always, Never }
        public enum TweenType { immediate, linear }

        public ScrollDirectionEnum scrollDirection;
        public float spacing;
        public RectOffset padding = new RectOffset();
        public bool snapping;
        public float snapVelocityThreshold;
        public float snapWatchOffset;
        public float snapJumpToOffset;
        public float snapCellCenterOffset;
        public bool snapUseCellSpacing;
        public TweenType snapTweenType;
        public float snapTweenTime;
        public CellViewVisibilityChangedDelegate cellViewVisibilityChanged;
        public ScrollerScrolledDelegate scrollerScrolled;
        public ScrollerSnappedDelegate scrollerSnapped;
        public ScrollerScrollingChangedDelegate scrollerScrollingChanged;
        public ScrollerTweeningChangedDelegate scrollerTweeningChanged;

        readonly List<float> sizes = new List<float>();
        readonly List<float> offsets = new List<float>();
        readonly List<EnhancedScrollerCellView> activeViews = new List<EnhancedScrollerCellView>();
        readonly List<EnhancedScrollerCellView> recycled = new List<EnhancedScrollerCellView>();
        IEnhancedScrollerDelegate scrollerDelegate;
        float scrollPosition, contentSize;
        bool loop;

        public IEnhancedScrollerDelegate Delegate { get { return scrollerDelegate; } set { scrollerDelegate = value; } }
        /// <summary>
        /// The setter reloads even when the value does not change, and ReloadData with factor 0
        /// puts the list back at the start of its data; the library's Loop setter instead keeps the
        /// current scroll position when it switches.
        /// </summary>
        public bool Loop { get { return loop; } set { loop = value; ReloadData(); } }
        /// <summary>
        /// This stub only stores the setting, and no scrollbar is shown or hidden; the library
        /// shows or hides the ScrollRect's scrollbar by it.
        /// </summary>
        public ScrollbarVisibilityEnum ScrollbarVisibility { get; set; }
        public bool IsScrolling { get; private set; }
        public bool IsTweening { get; private set; }
        public int StartCellViewIndex { get; private set; }
        public int EndCellViewIndex { get; private set; }
        public int StartDataIndex { get { return NumberOfCells == 0 ? 0 : StartCellViewIndex % NumberOfCells; } }
        public int EndDataIndex { get { return NumberOfCells == 0 ? 0 : EndCellViewIndex % NumberOfCells; } }
        public int NumberOfCells { get { return scrollerDelegate == null ? 0 : scrollerDelegate.GetNumberOfCells(this); } }
        public ScrollRect ScrollRect { get { return GetComponent<ScrollRect>(); } }
        bool Vertical { get { return scrollDirection == ScrollDirectionEnum.Vertical; } }

        public float ScrollRectSize
        {
            get
            {
                // This stub reads sizeDelta, which equals the rect's size only when the anchors
                // meet; the library reads the RectTransform's rect.
                var size = ((RectTransform)transform).sizeDelta;
                return Vertical ? size.y : size.x;
            }
        }

        public Vector2 Velocity { get { return ScrollRect.velocity; } set { ScrollRect.velocity = value; } }

        public float LinearVelocity
        {
            get { return Vertical ? Velocity.y : Velocity.x; }
            set { Velocity = Vertical ? new Vector2(0, value) : new Vector2(value, 0); }
        }

        /// <summary>How far the list is scrolled from its start, within the content's size.</summary>
        public float ScrollPosition
        {
            get { return scrollPosition; }
            set
            {
                // With Loop set, this stub only clamps the position to the ends of the tripled
                // content and never shifts it back into the middle copy, so the list stops at
                // either end. The library jumps back into the middle copy to keep scrolling
                // endless.
                scrollPosition = Mathf.Clamp(value, 0, Mathf.Max(0, contentSize - ScrollRectSize));
                float range = Mathf.Max(0, contentSize - ScrollRectSize);
                float normalized = range > 0 ? scrollPosition / range : 0;
                if (Vertical) ScrollRect.verticalNormalizedPosition = 1 - normalized;
                else ScrollRect.horizontalNormalizedPosition = normalized;
                RefreshVisible();
                if (scrollerScrolled != null) scrollerScrolled(this, new Vector2(ScrollRect.horizontalNormalizedPosition, ScrollRect.verticalNormalizedPosition), scrollPosition);
            }
        }

        RectTransform Container
        {
            get
            {
                var scroll = ScrollRect;
                if (scroll.content == null)
                {
                    var go = new GameObject("Container", typeof(RectTransform));
                    go.transform.SetParent(transform, false);
                    scroll.content = (RectTransform)go.transform;
                }
                return scroll.content;
            }
        }

        /// <summary>A cell view like the prefab: a recycled one of its identifier, else a new one.</summary>
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            var view = recycled.Find(v => v && v.cellIdentifier == cellPrefab.cellIdentifier);
            if (view != null) recycled.Remove(view);
            else view = Object.Instantiate(cellPrefab.gameObject).GetComponent<EnhancedScrollerCellView>();
            view.transform.SetParent(Container, false);
            view.transform.localScale = Vector3.one;
            view.gameObject.SetActive(true);
            return view;
        }

        /// <summary>Lays the cells out again from the delegate; scrollPositionFactor places the list (0 start, 1 end).</summary>
        public void ReloadData(float scrollPositionFactor = 0)
        {
            foreach (var view in activeViews.ToArray()) Recycle(view);
            sizes.Clear();
            offsets.Clear();
            int n = NumberOfCells;
            float start = Vertical ? padding.top : padding.left;
            float at = start;
            for (int i = 0; i < n * (loop ? 3 : 1); i++)
            {
                float size = scrollerDelegate.GetCellViewSize(this, i % n);
                offsets.Add(at);
                sizes.Add(size);
                at += size + spacing;
            }
            contentSize = (sizes.Count > 0 ? at - spacing : start) + (Vertical ? padding.bottom : padding.right);
            Container.sizeDelta = Vertical ? new Vector2(Container.sizeDelta.x, contentSize) : new Vector2(contentSize, Container.sizeDelta.y);
            float basePosition = loop && n > 0 ? offsets[n] - start : 0;
            ScrollPosition = basePosition + scrollPositionFactor * Mathf.Max(0, contentSize - ScrollRectSize - 2 * basePosition);
        }

        void RefreshVisible()
        {
            int first = sizes.Count, last = -1;
            for (int i = 0; i < sizes.Count; i++)
                if (offsets[i] + sizes[i] >= scrollPosition && offsets[i] <= scrollPosition + ScrollRectSize)
                {
                    first = Mathf.Min(first, i);
                    last = i;
                }
            StartCellViewIndex = last < 0 ? 0 : first;
            EndCellViewIndex = last < 0 ? 0 : last;
            foreach (var view in activeViews.ToArray())
                if (last < 0 || view.cellIndex < first || view.cellIndex > last) Recycle(view);
            for (int i = first; i <= last; i++)
            {
                if (activeViews.Exists(v => v.cellIndex == i)) continue;
                var view = scrollerDelegate.GetCellView(this, i % NumberOfCells, i);
                view.cellIndex = i;
                view.dataIndex = i % NumberOfCells;
                view.active = true;
                // This stub places each cell by setting its localPosition. The library lays its
                // cells out with a layout group and padder objects inside its container.
                view.transform.localPosition = Vertical ? new Vector3(padding.left, -offsets[i]) : new Vector3(offsets[i], -padding.top);
                activeViews.Add(view);
                if (cellViewVisibilityChanged != null) cellViewVisibilityChanged(view);
            }
        }

        void Recycle(EnhancedScrollerCellView view)
        {
            activeViews.Remove(view);
            recycled.Add(view);
            view.active = false;
            view.gameObject.SetActive(false);
            if (cellViewVisibilityChanged != null) cellViewVisibilityChanged(view);
        }

        public void RefreshActiveCellViews()
        {
            foreach (var view in activeViews) view.RefreshCellView();
        }

        public void ClearRecycled()
        {
            foreach (var view in recycled) if (view) Destroy(view.gameObject);
            recycled.Clear();
        }

        public void ToggleLoop() { Loop = !loop; }

        /// <summary>Scrolls so that the data's cell sits at scrollerOffset of the view (0 top, 1 bottom),
        /// at cellOffset of the cell; tweened over tweenTime unless immediate.</summary>
        public void JumpToDataIndex(int dataIndex, float scrollerOffset = 0, float cellOffset = 0, bool useSpacing = true,
            TweenType tweenType = TweenType.immediate, float tweenTime = 0, Action jumpComplete = null)
        {
            int cellIndex = loop ? NumberOfCells + dataIndex : dataIndex;
            float cellSize = sizes[cellIndex] + (useSpacing ? spacing : 0);
            float target = offsets[cellIndex] - (useSpacing ? spacing * 0.5f : 0) + cellOffset * cellSize - scrollerOffset * ScrollRectSize;
            if (tweenType == TweenType.immediate || tweenTime <= 0)
            {
                ScrollPosition = target;
                if (jumpComplete != null) jumpComplete();
                return;
            }
            StartCoroutine(Tween(target, tweenTime, jumpComplete));
        }

        IEnumerator Tween(float target, float time, Action done)
        {
            float from = scrollPosition;
            SetTweening(true);
            for (float t = 0; t < time; t += Time.deltaTime)
            {
                ScrollPosition = Mathf.Lerp(from, target, t / time);
                yield return null;
            }
            ScrollPosition = target;
            SetTweening(false);
            if (done != null) done();
        }

        void SetTweening(bool tweening)
        {
            IsTweening = tweening;
            if (scrollerTweeningChanged != null) scrollerTweeningChanged(this, tweening);
        }

        /// <summary>Jumps the cell under the watch offset to the jump offset, then reports it.</summary>
        public void Snap()
        {
            if (NumberOfCells == 0) return;
            int cellIndex = GetCellViewIndexAtPosition(scrollPosition + ScrollRectSize * snapWatchOffset);
            int dataIndex = cellIndex % NumberOfCells;
            JumpToDataIndex(dataIndex, snapJumpToOffset, snapCellCenterOffset, snapUseCellSpacing, snapTweenType, snapTweenTime, () =>
            {
                if (scrollerSnapped != null) scrollerSnapped(this, cellIndex, dataIndex);
            });
        }

        public float GetScrollPositionForCellViewIndex(int cellViewIndex, CellViewPositionEnum insertPosition)
        {
            if (sizes.Count == 0) return 0;
            if (cellViewIndex >= sizes.Count) return contentSize;
            return insertPosition == CellViewPositionEnum.Before ? offsets[cellViewIndex] : offsets[cellViewIndex] + sizes[cellViewIndex];
        }

        public float GetScrollPositionForDataIndex(int dataIndex, CellViewPositionEnum insertPosition)
        {
            return GetScrollPositionForCellViewIndex(loop ? NumberOfCells + dataIndex : dataIndex, insertPosition);
        }

        public int GetCellViewIndexAtPosition(float position)
        {
            for (int i = sizes.Count - 1; i >= 0; i--)
                if (position >= offsets[i]) return i;
            return 0;
        }

        /// <summary>A velocity set on the list scrolls it, slowing down until it stops.</summary>
        void Update()
        {
            float v = LinearVelocity;
            if (Mathf.Abs(v) < 1f)
            {
                if (IsScrolling) SetScrolling(false);
                return;
            }
            if (!IsScrolling) SetScrolling(true);
            // This stub moves the list itself from the velocity and cuts the velocity to 0.135 of
            // itself per second. The library leaves the movement to the ScrollRect and watches the
            // velocity only for the scrolling state and snapping.
            ScrollPosition += (Vertical ? v : -v) * Time.deltaTime;
            LinearVelocity = v * Mathf.Pow(0.135f, Time.deltaTime);
            if (snapping && Mathf.Abs(LinearVelocity) < snapVelocityThreshold)
            {
                LinearVelocity = 0;
                Snap();
            }
        }

        void SetScrolling(bool scrolling)
        {
            IsScrolling = scrolling;
            if (scrollerScrollingChanged != null) scrollerScrollingChanged(this, scrolling);
        }
    }
}

/*
 * Checks the core helpers on a bare engine: the Singleton lookup, the listener calls of
 * EventDispatcher, EventTrigger's reuse and pointer forwarding, and GameObjectUtil's hierarchy
 * searches and edits.
 */
using CustomET;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class CoreTests : EngineTest
{
    [Fact]
    public void SingletonFindsTheSceneComponentOrCreatesOne()
    {
        var placed = new GameObject("placed").AddComponent<EventDispatcher>();
        Assert.Same(placed, EventDispatcher.Instance);
        // DestroyImmediate removes the component at once, so the next Instance call must build a
        // new one, named after the type.
        Object.DestroyImmediate(placed.gameObject);
        var created = EventDispatcher.Instance;
        Assert.NotSame(placed, created);
        Assert.Equal("EventDispatcher", created.name);
        Assert.Same(created, Singleton<EventDispatcher>.Instance);
    }

    [Fact]
    public void EventDispatcherCallsEachListenerUntilItIsRemoved()
    {
        var seen = new System.Collections.Generic.List<string>();
        EventDispatcherDelegate first = evt => seen.Add("first " + evt);
        EventDispatcherDelegate second = evt => seen.Add("second " + evt);
        IEventDispatcher dispatcher = EventDispatcher.Instance;
        dispatcher.AddListener("Hint", first);
        dispatcher.AddListener("Hint", second);
        // Listeners run in the order they were added. Dispatching "Nobody", which has no
        // listeners, adds nothing and must not throw.
        dispatcher.Dispatch("Hint", 1);
        dispatcher.RemoveListener("Hint", first);
        dispatcher.Dispatch("Hint", 2);
        dispatcher.RemoveListener("Hint", second);
        dispatcher.Dispatch("Hint", 3);
        dispatcher.Dispatch("Nobody", 4);
        Assert.Equal(new[] { "first 1", "second 1", "second 2" }, seen);
    }

    [Fact]
    public void EventTriggerIsReusedAndForwardsPointerEvents()
    {
        var go = new GameObject("btn");
        var trigger = EventTrigger.Get(go);
        // Get returns the trigger already on the object instead of adding a second one.
        Assert.Same(trigger, EventTrigger.Get(go));
        Assert.Single(go.GetComponents<EventTrigger>());

        int clicks = 0, selects = 0;
        PointerEventData dragged = null;
        trigger.onClick = e => clicks++;
        trigger.onDrag = e => dragged = e;
        trigger.onSelect = () => selects++;
        var data = new PointerEventData { delta = new Vector2(0, -400) };
        ExecuteEvents.Execute(go, data, ExecuteEvents.pointerClickHandler);
        ExecuteEvents.Execute(go, data, ExecuteEvents.dragHandler);
        ExecuteEvents.Execute(go, data, ExecuteEvents.selectHandler);
        // No pointer-up handler is set, so this event must change nothing.
        ExecuteEvents.Execute(go, data, ExecuteEvents.pointerUpHandler);
        Assert.Equal(1, clicks);
        Assert.Equal(1, selects);
        Assert.Same(data, dragged);
    }

    [Fact]
    public void GameObjectUtilWalksTheHierarchy()
    {
        var root = new GameObject("Root");
        var panel = new GameObject("Panel");
        panel.transform.SetParent(root.transform);
        var label = new GameObject("label");
        label.transform.SetParent(panel.transform);

        Assert.Same(label.transform, GameObjectUtil.FindName(root.transform, "label"));
        // FindChild reads a path starting from the direct children, so a grandchild's bare name
        // fails. FindName searches all descendants.
        Assert.Null(GameObjectUtil.FindChild(root.transform, "label"));
        Assert.Same(label.transform, GameObjectUtil.FindChild(root.transform, "Panel/label"));
        Assert.Null(GameObjectUtil.FindName(root.transform, "missing"));
        Assert.Equal("Root/Panel/label", GameObjectUtil.GetFullPath(label.transform));
        // GetChilds lists only direct children, not the grandchild label.
        Assert.Equal(new[] { panel }, GameObjectUtil.GetChilds(root));

        GameObjectUtil.SetLayerRecursive(root.transform, 5);
        Assert.Equal(5, label.layer);

        // The copy brings its child label with it under the new name.
        var copy = GameObjectUtil.AddChildToParent(root, panel, "Panel2");
        Assert.Equal("Panel2", copy.name);
        Assert.Same(root.transform, copy.transform.parent);
        Assert.NotNull(GameObjectUtil.FindChild(root.transform, "Panel2/label"));

        GameObjectUtil.RemoveAllChildren(root);
        // Destroyed children are gone only after a frame runs.
        Engine.Frame();
        Assert.Equal(0, root.transform.childCount);
        // Unity's == reports a destroyed object as null even though the reference is kept.
        Assert.True(label == null);
    }
}

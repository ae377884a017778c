/*
 * Checks the CustomET extension methods: click listeners found by name, string conversions that
 * fall back to defaults, rounding to a precision step, the DebugOpen log levels and the transform
 * helpers.
 */
using CustomET;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class ExtensionToolTests : EngineTest
{
    [Fact]
    public void ClickListenerIsSetOnTheNamedDescendantOrOnAPlaceholder()
    {
        var root = new GameObject("Win");
        var mid = new GameObject("bg");
        mid.transform.SetParent(root.transform);
        var button = new GameObject("BtnOk");
        button.transform.SetParent(mid.transform);
        PointerEventData clicked = null;

        // The listener is set on a grandchild found by name below an intermediate object.
        GameObject target = root.SetClickEventListener("BtnOk", e => clicked = e);
        var data = new PointerEventData();
        ExecuteEvents.Execute(button, data, ExecuteEvents.pointerClickHandler);
        Assert.Same(button, target);
        Assert.Same(data, clicked);

        GameObject missing = root.SetClickEventListener("Nothing", e => { });
        // A missing name gives a new placeholder under root rather than null.
        Assert.Equal("nullGameObject", missing.name);
        Assert.Same(root.transform, missing.transform.parent);
    }

    [Fact]
    public void FailedConversionsGiveDefaultsInPlace()
    {
        Assert.Equal(0, "x".ToInt());
        Assert.Equal(0f, "".ToFloat());
        Assert.False("1".ToBool());
        // An element that fails to parse becomes 0 in its own slot, so the array keeps three
        // entries.
        Assert.Equal(new[] { 1, 0, 3 }, "1,x,3".ToArray<int>(','));
        Assert.Null("".ToArray<int>(','));
        Assert.Equal(new Vector3(1, 2, 0), "1,2".ToVector3(','));
        Assert.Equal(Vector3.zero, "1.2".ToVector3('.'));
        Assert.Equal(Vector3.zero, "".ToVector3(','));
        Assert.Equal(new Color(), ((string)null).ToColor(','));
        Assert.Equal(new[] { new Vector3(1, 2, 3), new Vector3(4, 5, 0) }, "1,2,3;4,5".ToArray(';', ','));
        Assert.Equal(LogType.Warning, "Warning".ToEnum<LogType>());
        // Parsing is case-sensitive: "warning" fails and gives default(LogType), which is Error,
        // value 0.
        Assert.Equal(LogType.Error, "warning".ToEnum<LogType>());
        // Even "1" gives 0 for int, a type that is not an enum.
        Assert.Equal(0, "1".ToEnum<int>());
        Assert.Equal("1,2,3", new[] { 1, 2, 3 }.ToString(','));
        Assert.Equal(new[] { 5 }, ((int[])null).AddItem(5));
    }

    [Fact]
    public void PrecisionRoundsHalfUpAndCarriesIntoTheIntegerPart()
    {
        // 2.996 rounds to 3.00, with the carry moving into the integer part. The digits after the
        // point follow the step: two for 0.01, three for 0.001.
        Assert.Equal("3.00", 2.996f.SetPrecisionToString(0.01f));
        Assert.Equal("3.14", 3.14159f.SetPrecisionToString(0.01f));
        Assert.Equal("1.05", 1.046f.SetPrecisionToString(0.01f));
        Assert.Equal("-3.00", (-2.996f).SetPrecisionToString(0.01f));
        // Negatives round by magnitude and keep their sign, so -0.996 becomes -1.00.
        Assert.Equal("-1.00", (-0.996f).SetPrecisionToString(0.01f));
        Assert.Equal("1.500", 1.5f.SetPrecisionToString(0.001f));
        Assert.Equal("4.00", 4f.SetPrecisionToString(0.01f));
        Assert.Equal("10", 12.9f.SetPrecisionToString(5));
        Assert.Equal(3.14f, 3.14159f.SetPrecision(0.01f));
    }

    [Fact]
    public void DebugOpenSwitchesLoggingAndItsFilter()
    {
        ExtensionTool.DebugOpen(0);
        // Level 0 blocks even errors; 1 lets errors through but not warnings; 3 lets plain logs
        // through.
        Assert.False(Debug.unityLogger.IsLogTypeAllowed(LogType.Error));
        ExtensionTool.DebugOpen(1);
        Assert.True(Debug.unityLogger.IsLogTypeAllowed(LogType.Error));
        Assert.False(Debug.unityLogger.IsLogTypeAllowed(LogType.Warning));
        ExtensionTool.DebugOpen(3);
        Assert.True(Debug.unityLogger.IsLogTypeAllowed(LogType.Log));
    }

    [Fact]
    public void TransformHelpersKeepTheOtherAxes()
    {
        var parent = new GameObject("p");
        parent.transform.position = new Vector3(10, 0, 0);
        var child = new GameObject("c");
        child.transform.SetParent(parent.transform, false);
        child.SetLocalPos(1, 2, 3);
        child.transform.SetPosX(0);
        // SetPosX sets world x. With the parent at x 10, the local x becomes -10, while y and z
        // stay 2 and 3.
        Assert.Equal(new Vector3(-10, 2, 3), child.transform.localPosition);
        child.transform.ResetLocalTransformation();
        Assert.Equal(Vector3.zero, child.transform.localPosition);
        Assert.Null(child.transform.FindComponentInParents<Camera>());
    }
}

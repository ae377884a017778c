/*
 * Drives SceneMgr and MainSceneMgr by raising EasyTouch gestures and running engine frames, then
 * checks the target point CurPos, the camera's position and field of view, and calls into Lua.
 * Manager makes each manager on a new camera and keeps that camera in the camera field for the
 * assertions, so every test calls it before reading camera. Swipe builds a gesture pressed at
 * (640, 360) by default, with a position delta ten times its swipe vector.
 */
using System.Collections.Generic;
using HedgehogTeam.EasyTouch;
using UnityEngine;
using Xunit;

public class CameraTests : GameTest
{
    Transform camera;

    /// <summary>A manager on an object whose camera is set before it wakes, as the scene sets it.</summary>
    T Manager<T>(Vector3 cameraAt) where T : MonoBehaviour
    {
        camera = new GameObject("Camera", typeof(Camera)).transform;
        camera.position = cameraAt;
        var go = new GameObject("Scene");
        // Unity runs Awake on an inactive object only when it is activated, so the object stays
        // inactive until CameraTran is set and the manager wakes with its camera already in place.
        go.SetActive(false);
        var mgr = go.AddComponent<T>();
        typeof(T).GetField("CameraTran").SetValue(mgr, camera);
        go.SetActive(true);
        Engine.Frame();
        return mgr;
    }

    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 0.02f, expected + " expected, got " + actual);
    }

    static Gesture Swipe(float x, float y, float atX = 640)
    {
        return new Gesture { swipeVector = new Vector2(x, y), position = new Vector2(atX, 360), deltaPositionVector2 = new Vector2(x * 10, y * 10) };
    }

    [Fact]
    public void SwipeMovesTheCameraTowardItsTargetAndStopsAtTheBounds()
    {
        var mgr = Manager<SceneMgr>(new Vector3(0, 10, 0));
        mgr.xMin = -5; mgr.xMax = 5; mgr.yMin = -5; mgr.yMax = 5;
        EasyTouch.Raise(EasyTouch.EvtType.On_Swipe, Swipe(1, 0));
        Assert.Equal(new Vector3(100 / 60f, 10, 0), mgr.CurPos);
        Engine.RunUntil(() => false, 0.2f);
        Assert.InRange(camera.position.x, 0.1f, 100 / 60f);
        // Thirty drags push the target far past the ±5 bounds on both axes. The expected end of
        // (5, 10, 5) shows the camera clamped to xMax and yMax, with the y bounds acting on z.
        for (int i = 0; i < 30; i++) EasyTouch.Raise(EasyTouch.EvtType.On_Drag, Swipe(0.6f, 0.8f));
        Engine.RunUntil(() => mgr.CurPos == Vector3.zero, 5f);
        Near(new Vector3(5, 10, 5), camera.position);

        // Outside the screen the swipe is ignored, and its movement is taken off the next one.
        EasyTouch.Raise(EasyTouch.EvtType.On_Swipe, Swipe(-1, 0, -10));
        Assert.Equal(Vector3.zero, mgr.CurPos);
        // Expected x offset: this swipe's -1 less the ignored swipe's delta of -10 gives 9, and 9
        // times 100/60 is 15. Added to the camera at x 5 that gives about 20, past xMax, so the
        // target itself is not held to the bounds.
        EasyTouch.Raise(EasyTouch.EvtType.On_Swipe, Swipe(-1, 0));
        Near(camera.position + new Vector3(-1 + 10, 0, 0) * 100 / 60f, mgr.CurPos);
    }

    [Fact]
    public void SetInitPosShiftsTheBounds()
    {
        var mgr = Manager<SceneMgr>(new Vector3(1, 10, 1));
        mgr.xMin = -5; mgr.xMax = 5; mgr.yMin = -5; mgr.yMax = 5;
        mgr.SetInitPos(new Vector3(4, 10, -2));
        Assert.Equal(new Vector3(4, 10, -2), camera.position);
        // The bounds move by the new position minus the old camera position. x moves by 4 - 1 = 3,
        // so -5..5 becomes -2..8. The y bounds follow z and move by -2 - 1 = -3, so -5..5 becomes
        // -8..2.
        Assert.Equal(new[] { -2f, 8f, -8f, 2f }, new[] { mgr.xMin, mgr.xMax, mgr.yMin, mgr.yMax });
    }

    [Fact]
    public void RemoveDragFocusesOnTheTargetThenFollowsItUntilAddDrag()
    {
        var mgr = Manager<SceneMgr>(new Vector3(0, 10, 0));
        mgr.xMin = -50; mgr.xMax = 50; mgr.yMin = -50; mgr.yMax = 50;
        mgr.focusTarget = new GameObject("Hero").transform;
        mgr.focusTarget.localPosition = new Vector3(2, 4, 0);
        mgr.removeDrag();
        EasyTouch.Raise(EasyTouch.EvtType.On_Swipe, Swipe(1, 0));
        Assert.Equal(Vector3.zero, mgr.CurPos);
        Engine.RunUntil(() => false, 0.2f);
        // The target's x goes to the camera's x and its y to the camera's z, while the camera
        // keeps its height of 10. So (2, 4, 0) gives (2, 10, 4).
        Assert.Equal(new Vector3(2, 10, 4), camera.localPosition);
        mgr.focusTarget.localPosition = new Vector3(-3, 1, 0);
        Engine.Frame();
        Assert.Equal(new Vector3(-3, 10, 1), camera.localPosition);

        mgr.addDrag();
        mgr.focusTarget.localPosition = new Vector3(7, 7, 0);
        EasyTouch.Raise(EasyTouch.EvtType.On_Swipe, Swipe(1, 0));
        Engine.RunUntil(() => mgr.CurPos == Vector3.zero, 5f);
        Near(new Vector3(-3 + 100 / 60f, 10, 1), camera.localPosition);
    }

    [Fact]
    public void TapSendsThePickedObjectsNameToLua()
    {
        StartLua();
        Engine.RunUntil(() => Events().Contains("OnInitSucceed"));
        lua.DoString(@"function GameMgr.EventBrocast(evt, name) log(evt .. ' ' .. name) end
            MainMenu = { IntoMain = { OpenSystem = function(name) log('open ' .. name) end } }
            events = {}");
        Manager<SceneMgr>(new Vector3(0, 10, 0));
        var tower = new GameObject("Tower");
        EasyTouch.Raise(EasyTouch.EvtType.On_SimpleTap, new Gesture { pickedObject = tower });
        EasyTouch.Raise(EasyTouch.EvtType.On_SimpleTap, new Gesture());
        Object.Destroy(GameObject.Find("Scene"));
        // Destroy is deferred to the end of the frame, so a frame runs before the main-scene
        // manager is made. The expected list shows that the destroyed SceneMgr no longer answers
        // the last tap.
        Engine.Frame();
        Manager<MainSceneMgr>(new Vector3(0, 10, 0));
        EasyTouch.Raise(EasyTouch.EvtType.On_SimpleTap, new Gesture { pickedObject = tower });
        Assert.Equal("click_scene_obj Tower,open Tower", Events());
    }

    [Fact]
    public void MainSceneSwipeMovesTheTargetFromTheCameraByEachSwipe()
    {
        var mgr = Manager<MainSceneMgr>(new Vector3(0, 10, 0));
        EasyTouch.Raise(EasyTouch.EvtType.On_Swipe, Swipe(0, 1));
        // In MainSceneMgr the swipe's y goes to world y at 75 per unit. A second swipe, with no
        // frame between, adds another 75.
        Assert.Equal(new Vector3(0, 10 + 75, 0), mgr.CurPos);
        EasyTouch.Raise(EasyTouch.EvtType.On_Swipe, Swipe(0, 1));
        Assert.Equal(new Vector3(0, 10 + 150, 0), mgr.CurPos);
    }

    [Fact]
    public void PinchChangesTheFieldOfViewWithin30To80()
    {
        Manager<MainSceneMgr>(Vector3.zero);
        var cam = camera.GetComponent<Camera>();
        EasyTouch.Raise(EasyTouch.EvtType.On_Pinch, new Gesture { deltaPinch = 600 });
        // A pinch of 600 lowers the default 60 by 600 / 60 * 2 = 20, giving 40. The huge pinches
        // below hit the 30 and 80 limits.
        Assert.Equal(60 - 600 / 60f * 2, cam.fieldOfView, 3);
        EasyTouch.Raise(EasyTouch.EvtType.On_Pinch, new Gesture { deltaPinch = 60000 });
        Assert.Equal(30f, cam.fieldOfView);
        EasyTouch.Raise(EasyTouch.EvtType.On_Pinch, new Gesture { deltaPinch = -60000 });
        Assert.Equal(80f, cam.fieldOfView);
    }

    [Fact]
    public void RectAreaHoldsPointsInsideItsFourCorners()
    {
        var mgr = Manager<MainSceneMgr>(Vector3.zero);
        var rect = new List<Vector3> { new Vector3(0, 10), new Vector3(0, 0), new Vector3(10, 10), new Vector3(10, 0) };
        Assert.True(mgr.IsInRectArea(rect, new Vector3(5, 5)));
        Assert.False(mgr.IsInRectArea(rect, new Vector3(11, 5)));
        Assert.False(mgr.IsInRectArea(rect, new Vector3(5, -1)));
        Assert.False(mgr.IsInRectArea(rect.GetRange(0, 3), new Vector3(5, 5)));
    }
}

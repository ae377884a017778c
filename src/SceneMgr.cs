/*
 * Drives the scene camera: LateUpdate eases it toward CurPos, clamped to the x and z limits, or,
 * while following, copies the focus target's position. removeDrag drops drag and swipe input and
 * tweens to the target before following starts; addDrag restores the input and ends following.
 * Taps on scene objects go to Lua, and IsInRectArea tests a point against four corners.
 */
using UnityEngine;
using HedgehogTeam.EasyTouch;
using DG.Tweening;
using System.Collections.Generic;

/// <summary>
/// 摄像机滑屏
/// </summary>
public partial class SceneMgr : Singleton<SceneMgr>
{
	public Transform CameraTran;
	/// <summary>
	/// 终点
	/// </summary>
	public Vector3 CurPos = Vector3.zero;
	/// <summary>
	/// 起始坐标
	/// </summary>
	private Vector3 BackPos = Vector3.zero;
	/// <summary>
	/// 进入起始坐标
	/// </summary>
	private Vector3 LastInPos = Vector3.zero;
	/// <summary>
	/// 滑动速度
	/// </summary>
	[Header("滑动速度")]
	public int SpeedSwipe = 100;
	private Vector3 GapVec = Vector3.zero;
	private Transform TargetTran;

	private Tweener tw;

	/// <summary>
	/// 左上角X坐标
	/// </summary>
	[Header("限制最小值")]
	public float xMin;

	/// <summary>
	/// 右下角X坐标
	/// </summary>
	[Header("限制最大值")]
	public float xMax;
	/// <summary>
	/// 左上角Y坐标
	/// </summary>
	[Header("限制最小值")]
	public float yMin;

	/// <summary>
	/// 右下角Y坐标
	/// </summary>
	[Header("限制最大值")]
	public float yMax;


	public Transform focusTarget;

	private bool isFollow;

	private void Awake()
	{
		BackPos = CameraTran.position;
	}

	private void LateUpdate()
	{
		if (isFollow)
		{
			
			Vector3 target = CameraTran.localPosition;
			target.x = focusTarget.localPosition.x;
			// The target's local y feeds the camera's z, keeping the camera's own y.
			target.z = focusTarget.localPosition.y;
			CameraTran.localPosition = target;
		}
		else
		{
			// Vector3.zero stands for no target; it is reset once the camera is within 0.01 units.
			if (CurPos != Vector3.zero)
			{
				CurPos.x = Mathf.Clamp(CurPos.x, xMin, xMax);
				CurPos.z = Mathf.Clamp(CurPos.z, yMin, yMax);
				if (Vector3.Distance(CameraTran.position, CurPos) > 0.01f)
				{
					LastInPos = CameraTran.position;
					// Moving deltaTime×10 of the gap each frame, about a sixth at 60 fps, slows
					// the camera as it nears CurPos.
					CameraTran.position = Vector3.Lerp(CameraTran.position, CurPos, Time.deltaTime * 10);
				}
				else
				{
					CurPos = Vector3.zero;
				}
			}
		}

	}

	void On_SimpleTap(Gesture gesture)
	{
		if (gesture.pickedObject != null)
		{
			TargetTran = gesture.pickedObject.transform;

			LuaMgr.Instance.CallLuaFuncSaved("GameMgr", "EventBrocast", "click_scene_obj", TargetTran.name);
		}
	}

	private void OnEnable()
	{
		if (BackPos != Vector3.zero)
		{
			CameraTran.position = BackPos;
			CurPos = Vector3.zero;
		}
		EasyTouch.On_Swipe += On_Swipe;
		EasyTouch.On_Drag += On_Swipe;
		EasyTouch.On_SimpleTap += On_SimpleTap;
	}

	private void OnDisable()
	{
		EasyTouch.On_Swipe -= On_Swipe;
		EasyTouch.On_Drag -= On_Swipe;
		EasyTouch.On_SimpleTap -= On_SimpleTap;
		if (tw != null)
		{
			tw.Kill();
		}
		
	}

	public void removeDrag()
	{
		EasyTouch.On_Swipe -= On_Swipe;
		EasyTouch.On_Drag -= On_Swipe;
		Focus();
	}

	void Focus()
	{
		Vector3 targetV3 = new Vector3(focusTarget.localPosition.x, CameraTran.localPosition.y, focusTarget.localPosition.y);
		CurPos = Vector3.zero;
		// isFollow turns on only when the 0.1 s tween completes; addDrag kills the tween, so a
		// pending follow never starts.
		tw = CameraTran.DOLocalMove(targetV3, 0.1f).OnComplete(() =>
		{
			isFollow = true;
		});
	}

	public void addDrag()
	{
		EasyTouch.On_Swipe += On_Swipe;
		EasyTouch.On_Drag += On_Swipe;
		if (tw != null)
		{
			tw.Kill();
		}
		isFollow = false;
	}

	/// <summary>
	/// 设置起点坐标，并修正限制坐标
	/// </summary>
	public void SetInitPos(Vector3 pos)
	{
		CameraTran.localPosition = pos;

		Vector3 v3 = CameraTran.position;
		var xgap = v3.x - BackPos.x;
		var zgap = v3.z - BackPos.z;

		// The limits move with the start point, so moving x from 0 to 5 turns xMin -10 and xMax 10
		// into -5 and 15.
		xMin += xgap;
		xMax += xgap;
		yMin += zgap;
		yMax += zgap;
		
		BackPos = CameraTran.position;

	}


	public bool IsInRectArea(List<Vector3> rect, Vector3 pos)
	{
		if (rect.Count != 4) return false;

		var a = rect[0] - rect[1];
		var b = pos - rect[1];
		var c = rect[2] - rect[3];
		var d = pos - rect[3];
		var e = rect[2] - rect[0];
		var f = pos - rect[0];
		var g = rect[3] - rect[1];

		// Each product is negative only when pos lies strictly between opposite edges, 1→0 against
		// 3→2 and 0→2 against 1→3; corners (0,0,1),(0,0,0),(1,0,1),(1,0,0) with pos (0.5,0,0.5)
		// give −0.25 twice, so the result is true.
		var firstPair = Vector3.Dot(Vector3.Cross(a, b), Vector3.Cross(c, d));
		var secondPair = Vector3.Dot(Vector3.Cross(e, f), Vector3.Cross(g, b));
		if (firstPair < 0 && secondPair < 0)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
}

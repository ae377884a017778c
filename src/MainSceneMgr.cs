/*
 * Pans the main-scene camera vertically by swipe or drag, zooms it by pinch and opens a system
 * when an object is tapped. The gesture handlers move a target, CurPos, and FixedUpdate eases the
 * camera toward it while the camera stays inside the quadrilateral CameraRect. Once the camera
 * leaves it, the target snaps back to the last position inside. A zero vector means no target.
 */
using UnityEngine;
using System.Collections.Generic;
using HedgehogTeam.EasyTouch;
using DG.Tweening;

public class MainSceneMgr : Singleton<MainSceneMgr>
{
	//当前的摄像机主位置
	public Vector3 CurPos = Vector3.zero;
	//备份摄像机主位置
	private Vector3 BackPos = Vector3.zero;
	//摄像机在屏幕区域内的最后位置
	private Vector3 LastInPos = Vector3.zero;
	//摄像机拖动左-上-右-下范围
	[Header("摄像机范围（左上-右上-左下-右下）")]
	public List<Vector3> CameraRect = new List<Vector3>(4);
	[Header("滑动速度")]
	public int SpeedSwipe = 75;
	[Header("缩放速度")]
	public int SpeedPinch = 2;

    public Transform CameraTran;
    private Transform TargetTran;

	/// <summary>
	/// Finger movement made off-screen; it is subtracted from the next swipe so it does not move
	/// the camera.
	/// </summary>
	private Vector3 GapVec = Vector3.zero;  //滑动拖拽误考虑

    [Header("是否取消拖动限制")]
    public bool IsOpenDray = false;

	void Awake()
	{
	}

	void Start()
	{
        BackPos = CameraTran.position;

	}
	void FixedUpdate()
	{
		// A target exactly at the origin is treated as no target.
		if (CurPos != Vector3.zero)
		{
			if(Vector3.Distance(CameraTran.position, CurPos) > 0.001f)
			{
				if (IsInRectArea(CameraRect, CameraTran.position) || IsOpenDray)
				{
					LastInPos = CameraTran.position;
					CameraTran.position = Vector3.Lerp(CameraTran.position, CurPos, Time.deltaTime * 16f);
				}
				else
				{
					CurPos = LastInPos;
					CameraTran.position = Vector3.Lerp(CameraTran.position, CurPos, Time.deltaTime * 20f);
				}
			}
			else
			{
				CurPos = Vector3.zero;
			}
		}
	}

	#region 挂载事件	
	//单体选中
	private void On_SimpleTap(Gesture gesture)
	{
        if (gesture.pickedObject != null)
		{
            TargetTran = gesture.pickedObject.transform;
            Singleton<LuaMgr>.Instance.CallLuaFuncSaved("MainMenu.IntoMain", "OpenSystem", TargetTran.name);
		}
	}
	//滑动
	private void On_Swipe(Gesture gesture)
	{
		//要减掉手滑动超出范围产生的误差
		Vector3 swipeVec = new Vector3(gesture.swipeVector.x, gesture.swipeVector.y, 0f) - GapVec;
		GapVec = Vector3.zero;
		if (!IsInRectArea(new List<Vector3>()
			{
				new Vector3(0, Screen.height),
				new Vector3(0,0), new Vector3(Screen.width, Screen.height),
				new Vector3(Screen.width, 0f)
			}, gesture.position))
		{
			GapVec = new Vector3(gesture.deltaPositionVector2.x, gesture.deltaPositionVector2.y);
			return;
		}
		//没有终点时从摄像机当前位置出发
		if (CurPos == Vector3.zero)
		{
			CurPos = CameraTran.position;
		}
		// Only the vertical component moves the camera; horizontal swipes are ignored.
		CurPos += new Vector3(0, swipeVec.y * SpeedSwipe, 0);
	}
	//缩放
	private void On_Pinch(Gesture gesture)
	{
		var cam = CameraTran.GetComponent<Camera>();
		var dampen = cam.fieldOfView - gesture.deltaPinch * Time.deltaTime * SpeedPinch;
		// Example: fov 60, deltaPinch 10, deltaTime 0.02 and speed 2 give 59.6; the result stays
		// between 30 and 80.
		dampen = Mathf.Clamp(dampen, 30f, 80f);
		cam.fieldOfView = dampen;
	}

	void OnEnable()
	{
		// BackPos is still zero on the first enable because Start runs afterwards; later enables
		// reset the camera to its start.
		if (BackPos != Vector3.zero)
		{
			CameraTran.position = BackPos;
			CurPos = Vector3.zero;
		}
		EasyTouch.On_Swipe += On_Swipe;
        EasyTouch.On_Drag += On_Swipe;
		EasyTouch.On_SimpleTap += On_SimpleTap;
		EasyTouch.On_Pinch += On_Pinch;
	}

	void OnDisable()
	{
		EasyTouch.On_Swipe -= On_Swipe;
		EasyTouch.On_Drag -= On_Swipe;
		EasyTouch.On_SimpleTap -= On_SimpleTap;
		EasyTouch.On_Pinch -= On_Pinch;
	}
	#endregion

	//判断点是否在四边形区域的算法 (四边形区域的四个顶点坐标向量，点的坐标向量)
	public bool IsInRectArea(List<Vector3> rect, Vector3 pos)
	{
		if (rect.Count != 4)
		{
			return false;
		}
		//左上-左下
		Vector3 a = rect[0] - rect[1];
		Vector3 c = pos - rect[1];
		//右下-右上
		Vector3 b = rect[2] - rect[3];
		Vector3 d = pos - rect[3];
		//右上-左上
		Vector3 e = rect[2] - rect[0];
		Vector3 f = pos - rect[0];
		//左下-右下
		Vector3 g = rect[3] - rect[1];

		// Points [0],[1] form one side and [2],[3] the opposite side, and opposite cross signs put
		// the point between each pair of edges. A point lying on an edge fails. For the 100x100
		// screen and (50,50), the first dot product is -25000000.
		if (Vector3.Dot(Vector3.Cross(a, c), Vector3.Cross(b, d)) < 0 && Vector3.Dot(Vector3.Cross(e, f), Vector3.Cross(g, c)) < 0)
		{
			return true;
		}
		return false;
	}
}

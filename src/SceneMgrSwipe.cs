/*
 * Moves CurPos, the camera's target point, by each swipe, with screen x and y becoming world x and
 * z. A swipe ending off screen is dropped, and its delta is kept in GapVec for the next swipe to
 * subtract.
 */
using UnityEngine;
using HedgehogTeam.EasyTouch;
using System.Collections.Generic;

public partial class SceneMgr
{
	/// <summary>
	/// 滑动：移动摄像机的终点，地图的y对应世界的z
	/// </summary>
	void On_Swipe(Gesture gesture)
	{
		//要减掉手滑动超出屏幕产生的误差
		Vector3 swipeVec = new Vector3(gesture.swipeVector.x, gesture.swipeVector.y, 0f) - GapVec;
		GapVec = Vector3.zero;
		if (!IsInRectArea(new List<Vector3>()
			{
				new Vector3(0, Screen.height),
				new Vector3(0, 0), new Vector3(Screen.width, Screen.height),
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
		CurPos += new Vector3(swipeVec.x, 0, swipeVec.y) * SpeedSwipe * Time.deltaTime;
	}
}

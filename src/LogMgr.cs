/*
 * Shows the in-game debug console if the player enabled it before, or after a fast downward drag
 * on this object. The choice is kept in PlayerPrefs, so later launches open the console in Awake.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using CustomET;

public class LogMgr : MonoBehaviour
{
    public bool OpenLog = false;
    void Awake()
    {
        OpenLog = PlayerPrefs.GetInt("IsOpenLogUI", 0) == 1;
        if(!OpenLog)
        {
            ExtensionTool.DebugOpen(0);
            return;
        }
        AddLogWin();
    }

    void Start()
    {
        //添加拖动事件
        CustomET.EventTrigger.Get(gameObject).onDrag = OnDrag;
    }

    /// <summary>
    /// 拖动触发显示调试
    /// </summary>
    void OnDrag(PointerEventData eventData)
    {
        //delta.y < 0  往下拖动   //delta.x < 30  往右拖动
        if (eventData.delta.y > -300 || Mathf.Abs(eventData.delta.x) > 30)
        {
            return;
        }
        if (OpenLog)
        {
            return;
        }
        OpenLog = true;
        ToShowLog();
        print("log is opening");
    }

    /// <summary>
    /// 输出日志显示
    /// </summary>
    private void ToShowLog()
    {
        PlayerPrefs.SetInt("IsOpenLogUI", 1);
        ExtensionTool.DebugOpen(3);
        AddLogWin();
    }

    /// <summary>
    /// 添加日志窗口
    /// </summary>
    private void AddLogWin()
    {
        GameObject go = Instantiate(Resources.Load<GameObject>("IngameDebugConsole"));
        go.AddComponent<ShowFPS>();
        go.AddComponent<LogCommand>();
    }
    
}

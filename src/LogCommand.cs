/*
 * Adds an in-game console command "net" that calls the Lua function SwitchLog in Net.
 */
using UnityEngine;
using IngameDebugConsole;

public class LogCommand : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        DebugLogConsole.AddCommandInstance("net", "打开/关闭 网络日志", "NetOpen", this);
    }
    void NetOpen()
    {
        Singleton<LuaMgr>.Instance.CallLuaFunc("Net", "SwitchLog");
    }

}

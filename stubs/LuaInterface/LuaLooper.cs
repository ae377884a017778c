// Replacement for tolua's LuaInterface: LuaLooper calls Lua's global Update, LateUpdate and
// FixedUpdate each frame where the scripts define them, and lets delayed disposals happen.
using UnityEngine;

namespace LuaInterface
{
    public class LuaLooper : MonoBehaviour
    {
        public LuaState luaState = null;

        void Call(string name)
        {
            if (luaState == null) return;
            LuaFunction func = luaState.GetFunction(name);
            if (func == null) return;
            func.Call(Time.deltaTime);
            func.Dispose();
        }

        void Update() { Call("Update"); }
        void FixedUpdate() { Call("FixedUpdate"); }

        void LateUpdate()
        {
            Call("LateUpdate");
            if (luaState != null) luaState.Collect();
        }
    }
}

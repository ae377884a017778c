-- 游戏入口：LuaMgr 在脚本包加载后调用 Main
require "Login.SdkInterface"

function Main()
    print("Game.Main")
    SdkMgr.SDKInit()
end

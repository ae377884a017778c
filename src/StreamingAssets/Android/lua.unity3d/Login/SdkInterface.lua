-- 渠道SDK的回调：SDKInterface.HandleMessage 按 functionName 调用这里的函数，参数为消息的JSON
Login = Login or {}
local SdkInterface = {}
Login.SdkInterface = SdkInterface

local function report(name)
    return function(msg)
        print("SdkInterface." .. name .. " " .. tostring(msg))
    end
end

SdkInterface.OnInitSucceed = report("OnInitSucceed")
SdkInterface.OnLoginSucceed = report("OnLoginSucceed")
SdkInterface.OnLoginFailed = report("OnLoginFailed")
SdkInterface.OnLogoutSucceed = report("OnLogoutSucceed")
SdkInterface.OnSwitchAccountSuccess = report("OnSwitchAccountSuccess")
SdkInterface.OnBuyProductSucceed = report("OnBuyProductSucceed")
SdkInterface.OnAppleBuyProductSucceed = report("OnAppleBuyProductSucceed")

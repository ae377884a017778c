/*
 * A singleton for iOS whose SDK methods have empty bodies; CallGetChannel returns an empty string.
 */
using UnityEngine;
using MiniJSON;

public class PlatformIOS : Singleton<PlatformIOS>
{
    public void CallInit()
    {
    }

    public void CallLogin()
    {
    }

    public void CallLoginOut()
    {
    }

    public void CallExit()
    {
    }

    public void CallPay(string str)
    {
    }

    public void CallUpdatePlayerInfo(string info)
    {
    }

    public string CallGetChannel()
    {
        return "";
    }
}

// Stand-in for the quicksdk channel SDK (sign-in and billing, not rebuilt). It answers on a
// later frame through the listener, as the real SDK does: init succeeds; login reports the user
// in its settings (QuickSDK.User), else a failure; logout and exit succeed; pay answers unpaid
// (onPayFailed) unless a test's own call sets PaySucceeds; config values, channel type and name
// come from its settings. Role reports are logged.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace quicksdk
{
    /// <summary>
    /// Each call queues an answer tagged with the current frame. A Runner object, made on first use
    /// and kept across scene loads, runs those answers from its Update on a later frame, and only
    /// while a listener is set. If that object is gone, the next call clears the queue before a new
    /// one is made.
    /// </summary>
    public class UserInfo
    {
        public string uid;
        public string userName;
        public string token;
    }

    public class ErrorMsg
    {
        public string errMsg;
    }

    public class PayResult
    {
        public string orderId;
        public string cpOrderId;
        public string extraParam;
    }

    public class GameRoleInfo
    {
        public string gameRoleBalance, gameRoleID, gameRoleLevel, gameRoleName, partyName, serverID, serverName, vipLevel;
        public override string ToString() { return string.Format("role {0} ({1}) level {2} on server {3} {4}", gameRoleID, gameRoleName, gameRoleLevel, serverID, serverName); }
    }

    public class OrderInfo
    {
        public string goodsID, goodsName, cpOrderID, extrasParams;
        public double amount;
        public int count;
    }

    public abstract class QuickSDKListener : MonoBehaviour
    {
        public abstract void onInitSuccess();
        public abstract void onInitFailed(ErrorMsg message);
        public abstract void onLoginSuccess(UserInfo userInfo);
        public abstract void onSwitchAccountSuccess(UserInfo userInfo);
        public abstract void onLoginFailed(ErrorMsg errMsg);
        public abstract void onLogoutSuccess();
        public abstract void onSucceed(string infos);
        public abstract void onFailed(string message);
        public abstract void onPaySuccess(PayResult payResult);
        public abstract void onPayFailed(PayResult payResult);
        public abstract void onPayCancel(PayResult payResult);
        public abstract void onExitSuccess();
    }

    public class QuickSDK
    {
        // The stand-in's settings.
        public static UserInfo User;
        public static Dictionary<string, string> Config = new Dictionary<string, string>();
        public static int ChannelType;
        public static string ChannelName = "";
        public static bool HasExitDialog;
        /// <summary>Only a test's own call sets it; otherwise every payment answers unpaid.</summary>
        public static bool PaySucceeds;

        static readonly QuickSDK instance = new QuickSDK();
        readonly List<KeyValuePair<int, Action<QuickSDKListener>>> answers = new List<KeyValuePair<int, Action<QuickSDKListener>>>();
        QuickSDKListener listener;
        Runner runner;

        public static QuickSDK getInstance() { return instance; }

        public void setListener(QuickSDKListener l) { listener = l; }

        void Answer(Action<QuickSDKListener> answer)
        {
            if (!runner)
            {
                answers.Clear();
                var go = new GameObject("QuickSDK");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<Runner>();
            }
            answers.Add(new KeyValuePair<int, Action<QuickSDKListener>>(Time.frameCount, answer));
        }

        /// <summary>Delivers the answers of earlier frames once a listener is set.</summary>
        class Runner : MonoBehaviour
        {
            void Update()
            {
                var sdk = instance;
                if (!sdk.listener) return;
                foreach (var a in sdk.answers.ToArray())
                {
                    if (a.Key >= Time.frameCount) continue;
                    sdk.answers.Remove(a);
                    a.Value(sdk.listener);
                }
            }
        }

        public void init() { Answer(l => l.onInitSuccess()); }

        public void login()
        {
            var user = User;
            if (user != null) Answer(l => l.onLoginSuccess(user));
            else Answer(l => l.onLoginFailed(new ErrorMsg { errMsg = "login failed: no user" }));
        }

        public void logout() { Answer(l => l.onLogoutSuccess()); }
        public void exit() { Answer(l => l.onExitSuccess()); }
        public void exitGame() { Application.Quit(); }

        public void pay(OrderInfo order, GameRoleInfo role)
        {
            Debug.Log(string.Format("quicksdk pay {0} x{1} for {2}, order {3}: {4}", order.goodsName, order.count, order.amount, order.cpOrderID, role));
            var result = new PayResult { orderId = "", cpOrderId = order.cpOrderID, extraParam = order.extrasParams };
            if (PaySucceeds) Answer(l => l.onPaySuccess(result));
            else Answer(l => l.onPayFailed(result));
        }

        public void createRole(GameRoleInfo role) { Debug.Log("quicksdk createRole " + role); }
        public void enterGame(GameRoleInfo role) { Debug.Log("quicksdk enterGame " + role); }
        public void updateRole(GameRoleInfo role) { Debug.Log("quicksdk updateRole " + role); }
        public bool isChannelHasExitDialog() { return HasExitDialog; }

        public string getConfigValue(string key)
        {
            string value;
            return Config.TryGetValue(key, out value) ? value : "";
        }

        public int channelType() { return ChannelType; }
        public string channelName() { return ChannelName; }
    }
}

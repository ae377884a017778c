/*
 * Receives QuickSDK callbacks and turns them into JSON messages for SDKInterface: each public
 * listener override calls a private handler that puts the event name under functionName, adds user
 * or order fields, serializes the dictionary and sends it through SendMsg. The last logged-in or
 * switched user is kept so logout can report it. Init and pay failures are only printed, and pay
 * cancel, onSucceed and onFailed do nothing.
 */
using MiniJSON;
using System.Collections.Generic;
using quicksdk;
using UnityEngine;
using UnityEngine.UI;

public class QuickSDKHandle : QuickSDKListener
{
	/// <summary>
	/// Set by login and account switch, read by logout.
	/// </summary>
	UserInfo userInfo;
	private void Start()
	{
		UnityEngine.Debug.Log("quick  start ");
		// Every override below is reached because this component registers itself as the SDK's
		// listener.
		QuickSDK.getInstance().setListener(this);
	}

	private void InitSuccess()
	{
		print("OnInitSucceed//////");
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic["functionName"] = "OnInitSucceed";
		string json = Json.Serialize(dic);
		SendMsg(json);
	}

	private void InitFailed(string msg)
	{
		print("OnInitFailed//////" + msg);
	}

	private void LoginSuccess(UserInfo userInfo)
	{
		print("OnLoginSucceed//////");
		this.userInfo = userInfo;
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic["functionName"] = "OnLoginSucceed";
		// uid, userName and token go out as userId, userName and token; switch and logout use the
		// same keys.
		dic["userId"] = userInfo.uid;
		dic["userName"] = userInfo.userName;
		dic["token"] = userInfo.token;

		string json = Json.Serialize(dic);
		SendMsg(json);
	}

	private void LoginFailed(string msg)
	{
		print("OnLoginFailed//////" + msg);

		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic["functionName"] = "OnLoginFailed";
		dic["message"] = msg;
		string json = Json.Serialize(dic);
		SendMsg(json);
	}

	private void LogoutSuccess()
	{
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic["functionName"] = "OnLogoutSucceed";
		// Relies on an earlier login or switch, since userInfo is set only there.
		dic["userId"] = userInfo.uid;
		dic["userName"] = userInfo.userName;
		dic["token"] = userInfo.token;

		string json = Json.Serialize(dic);
		SendMsg(json);
	}

	private void PaySuccess(PayResult payResult)
	{
		 print("onPaySuccess//////orderId///////" + payResult.orderId);
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic["functionName"] = "OnBuyProductSucceed";
		// The SDK's order id and the game's cpOrderId are both sent, along with extraParam.
		dic["OrderID"] = payResult.orderId;
		dic["cpOrderId"] = payResult.cpOrderId;
		dic["extraParam"] = payResult.extraParam;
		string json = Json.Serialize(dic);
		SendMsg(json);
	}

	private void PayFailed(PayResult payResult)
	{
		 print("onPayFailed//////orderId///////");
		 print("orderId: " + payResult.orderId + ", cpOrderId: " + payResult.cpOrderId + " ,extraParam"+ payResult.extraParam);
	}
	private void SwitchAccountSuccess(UserInfo userInfo)
	{
		this.userInfo = userInfo;
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic["functionName"] = "OnSwitchAccountSuccess";

		dic["userId"] = userInfo.uid;
		dic["userName"] = userInfo.userName;
		dic["token"] = userInfo.token;

		string json = Json.Serialize(dic);
		SendMsg(json);
	}
	private void SendMsg(string json)
	{
		// Every event reaches SDKInterface through this one call, told apart only by its
		// functionName field.
		SDKInterface.Instance.OnMessage(json);
	}

	#region 回调接口

	public override void onInitSuccess() {
		  InitSuccess();
	}

	public override void onInitFailed(ErrorMsg message)
	{
		InitFailed(message.errMsg);
	}

	public override void onLoginSuccess(UserInfo userInfo) {
		LoginSuccess(userInfo);
	}

	public override void onSwitchAccountSuccess(UserInfo userInfo) {
		SwitchAccountSuccess(userInfo);
	}

	public override void onLoginFailed(ErrorMsg errMsg)
	{
		LoginFailed(errMsg.errMsg);
	}

	public override void onLogoutSuccess() {
		LogoutSuccess();
    }

    public override void onSucceed(string infos)
    {

    }

    public override void onFailed(string message)
    {

    }

    public override void onPaySuccess(PayResult payResult)
	{
		PaySuccess(payResult);
	}

	public override void onPayFailed(PayResult payResult)
	{
		PayFailed(payResult);
	}

	public override void onPayCancel(PayResult payResult)
	{
	}

	public override void onExitSuccess()
	{
		// Answers a successful SDK exit, reached from QuickPlatform.Exit, by calling the SDK's
		// exitGame.
		QuickSDK.getInstance().exitGame();
	}
	#endregion

}

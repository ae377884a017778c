/*
 * Singleton whose CanMakePay reports false and whose isAppPurchase flag starts false, while the
 * JSON of a successful purchase is logged and passed to SDKInterface.
 */
using UnityEngine;

public class AppStoreHelper : Singleton<AppStoreHelper>
{
    private static bool _isAppPurchase = false;
    public static bool isAppPurchase
    {
        get
        {
            return _isAppPurchase;
        }
    }

    public void Init()
    {
    }

    public void StartBuyProduct(string serverId, string orderId, string exInfo, string productId)
    {
    }

    public bool CanMakePay()
    {
        return false;
    }

    void BuyProductSuccess(string json)
    {
		Debug.Log("--------------buy success ---------" + json);
		// The JSON travels as the only element of the argument array, under the message name
		// OnAppleBuyProductSucceed.
		SDKInterface.HandleMessage("OnAppleBuyProductSucceed",new string[] { json });
	}

    void BuyProudctFailed(string productInfo)
    {
        Debug.Log("------------ buy failed ----------" + productInfo);
    }

    void DebugUnityMessage(string logMessage)
    {
        Debug.Log("----------------Debug : " + logMessage + "-------------------");
    }
}

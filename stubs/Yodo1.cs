// Stand-ins for the Yodo1 SDK (each payment unpaid unless a test sets paySucceeds) and TalkingData.
using System.Collections.Generic;
using UnityEngine;

public class Yodo1SDKManager : MonoBehaviour
{
    public enum VideoStatus { RELIVE }

    public static Yodo1SDKManager instance;
    public static event System.Action<Yodo1U3dConstants.PayEvent> PurchaseCallBack;
    public static bool paySucceeds, supportWechat;
    public Dictionary<string, float> prices = new Dictionary<string, float>();
    public bool IsOpenIapAdvert = true;
    public float PEIAdvertIntervalTime = 30;

    public Yodo1SDKManager() { instance = this; }
    public void QueryLossOrder() { Debug.Log("query lost orders"); }
    public void restorePurchases() { Debug.Log("restore purchases"); }
    public float GetPrice(string productId) { return prices.GetValueOrDefault(productId, -1); }
    public static bool isSupportWechat() { return supportWechat; }
    public static void showInterstitialAd(VideoStatus status) { Debug.Log("interstitial ad " + status); }

    public static void Pay(string productId)
    {
        PurchaseCallBack(paySucceeds ? Yodo1U3dConstants.PayEvent.PaySuccess : Yodo1U3dConstants.PayEvent.PayFail);
    }
}

public static class Yodo1U3dUtils
{
    public static string GetPublishChannelCode() { return "stand-in"; }
}

public static class Yodo1U3dConstants
{
    public enum PayEvent { PaySuccess, PayFail }
}

public static class TalkingData
{
    public static void ChargeRequest(params object[] request) { Debug.Log("TalkingData charge: " + string.Join(" ", request)); }
}

/*
 * Sells items through the Yodo1 SDK: prices come from the SDK, and a purchase remembers the item,
 * may first show a confirmation popup, logs a pending order to analytics, subscribes a result
 * callback and then calls the SDK's Pay. The callback unsubscribes itself and reports success to
 * the base class. On failure it may show an interstitial ad, and the isShowAD flag and a timer
 * coroutine limit how often that happens. On Start it keeps retrying the lost-order query once a
 * second until the SDK manager instance exists.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
 
public class StoreManager_Yodo1 : StoreManager
{
    /// <summary>
    /// Set by PurchaseProduct and read later by ConfirmePurchase and PurchaseCallBack, so only one
    /// purchase is tracked at a time.
    /// </summary>
    Item purchasingProduct = null;
    string orderId;
    /// <summary>
    /// Set when a failure ad is shown, and cleared by LockTime after the SDK's interval, so at most
    /// one such ad is shown per interval.
    /// </summary>
    private bool isShowAD = false;
    private bool m_billingSupported = true;
    public override bool IsBillingSupported
    {
        get { return m_billingSupported; }
    }

    public override bool IsRestoreTransactionsSupported
    {
        get { return true; }
    }

    public override void RestorePayment()
    {
    }
    void Start()
    {
        QueryLossOrder();
    }
   /// <summary>
   /// Invoke calls this method again by its name string, so that string must match the method name.
   /// </summary>
   void QueryLossOrder()
    {
        if (Yodo1SDKManager.instance)
        {
            Yodo1SDKManager.instance.QueryLossOrder();
        }
        else
        {
            Invoke("QueryLossOrder", 1.0f);
        }
    }
    public override void RestoreTransactions()
    {
        Yodo1SDKManager.instance.restorePurchases();
    }

    public override bool GetProductFormattedCost(Item product, ref string cost, ref string currency)
    {
        float money = Yodo1SDKManager.instance.GetPrice(product.ProductID);
        // A price of -1 from the SDK means no price: the method returns false and leaves cost and
        // currency unchanged.
        if (money == -1)
        {
            return false;
        }

        cost = money.ToString();
        currency = "元";
        return true;
    }
    public override bool CanPurchaseProduct(Item product)
    {
        return true;
    }

    public override void LoadProductList(string[] productIds) { }

    void ConfirmePurchase()
    {
        // Items that are not gifts report 1 as the reward coin to the analytics call.
        double rewardCoin = 1;
        if(purchasingProduct is Item_Product_Gift)
        {
            rewardCoin = (purchasingProduct as Item_Product_Gift).Reward.coin;
        }
       
        if (purchasingProduct)
        {
            // The id is "Yodo1" followed by the local time to the second, in yyyyMMddHHmmss form.
            orderId = "Yodo1" + DateTime.Now.ToString("yyyyMMddHHmmss");
            TalkingDataPurchaseingWaitConfirmCallBack(orderId, purchasingProduct.ProductID, purchasingProduct.MoneyCost, "CNY", rewardCoin, Yodo1U3dUtils.GetPublishChannelCode());
            // The callback is subscribed before Pay, and PurchaseCallBack removes it again, so
            // each purchase adds exactly one handler.
            Yodo1SDKManager.PurchaseCallBack += PurchaseCallBack;
            Yodo1SDKManager.Pay(purchasingProduct.ProductID); 
          
        }
        else
        {
            HandlePurchaseProductFailed("error");
        }
    }

    void CancelPurchase()
    {
        HandlePurchaseProductFailed("__cancel");
    }

    public override void PurchaseProduct(string productId, bool showConfirm = false, string title = "")
    {
        Item product = ItemManager.Instance.FindProduct(productId);
        purchasingProduct = product;  //购买货币对象
        if (!showConfirm)
        {
            ConfirmePurchase();
            return;
        }
        string name = product.DisplayName + "_AND";
        string str = string.Format(GUIUtils.GetTermTranslation("YODO1_BUY_CONFIRM_DES"),
            product.MoneyCost, GUIUtils.GetTermTranslation(name));
        // When WeChat is supported, the popup shows only the title and a single button that is
        // wired to CancelPurchase.
        if (Yodo1SDKManager.isSupportWechat())
        {
            GameTools.PopWindows(string.Empty, title,
                new GUIPiece_Tip.delegateDo(CancelPurchase),
                null,GUIPiece_Tip.ETipType.singleButton);
        }
        else
        {
            GameTools.PopWindows(title, str,
               new GUIPiece_Tip.delegateDo(ConfirmePurchase),
               new GUIPiece_Tip.delegateDo(CancelPurchase),
               GUIPiece_Tip.ETipType.buyButton);
        }
    }

    public void PurchaseCallBack(Yodo1U3dConstants.PayEvent result)
    {
        GUIPiece.Get<GUIPiece_Yodo1Loading>().Hide();
        Yodo1SDKManager.PurchaseCallBack -= PurchaseCallBack;
        if (result == Yodo1U3dConstants.PayEvent.PaySuccess)
        {
            HandlePurchaseProductSucceeded(purchasingProduct.ProductID, purchasingProduct.MoneyCost.ToString(), null, null, null, null);
        }
        else  
        {
            // The ad is shown only when the SDK enables in-purchase ads and no lock from LockTime
            // is active.
            if (!isShowAD&&Yodo1SDKManager.instance.IsOpenIapAdvert)
            {
                Yodo1SDKManager.showInterstitialAd(Yodo1SDKManager.VideoStatus.RELIVE);
                isShowAD = true;
                StartCoroutine(LockTime());
            }
        }
    }

    IEnumerator LockTime()
    {
        yield return new WaitForSeconds(Yodo1SDKManager.instance.PEIAdvertIntervalTime);
        isShowAD = false;
    }

    void OnApplicationFocus(bool focused)
    {
        if (focused)
        {
            GUIPiece.Get<GUIPiece_Yodo1Loading>().Hide();
        }
    }
}

/*
 * Base for store back ends: subclasses implement billing, restore and purchase, and report
 * outcomes through the protected handlers. Those handlers raise PurchaseSucceeded with only the
 * product ID, or PurchaseFailed with the error string, and do nothing when no one has subscribed.
 */
using System;
using UnityEngine;

public abstract class StoreManager : MonoBehaviour
{
    public event Action<string> PurchaseSucceeded;
    public event Action<string> PurchaseFailed;

    public abstract bool IsBillingSupported { get; }
    public abstract bool IsRestoreTransactionsSupported { get; }
    public abstract void RestorePayment();
    public abstract void RestoreTransactions();
    public abstract bool GetProductFormattedCost(Item product, ref string cost, ref string currency);
    public abstract bool CanPurchaseProduct(Item product);
    public abstract void LoadProductList(string[] productIds);
    public abstract void PurchaseProduct(string productId, bool showConfirm = false, string title = "");

    /// <summary>
    /// Price, transaction ID, receipt, signature and payload are not passed on to listeners.
    /// </summary>
    protected void HandlePurchaseProductSucceeded(string productId, string price, string transactionId, string receipt, string signature, string payload) { PurchaseSucceeded?.Invoke(productId); }

    protected void HandlePurchaseProductFailed(string error) { PurchaseFailed?.Invoke(error); }

    /// <summary>
    /// Hands the request values unchanged to TalkingData.ChargeRequest.
    /// </summary>
    protected void TalkingDataPurchaseingWaitConfirmCallBack(params object[] request) { TalkingData.ChargeRequest(request); }
}

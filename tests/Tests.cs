/*
 * Tests the store, popup, finder and state hub with xUnit, which builds a fresh fixture for each
 * test. Assertions read the captured log, the popup fields and result, which both store events
 * write to.
 */
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class Tests
{
    StringWriter log = new StringWriter();
    Yodo1SDKManager sdk = new Yodo1SDKManager();
    StoreManager_Yodo1 store = new StoreManager_Yodo1();
    string result, cost, currency;

    public Tests()
    {
        // Debug.Log writes to the console here, so redirecting it lets the tests search the log.
        System.Console.SetOut(log);
        // These flags are static and outlive each test, so every fixture starts with payments
        // failing and no WeChat.
        Yodo1SDKManager.paySucceeds = Yodo1SDKManager.supportWechat = false;
        sdk.prices["coin"] = 6;
        // The catalogue is static too, so each fixture appends another "coin" item; FindProduct
        // still returns the first.
        ItemManager.Instance.Products.Add(new Item { ProductID = "coin", DisplayName = "COIN", MoneyCost = 6 });
        store.PurchaseSucceeded += id => result = id;
        store.PurchaseFailed += error => result = error;
    }

    [Fact]
    public void FinderMatchesNameInAnyCase()
    {
        IFinderByIteration finder = new FinderByIterationByName("Hero");
        Assert.True(finder.isVaild(new Transform { name = "BIG_HERO" }));
        Assert.False(finder.isVaild(new Transform { name = "enemy" }));
    }

    [Fact]
    public void StateHubHandsActionToListener()
    {
        StateMachineEventHandleManager.Instance.actionStateEnter += animator => result = animator.name;
        StateMachineEventHandleManager.Instance.actionStateEnter(new Animator { name = "Jump" });
        Assert.Equal("Jump", result);
    }

    [Fact]
    public void BuyingWithoutAndWithPopup()
    {
        store.PurchaseProduct("gem");
        sdk.PEIAdvertIntervalTime = 0.2f;
        store.PurchaseProduct("coin");
        store.PurchaseProduct("coin");
        Thread.Sleep(600);
        store.PurchaseProduct("coin");
        // A length of 3 means "RELIVE" occurs twice, so two interstitial ads were logged across
        // these four purchases.
        Assert.Equal(3, log.ToString().Split("RELIVE").Length);
        Assert.Equal("error", result);
        GUIPiece_Tip tip = GUIPiece.Get<GUIPiece_Tip>();
        store.PurchaseProduct("coin", true, "Shop");
        Assert.Equal("是否花费6元购买COIN_AND？", tip.text);
        tip.OnCancel();
        Assert.Equal("__cancel", result);
        Yodo1SDKManager.paySucceeds = true;
        store.PurchaseProduct("coin", true, "Shop");
        tip.OnOK();
        Assert.Equal("coin", result);
        Yodo1SDKManager.supportWechat = true;
        store.PurchaseProduct("coin", true, "Shop");
        // When WeChat is supported, the popup shows the title instead of the formatted confirm
        // text.
        Assert.Equal("Shop", tip.text);
        tip.OnOK();
        Assert.Equal("__cancel", result);
    }

    [Fact]
    public void PriceComesFromSdk()
    {
        Assert.True(store.GetProductFormattedCost(new Item { ProductID = "coin" }, ref cost, ref currency));
        Assert.Equal("6元", cost + currency);
        // The SDK has no "gem" price (the stub gives -1), and the call must then return false.
        Assert.False(store.GetProductFormattedCost(new Item { ProductID = "gem" }, ref cost, ref currency));
    }

    [Fact]
    public void StartAndRestoreAskSdk()
    {
        Yodo1SDKManager.instance = null;
        store.SendMessage("Start");
        new Yodo1SDKManager();
        // Start ran while there was no SDK instance; the sleep leaves time before the log is
        // checked for the lost-order query.
        Thread.Sleep(1500);
        store.RestoreTransactions();
        Assert.Contains("lost orders", log.ToString());
        Assert.Contains("restore", log.ToString());
    }

    [Fact]
    public void FocusClosesLoadingPanel()
    {
        GUIPiece loading = GUIPiece.Get<GUIPiece_Yodo1Loading>();
        loading.Show();
        store.SendMessage("OnApplicationFocus", true);
        Assert.False(loading.isShown);
    }
}

/*
 * Runs one purchase from the command line: args[0] is bought behind a confirm popup, which is then
 * answered OK when args[1] is "ok" and Cancel otherwise.
 */
#:project ../Game.csproj
using UnityEngine;

new Yodo1SDKManager();
ItemManager.Instance.Products.Add(new Item { ProductID = "coin_pack", DisplayName = "COIN_PACK", MoneyCost = 6 });
StoreManager_Yodo1 store = new StoreManager_Yodo1();
store.PurchaseSucceeded += id => Debug.Log("bought " + id);
store.PurchaseFailed += error => Debug.Log("failed: " + error);
store.SendMessage("Start");
store.PurchaseProduct(args[0], true, "Shop");
GUIPiece_Tip tip = GUIPiece.Get<GUIPiece_Tip>();
Debug.Log("popup: " + tip.title + " / " + tip.text);
(args[1] == "ok" ? (System.Action)tip.OnOK : tip.OnCancel)();

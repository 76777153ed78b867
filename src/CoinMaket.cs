/*
 * Sells coin packs through in-app purchases and shows the player's coin balance. Start sets up the
 * purchase manager, subscribes OnPurchaseFinished to its flow-finished event and fills the balance
 * label. Each BuyItem method plays a click sound and requests a product whose id is a fixed prefix
 * plus the pack's coin count. When the flow ends, the handler maps the id back to a coin amount,
 * credits UserInfo, fires purchaseFinish, shows a popup and refreshes the label. closeClick lets
 * the owner react to the close button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class CoinMaket : MonoBehaviour
{

    public delegate void onCloseCLick();
    /// <summary>
    /// Pack sizes also form the product ids, e.g. item3 = 60 requests "stg.pixelus60", which the
    /// switch maps back to 60 coins; changing a value changes the id requested and must match a
    /// case below.
    /// </summary>
    const int item1 = 10;
    const int item2 = 25;
    const int item3 = 60;
    const int item4 = 150;
    const int item5 = 400;
    public Text lb_numcoin;

    public delegate void onPurchaseFinish();
    public onCloseCLick closeClick;
    public onPurchaseFinish purchaseFinish;
    // Use this for initialization
    void Start()
    {
        initInapp();
        UpdateNumCoin();
    }
    public void UpdateNumCoin()
    {
        lb_numcoin.text = UserInfo.Instance.Coin + "";
    }
    public void initInapp()
    {
        // Init and the listener registration happen only while the manager reports it is not yet
        // inited.
        if (!UM_InAppPurchaseManager.instance.IsInited)
        {
            UM_InAppPurchaseManager.instance.Init();
            UM_InAppPurchaseManager.instance.addEventListener("on_purchase_flow_finished", OnPurchaseFinished);
        }
    }
    public void ClickClose()
    {
        if (closeClick != null)
        {
            closeClick();
        }
    }
    public void PurChaseFinish()
    {
        if (purchaseFinish != null)
        {
            purchaseFinish();
        }
    }
    private static Dictionary<string, int> iw = null;
    public void BuyItem1()
    {
        STSound.Instance.Play_UI_Menu_Click_01c(-1);
        // Concatenation yields "stg.pixelus10" here; the store result arrives later through
        // OnPurchaseFinished.
        UM_InAppPurchaseManager.instance.Purchase("stg.pixelus" + item1);
    }
    public void BuyItem2()
    {
        STSound.Instance.Play_UI_Menu_Click_01c(-1);
        UM_InAppPurchaseManager.instance.Purchase("stg.pixelus" + item2);
    }
    public void BuyItem3()
    {
        STSound.Instance.Play_UI_Menu_Click_01c(-1);
        UM_InAppPurchaseManager.instance.Purchase("stg.pixelus" + item3);
    }
    public void BuyItem4()
    {
        STSound.Instance.Play_UI_Menu_Click_01c(-1);
        UM_InAppPurchaseManager.instance.Purchase("stg.pixelus" + item4);
    }
    public void BuyItem5()
    {
        STSound.Instance.Play_UI_Menu_Click_01c(-1);
       UM_InAppPurchaseManager.instance.Purchase("stg.pixelus" + item5);
    }
    void OnPurchaseFinished(CEvent e)
    {
        UM_PurchaseResult result = e.data as UM_PurchaseResult;
        if (result.isSuccess)
        {
            int coin = 0;
            // Ids with no matching case leave coin at 0.
            switch (result.product.id)
            {
                case "stg.pixelus10":
                    coin = item1;
                    break;
                case "stg.pixelus25":
                    coin = item2;
                    break;
                case "stg.pixelus60":
                    coin = item3;
                    break;
                case "stg.pixelus150":
                    coin = item4;
                    break;
                case "stg.pixelus400":
                    coin = item5;
                    break;
                default:
                    break;
            }
            // A successful purchase of an unrecognised id credits nothing and shows no popup.
            if (coin > 0)
            {
                UserInfo.Instance.Coin += coin;
                this.purchaseFinish();
                PopupAlert.createPopUpOK("Success", "Buy Coins success!", transform.parent);
                UpdateNumCoin();
                // Flag is set on every successful pack purchase.
                UserInfo.Instance.Viper = true;
            }
           
        }
        else
        {
            // A failure shows a popup only when the result carries a product id; otherwise it
            // passes silently.
            if (result.product!=null && result.product.id !=null)
            {
                PopupAlert.createPopUpOK("Failed", "Buy Coins failed!", transform.parent);
            }
        }
    }
}

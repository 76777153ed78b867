/*
 * Tests the coin shop and the popups it opens. OpenShop stores a coin count in PlayerPrefs, builds
 * the shop, wires its two callbacks to counters and runs one frame. Each test then buys, closes or
 * clicks, and checks the coins, the labels, the open popups and the last sound in Host.played.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : SceneTest
{
	/// <summary>
	/// Counts calls of purchaseFinish and closeClick, so tests can check that a callback ran once
	/// or not at all.
	/// </summary>
	int finished;
	int closed;

	CoinMaket OpenShop(int coins)
	{
		PlayerPrefs.SetInt("Coin", coins);
		CoinMaket shop = Scenes.Shop();
		shop.purchaseFinish = () => finished++;
		shop.closeClick = () => closed++;
		// One frame lets the shop start and show the stored coins before the test acts.
		Host.Frame(0.02f);
		return shop;
	}

	static string[] Popups()
	{
		// Joins title and content as "Title: Content" for each open OK popup, so tests can compare
		// popups as one string array.
		return Object.FindObjectsOfType<PopupOkScript>().Select(p => p.lb_title.text + ": " + p.lb_content.text).ToArray();
	}

	[Fact]
	public void UnpaidPurchasesShowFailedAndKeepTheCoins()
	{
		CoinMaket shop = OpenShop(5);
		Assert.Equal("5", shop.lb_numcoin.text);
		shop.BuyItem1();
		shop.BuyItem5();
		Assert.Equal(new[] { "Failed: Buy Coins failed!", "Failed: Buy Coins failed!" }, Popups());
		// The failure popup is expected under the shop's parent, beside the shop rather than
		// inside it.
		Assert.Same(shop.transform.parent, Object.FindObjectOfType<PopupOkScript>().transform.parent);
		Assert.Equal(5, UserInfo.Instance.Coin);
		Assert.Equal(0, finished);
		Assert.Equal("UI_Menu_Click_01c", Host.played.Last());
	}

	[Fact]
	public void PaidPurchasesAddEachPacksCoins()
	{
		CoinMaket shop = OpenShop(5);
		// Without this, purchases fail, as in the test above.
		UM_InAppPurchaseManager.instance.AnswerPaidForTest();
		shop.BuyItem3();
		// The packs add 60, 10, 25, 150 and 400 coins, so 5 + 60 = 65, then 75, 100, 250 and 650.
		Assert.Equal(65, UserInfo.Instance.Coin);
		Assert.Equal("65", shop.lb_numcoin.text);
		Assert.Equal(new[] { "Success: Buy Coins success!" }, Popups());
		Assert.True(UserInfo.Instance.Viper);
		Assert.Equal(1, finished);

		shop.BuyItem1();
		Assert.Equal(75, UserInfo.Instance.Coin);
		shop.BuyItem2();
		Assert.Equal(100, UserInfo.Instance.Coin);
		shop.BuyItem4();
		Assert.Equal(250, UserInfo.Instance.Coin);
		shop.BuyItem5();
		Assert.Equal(650, UserInfo.Instance.Coin);
	}

	[Fact]
	public void AnUnknownProductOrNoProductChangesNothing()
	{
		OpenShop(5);
		// A null product and an unknown product id both leave the coins, the Viper flag and the
		// callbacks untouched.
		UM_InAppPurchaseManager.instance.Purchase(null);
		UM_InAppPurchaseManager.instance.AnswerPaidForTest();
		UM_InAppPurchaseManager.instance.Purchase("stg.pixelus7");
		Assert.Empty(Popups());
		Assert.Equal(5, UserInfo.Instance.Coin);
		Assert.False(UserInfo.Instance.Viper);
		Assert.Equal(0, finished);
	}

	[Fact]
	public void ClosingTheShopCallsWhatTheOpenerSet()
	{
		CoinMaket shop = OpenShop(0);
		shop.ClickClose();
		shop.PurChaseFinish();
		Assert.Equal(1, closed);
		Assert.Equal(1, finished);
		// With both callbacks cleared, closing and finishing must not throw.
		shop.closeClick = null;
		shop.purchaseFinish = null;
		shop.ClickClose();
		shop.PurChaseFinish();
	}

	[Fact]
	public void CoinCountsShowTheStoredCoins()
	{
		PlayerPrefs.SetInt("Coin", 12);
		CoinPanel panel = Scenes.Add<CoinPanel>("CoinPanel");
		panel.lb_numCoin = Scenes.Add<Text>("lb_numCoin", panel.transform);
		Host.Frame(0.02f);
		Assert.Equal("12", panel.lb_numCoin.text);
		UserInfo.Instance.Coin = 30;
		panel.UpdateCoin();
		Assert.Equal("30", panel.lb_numCoin.text);
		CoinMaket shop = OpenShop(40);
		shop.UpdateNumCoin();
		Assert.Equal("40", shop.lb_numcoin.text);
	}

	[Fact]
	public void OkPopupShowsItsWordsAndClosesWithAClick()
	{
		PopupOkScript popup = PopupAlert.createPopUpOK("Title", "Content", null);
		popup.updateStatus("Note", "Saved");
		Assert.Equal(new[] { "Note: Saved" }, Popups());
		popup.close();
		Assert.Empty(Popups());
		Assert.Equal("UI_General_Click_02", Host.played.Last());
	}

	[Fact]
	public void YesNoPopupCallsTheMatchingCallbackThenCloses()
	{
		PopupYesNo popup = Scenes.Add<PopupYesNo>("PopupYesNo");
		string said = null;
		popup.onClickYes = () => said = "yes";
		popup.onClickBtnYes();
		Assert.Equal("yes", said);
		Assert.Null(Object.FindObjectOfType<PopupYesNo>());
		Assert.Equal("UI_General_Click_02", Host.played.Last());

		Scenes.Add<PopupYesNo>("PopupYesNo").onClickBtnNo();
		Assert.Null(Object.FindObjectOfType<PopupYesNo>());
	}
}

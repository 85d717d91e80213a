/*
 * Exercises coins and the ball shop, in-app purchases, and the pause menu with its ads. Shop
 * objects are named after their ball texture and share one ActualMaterial, which is how a bought
 * ball is recognised again and how using it changes the ball. Purchases fail unless
 * UnityPurchasing.ApproveNextPurchase was called first, which lets one test cover both the refused
 * path and the approved path. The pause tests press pause, run a chosen time and press again, then
 * check volume, time scale, the menu panel and which ad network logged a line.
 */
using System.Reflection;
using admob;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Events;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
	[Fact]
	public void J15_EarnedCoinsBuyABallThatStaysBoughtAndCanBeUsed()
	{
		// GiveReward pays as soon as it wakes, so the balance is 100 before any step.
		Make<GiveReward>(r => r.Reward = 100);
		Assert.Equal(100, PlayerPrefs.GetInt("TotalCOins"));
		Material ballMaterial = new Material { mainTexture = new Texture { name = "plain" } };
		GameObject[] balls = { Obj("ball0"), Obj("ball1") };
		foreach (GameObject b in balls) b.AddComponent<ObjectRotation>();
		Ball_selection selection = Make<Ball_selection>(s => { s.my = balls[1]; s.all = balls; });
		// Each shop gets its own renderer texture named after the ball, a price, and buy and use
		// buttons. Its select button is the Ball_selection object.
		Shop Visit(string name, int price) => Make<Shop>(s =>
		{
			s.gameObject.AddComponent<Renderer>().material.mainTexture = new Texture { name = name };
			s.Price = price;
			s.MyBuyBtn = Obj("buy");
			s.MySelectBtn = selection.gameObject;
			s.MyUSeButton = Obj("use");
			s.MyUSeButton.AddComponent<Image>();
			s.ActualMaterial = ballMaterial;
			s.TotalPrice = Obj("price").AddComponent<Text>();
		}, name);
		Shop shop = Visit("fire", 80);
		Runner.Step();
		// After the first step the price text shows the balance of 100 without spending anything.
		Assert.Equal("100", shop.TotalPrice.text);
		Assert.Equal(100, PlayerPrefs.GetInt("TotalCOins"));
		// Buying at 80 from 100 leaves 20 and hides the buy button.
		shop.Buy();
		Assert.Equal(20, PlayerPrefs.GetInt("TotalCOins"));
		Assert.False(shop.MyBuyBtn.activeSelf);
		// A new "fire" shop finds that ball already bought and hides its buy button. "gold" at 80
		// cannot be paid from 20, so the coins stay at 20 and its button stays visible.
		Shop again = Visit("fire", 80), dear = Visit("gold", 80);
		Runner.Step(2);
		Assert.False(again.MyBuyBtn.activeSelf);
		dear.Buy();
		Assert.Equal(20, PlayerPrefs.GetInt("TotalCOins"));
		Assert.True(dear.MyBuyBtn.activeSelf);
		// Using the ball copies its texture to the shared material and leaves rotation on only for
		// selection.my, which is balls[1].
		shop.UseBall();
		Assert.Equal("fire", ballMaterial.mainTexture.name);
		Assert.False(balls[0].GetComponent<ObjectRotation>().enabled);
		Assert.True(balls[1].GetComponent<ObjectRotation>().enabled);
	}

	[Fact]
	public void J16_RemoveAdsIsRefusedUnlessTheStoreApproves()
	{
		Purchaser purchaser = Make<Purchaser>(p => p._InAppDetails = new[] { new InAppDetails { inApp_ID = "remove_all_ads" }, new InAppDetails { inApp_ID = "coins", isConsumeable = true } });
		Runner.Step();
		// GetIDs lists the product IDs in the order given in _InAppDetails.
		Assert.Equal(new[] { "remove_all_ads", "coins" }, Purchaser.GetIDs());
		bool paid = false;
		UnityEvent success = new UnityEvent();
		success.AddListener(() => paid = true);
		um_IAPListener button = Make<um_IAPListener>(l => l.productID = "remove_all_ads");
		// The success event is a non-public field, so it is replaced by reflection to observe the
		// callback.
		typeof(um_IAPListener).GetField("onSuccessPurchase", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(button, success);
		// Without approval the purchase is only logged, ADSUNLOCK stays 0 and the event does not
		// fire.
		button.Buy();
		Assert.True(Logged("Purchasing product asychronously: 'remove_all_ads'"));
		Assert.Equal(0, PlayerPrefs.GetInt("ADSUNLOCK"));
		Assert.False(paid);
		UnityPurchasing.ApproveNextPurchase();
		// An approved "coins" purchase fires the event but leaves ADSUNLOCK at 0, while the
		// approved "remove_all_ads" purchase below sets it to 1.
		purchaser.BuyProduct("coins", success);
		Assert.True(paid);
		Assert.Equal(0, PlayerPrefs.GetInt("ADSUNLOCK"));
		paid = false;
		UnityPurchasing.ApproveNextPurchase();
		button.Buy();
		Assert.Equal(1, PlayerPrefs.GetInt("ADSUNLOCK"));
		Assert.True(paid);
		// Restore is run with the platform set to iPhone, and the test checks its log line.
		Application.platform = RuntimePlatform.IPhonePlayer;
		purchaser.RestorePurchases();
		Assert.True(Logged("RestorePurchases continuing: True. If no further messages, no purchases available to restore."));
	}

	[Fact]
	public void J17_PauseStopsTimeAfterTwoSecondsAndResumes()
	{
		GameObject panel = Obj("panel", false), loading = Obj("loadingads");
		PauseScript pause = Make<PauseScript>(p => p.pausemenu = panel);
		Runner.Step();
		// The first press mutes the audio at once. A second press one second later, followed by 2
		// s of waiting, leaves the panel hidden, the loading scale at zero and the volume at 1.
		pause.pause();
		Assert.Equal(0, AudioListener.volume);
		Runner.Run(1);
		pause.pause();
		Runner.Run(2);
		Assert.False(panel.activeSelf);
		Assert.Equal(Vector3.zero, loading.transform.localScale);
		Assert.Equal(1, AudioListener.volume);
		// Left alone for 2.1 s, the pause shows the panel and stops time; the next press restores
		// time, volume and the hidden panel.
		pause.pause();
		Runner.Run(2.1f);
		Assert.True(panel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		pause.pause();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.False(panel.activeSelf);
		// Two calls take time scale from 1 to 4, and Normalime sets it back to 1.
		pause.Increasetime();
		pause.Increasetime();
		Assert.Equal(4, Time.timeScale);
		pause.Normalime();
		Assert.Equal(1, Time.timeScale);
		pause.loadScene("MainMenu");
		Runner.Step();
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void PauseAdTriesUnityAdsThenAdMobThenHeyzapAndNoneOnceAdsAreBought()
	{
		PauseScript pause = Make<PauseScript>(p => p.pausemenu = Obj("panel", false));
		Runner.Step();
		// Each break pauses, waits 1.1 s and resumes, so it stays under the two seconds that would
		// open the pause menu.
		void Break()
		{
			pause.pause();
			Runner.Run(1.1f);
			pause.pause();
		}
		// With no network ready, the break shows Heyzap. After loadInterstitial it shows AdMob,
		// which is still ready afterwards, and after Unity Ads starts it shows Unity Ads.
		Break();
		Assert.True(Logged("heyzap show"));
		Admob.Instance().loadInterstitial();
		Break();
		Assert.True(Logged("admob showInterstitial"));
		Assert.True(Admob.Instance().isInterstitialReady());
		Advertisement.Initialize("id");
		Break();
		Assert.True(Logged("unityads show"));
		// Once ads are bought, neither a short break nor a full 2.1 s pause logs anything.
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		Runner.Log.Clear();
		Break();
		pause.pause();
		Runner.Run(2.1f);
		Assert.Empty(Runner.Log);
	}
}

/*
 * Exercises menu screens, ad start-up, the loading and ad-break waits, navigation and tips. Ad,
 * sound and URL calls are recorded as lines in Runner.Log, and AdMob banners are recorded in
 * Admob.Instance().banners, which is what the asserts read. Most tests run twice, the second time
 * with PlayerPrefs "ADSUNLOCK" set to 1, and then expect no ad line at all.
 */
using admob;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	static void OpenMenu()
	{
		// An interstitial is loaded first so the menu has one to show, and the log is cleared so
		// only the menu's own calls remain; thirty steps let the three scripts finish starting up.
		Admob.Instance().loadInterstitial();
		Runner.Log.Clear();
		Make<mainmenuscript>();
		Make<MENULOADADS>();
		Make<mainmenuads>();
		Runner.Step(30);
	}

	[Fact]
	public void J1_MainMenuOpensWithItsBannerOnlyWhileAdsAreLocked()
	{
		// myIndex starts at 4 so the assert can show that opening the menu resets it to 1.
		SelectTeamManager.myIndex = 4;
		OpenMenu();
		Assert.Equal(1, PlayerPrefs.GetInt("DummyLocal"));
		Assert.Equal(1, SelectTeamManager.myIndex);
		Assert.Contains("small", Admob.Instance().banners);
		Assert.True(Logged("admob showInterstitial"));
		// This second run only differs by ADSUNLOCK being 1, and it must leave no line starting
		// with "admob".
		Runner.Reset();
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		OpenMenu();
		Assert.DoesNotContain(Runner.Log, l => l.StartsWith("admob"));
	}

	[Fact]
	public void J2_AgeIsConfirmedOnceAndTheModeFollowsTheButton()
	{
		GameObject panel = Obj("panel"), loading = Obj("loading", false), menu = Obj("menu", false);
		// Each call wires a new Tournament_Manager to the same three objects, so the second
		// manager sees what the first confirmed.
		Tournament_Manager Start() => Make<Tournament_Manager>(t => { t.Confirmation_Panel = panel; t.loading = loading; t.mainmenu = menu; });
		Tournament_Manager first = Start();
		Runner.Step();
		Assert.True(panel.activeSelf);
		Assert.False(menu.activeSelf || loading.activeSelf);
		first.COnnfirm_Age();
		Assert.True(menu.activeSelf);
		menu.SetActive(false);
		// Once the age is confirmed, a second manager is expected to skip the panel and show the
		// menu and the loading screen at once.
		Start();
		Runner.Step();
		Assert.False(panel.activeSelf);
		Assert.True(menu.activeSelf && loading.activeSelf);
		// The static Tournament flag follows whichever mode button was pressed last.
		first.tournament();
		Assert.True(Tournament_Manager.Tournament);
		first.simpleGame();
		Assert.False(Tournament_Manager.Tournament);
	}

	[Fact]
	public void J3_SceneStartPutsUpTheAdsOnlyWhileAdsAreLocked()
	{
		// Time scale starts at 0 so the assert can show that scene start sets it back to 1.
		Time.timeScale = 0;
		AdInitialization ads = Make<AdInitialization>();
		Make<playareaads>();
		Runner.Step();
		Assert.Equal(1, Time.timeScale);
		Assert.True(Admob.Instance().banners.SetEquals(new[] { "Native1", "Native2", "Native3", "defaultBanner", "small" }));
		Assert.True(Logged("admob showInterstitial") && Logged("unityads initialize") && Logged("heyzap start") && Logged("heyzap fetch"));
		Admob.Instance().banners.Clear();
		// func1 and func5 together put up four banners, and func6 then leaves only
		// "defaultBanner".
		ads.func1();
		ads.func5();
		Assert.Equal(4, Admob.Instance().banners.Count);
		ads.func6();
		Assert.Equal(new[] { "defaultBanner" }, Admob.Instance().banners);
		Runner.Reset();
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		Make<AdInitialization>();
		Make<playareaads>();
		Runner.Step();
		// With ads bought, the empty log shows that no ad network is touched at all.
		Assert.Empty(Runner.Log);
	}

	[Fact]
	public void J4_LoadingScreenHidesAfterItsWaitAndTurnsTheSoundOn()
	{
		Time.timeScale = 0;
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		GameObject sound = Obj("sound", false);
		loadingads loading = Make<loadingads>(l => l.sound = sound);
		Runner.Step();
		Assert.Equal(1, Time.timeScale);
		// The screen is still shown at 3.7 s and hidden by 3.9 s, so its wait ends between the
		// two, and hiding it switches the sound object on.
		Runner.Run(3.7f);
		Assert.True(loading.gameObject.activeSelf);
		Runner.Run(0.2f);
		Assert.False(loading.gameObject.activeSelf);
		Assert.True(sound.activeSelf);
		Assert.DoesNotContain(Runner.Log, l => l.StartsWith("admob"));
	}

	[Fact]
	public void J5_AdBreakAlternatesNetworksAndThenHoldsTimeStill()
	{
		// Both AdMob and Unity Ads are made ready so that the test can see which network each ad
		// break picks.
		Admob.Instance().loadInterstitial();
		Advertisement.Initialize("id");
		GameObject wait = Obj("wait", false);
		Make<ForceTimeScale>(f => f.LoadingWait = wait);
		Runner.Step();
		// The counter "flickshotAds" reads 2 after the first break and 3 after the second; the
		// first break shows AdMob and the second Unity Ads, so the networks alternate.
		Assert.Equal(2, PlayerPrefs.GetInt("flickshotAds"));
		Assert.True(wait.activeSelf);
		// Time scale is 0 during this wait, yet the object still hides between 3.9 s and 4.0 s, so
		// the wait keeps running while time is stopped.
		Time.timeScale = 0;
		Runner.Run(3.9f);
		Assert.True(wait.activeSelf);
		Runner.Run(0.1f);
		Assert.False(wait.activeSelf);
		Assert.True(Logged("admob showInterstitial"));
		Assert.False(Logged("unityads show"));
		// Setting time scale to 1 after the wait is undone on the next step, which shows that the
		// component holds time at 0.
		Time.timeScale = 1;
		Runner.Step();
		Assert.Equal(0, Time.timeScale);
		Make<ForceTimeScale>(f => f.LoadingWait = wait);
		Runner.Run(4.1f);
		Assert.Equal(3, PlayerPrefs.GetInt("flickshotAds"));
		Assert.True(Logged("unityads show"));
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		Runner.Log.Clear();
		Make<ForceTimeScale>(f => f.LoadingWait = wait);
		Runner.Run(4.1f);
		Assert.DoesNotContain(Runner.Log, l => l.StartsWith("admob") || l.StartsWith("unityads"));
	}

	[Fact]
	public void J18_NavigationLoadsTheMenuOpensTheLinkAndClicks()
	{
		// Time scale starts at 0 so the assert can show that the home button sets it back to 1.
		Time.timeScale = 0;
		AudioClip click = new AudioClip { name = "click" };
		buttonmanager1 buttons = Make<buttonmanager1>(b => { b.audioSource = b.gameObject.AddComponent<AudioSource>(); b.impact = click; });
		buttons.openurl("https://example.org/game");
		buttons.playaudio1();
		Assert.True(Logged("OpenURL https://example.org/game") && Logged("sound click"));
		Make<HomeButtonHUD>().OnClick();
		Assert.Equal(1, Time.timeScale);
		// The home button's load takes effect on the next step.
		Runner.Step();
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void J22_TipShowsAndInstructionsStayHiddenOnceRead()
	{
		Text tip = Make<TipsTeller>(t => { t.gameObject.AddComponent<Text>(); t.s = new[] { "Aim low" }; }).GetComponent<Text>();
		// The text is already set before any step, from the single tip with the "Tip : " prefix.
		Assert.Equal("Tip : Aim low", tip.text);
		instruction shown = Make<instruction>();
		Runner.Step();
		Assert.True(shown.gameObject.activeSelf);
		// INs marks the instructions as read, so a later instruction object hides itself on its
		// first step.
		shown.INs();
		instruction again = Make<instruction>();
		Runner.Step();
		Assert.False(again.gameObject.activeSelf);
	}
}

/*
 * Sets up the ad networks when the scene wakes, but only while the ADSUNLOCK preference is still
 * 0, and lets UI code show or hide individual AdMob banners afterward. Awake first puts time back
 * to normal speed. It then starts AdMob, loads an interstitial, places a standard banner and three
 * native banners, starts Unity Ads and Heyzap, and tries to show the AdMob interstitial at once.
 * The public funcN methods repeat those banner calls. Native banners are shown and removed by the
 * names "Native1" to "Native3".
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;
using admob;

public class AdInitialization : MonoBehaviour {

	// Use this for initialization

	void Awake () {

		// ForceTimeScale sets the scale to 0, so it is reset here and this scene does not open
		// frozen.
		Time.timeScale = 1;
		// GetInt returns 0 for a missing key, so ads run on a fresh install until something stores
		// a nonzero ADSUNLOCK.
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
			
			Admob.Instance().setTesting(true);
			Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_INTERSTITIAL_ID");

			// The load request comes before the ShowInterstitial call at the end of Awake, which
			// only shows the ad if AdMob reports it ready.
			Admob.Instance().loadInterstitial();

			Admob.Instance().showBannerRelative (AdSize.Banner, AdPosition.TOP_LEFT, 0,"defaultBanner");
			// The last argument is the banner's name; func6 removes the banner by that same name.
			Admob.Instance().showNativeBannerRelative(new AdSize(280,80),AdPosition.TOP_RIGHT,0,"YOUR_ADMOB_NATIVE_ID_1","Native1");
			Admob.Instance().showNativeBannerRelative(new AdSize(280,250),AdPosition.BOTTOM_LEFT,0,"YOUR_ADMOB_NATIVE_ID_2","Native2");
			Admob.Instance().showNativeBannerRelative(new AdSize(280,250),AdPosition.BOTTOM_RIGHT,0,"YOUR_ADMOB_NATIVE_ID_3","Native3");

			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
			HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
			HZInterstitialAd.Fetch();
			ShowInterstitial();

		}



	}
	
	void ShowNextLevel()
	{
		
	}
	
	void ShowInterstitial()
	{
		// If the interstitial is not loaded yet, nothing is shown and nothing retries.
		if (Admob.Instance().isInterstitialReady())
		{
		Admob.Instance().showInterstitial();
		}
		else
		{
			
		}
	}

	public void func1()
	{
		Admob.Instance().showBannerRelative (AdSize.Banner, AdPosition.TOP_LEFT, 0,"defaultBanner");
	}
	public void func2()
	{
		Admob.Instance().showNativeBannerRelative(new AdSize(280,80),AdPosition.TOP_RIGHT,0,"YOUR_ADMOB_NATIVE_ID_1","Native1");
	}
	public void func3()
	{
		Admob.Instance().showNativeBannerRelative(new AdSize(280,250),AdPosition.BOTTOM_LEFT,0,"YOUR_ADMOB_NATIVE_ID_2","Native2");
	}
	public void func4()
	{
		Admob.Instance().showNativeBannerRelative(new AdSize(280,250),AdPosition.BOTTOM_RIGHT,0,"YOUR_ADMOB_NATIVE_ID_3","Native3");

	}
	public void func5()
	{
		Admob.Instance().showNativeBannerRelative(new AdSize(280,80),AdPosition.TOP_RIGHT,0,"YOUR_ADMOB_NATIVE_ID_1","Native1");
		Admob.Instance().showNativeBannerRelative(new AdSize(280,250),AdPosition.BOTTOM_LEFT,0,"YOUR_ADMOB_NATIVE_ID_2","Native2");
		Admob.Instance().showNativeBannerRelative(new AdSize(280,250),AdPosition.BOTTOM_RIGHT,0,"YOUR_ADMOB_NATIVE_ID_3","Native3");
	}
	/// <summary>
	/// Removes all three native banners by name, undoing func5 or the Awake layout; the top-left
	/// "defaultBanner" stays.
	/// </summary>
	public void func6()
	{
		Admob.Instance().removeNativeBanner ("Native1");
		Admob.Instance().removeNativeBanner ("Native2");
		Admob.Instance().removeNativeBanner ("Native3");
	}
}

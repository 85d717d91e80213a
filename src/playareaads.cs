using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using admob;
using Heyzap;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

/// <summary>
/// On entering the play area with ADSUNLOCK at 0, swaps a large AdMob banner for a small top-left
/// one. It then starts AdMob, Unity Ads and Heyzap, and fetches the interstitials that
/// PauseScript's Showadss picks among.
/// </summary>
public class playareaads : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
			Admob.Instance().removeBanner("large");
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "small");
			Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
			Admob.Instance().loadInterstitial();
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
			HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID" , HeyzapAds.FLAG_NO_OPTIONS);
			HZInterstitialAd.Fetch();
		}
	}
	// Update is called once per frame
	void Update()
	{
		
	}
}

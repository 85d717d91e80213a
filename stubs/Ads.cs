// Plain stand-ins for the ad networks the scripts call: AdMob (admob), Heyzap and Unity Ads
// (UnityEngine.Advertisements). No ad is fetched or shown; each call is logged, and AdMob keeps
// which banners are up and whether an interstitial is loaded.
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		public AdSize(int width, int height) { }
	}

	public static class AdPosition
	{
		public const int TOP_LEFT = 1, TOP_RIGHT = 3, BOTTOM_LEFT = 6, BOTTOM_RIGHT = 8;
	}

	public class Admob
	{
		internal static Admob instance;
		bool interstitialLoaded;

		/// <summary>The banners and native banners up now, by name.</summary>
		public readonly HashSet<string> banners = new HashSet<string>();

		public static Admob Instance() => instance ??= new Admob();

		static void Log(string call) => Debug.Log("admob " + call);
		public void setTesting(bool testing) => Log("setTesting " + testing);
		public void initAdmob(string bannerId, string interstitialId) => Log("initAdmob " + bannerId);
		public void loadInterstitial() { interstitialLoaded = true; Log("loadInterstitial"); }
		public bool isInterstitialReady() => interstitialLoaded;

		/// <summary>Shows a loaded interstitial, which is then spent.</summary>
		public void showInterstitial()
		{
			if (!interstitialLoaded) return;
			interstitialLoaded = false;
			Log("showInterstitial");
		}

		public void showBannerRelative(AdSize size, int position, int marginY, string name) { banners.Add(name); Log("showBanner " + name); }
		public void showNativeBannerRelative(AdSize size, int position, int marginY, string unitId, string name) { banners.Add(name); Log("showNativeBanner " + name); }
		public void removeBanner(string name) { banners.Remove(name); Log("removeBanner " + name); }
		public void removeNativeBanner(string name) { banners.Remove(name); Log("removeNativeBanner " + name); }
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start(string publisherId, int options) => Debug.Log("heyzap start");
	}

	public static class HZInterstitialAd
	{
		public static void Fetch() => Debug.Log("heyzap fetch");
		public static void Show() => Debug.Log("heyzap show");
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static bool initialized;

		public static void Initialize(string gameId)
		{
			initialized = true;
			Debug.Log("unityads initialize");
		}

		/// <summary>Ready once initialized.</summary>
		public static bool IsReady() => initialized;
		public static void Show() => Debug.Log("unityads show");
	}
}

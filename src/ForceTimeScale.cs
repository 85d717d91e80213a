using UnityEngine;
using System.Collections;
using admob;
using UnityEngine.Advertisements;

public class ForceTimeScale : MonoBehaviour {
	private int adCount = 1;
	public bool Force;
	public GameObject LoadingWait;
	// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("flickshotAds")) {
			PlayerPrefs.SetInt("flickshotAds",1);
				}
		StartCoroutine (Wait ());



	}
	IEnumerator Wait()
	{
		// Counter rises on every Start. While ads are locked, even counts try AdMob, odd counts
		// Unity Ads; first run goes 1 to 2, so AdMob.
		PlayerPrefs.SetInt ("flickshotAds", PlayerPrefs.GetInt ("flickshotAds", 0)+1);

	
		LoadingWait.SetActive (true);
		// Realtime waits keep this 4 s window independent of timeScale.
		yield return new WaitForSecondsRealtime (2f);
		if (PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
		if( PlayerPrefs.GetInt ("flickshotAds", 0) %2==0)
		{
			if(Admob.Instance ().isInterstitialReady())
			{
		Admob.Instance ().showInterstitial ();
				Admob.Instance().loadInterstitial();
			
			}

		}
		else if(Advertisement.IsReady())
		{
			Advertisement.Show();
			
		}
		}
		
		yield return new WaitForSecondsRealtime (2f);
		
		LoadingWait.SetActive (false);

		
		// From now on Update holds timeScale at 0 every frame.
		Force = true;
	}
	// Update is called once per frame
	void Update () {

		if (Force) {
			Time.timeScale = 0;
		}
	
	}
}

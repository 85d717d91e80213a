/*
 * Runs once at startup as a splash step. It locks the frame rate at 60, resets the time scale, and
 * sets up AdMob when ADSUNLOCK is 0. It then waits on a coroutine before hiding itself and
 * enabling the sound object.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using admob;
using UnityEngine.Advertisements;
using Heyzap;
public class loadingads : MonoBehaviour
{
	public GameObject sound;
	void Start()
	{
		Application.targetFrameRate=60;
		// WaitForSeconds in gotogame uses scaled time, so a leftover scale of 0 would stall it
		// forever.
		Time.timeScale = 1;
		if (PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{	
			Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
			Admob.Instance().loadInterstitial();
			Admob.Instance().removeBanner("small");
		}
		StartCoroutine(gotogame());
	}
	IEnumerator showInter()
	{
		yield return new WaitForSeconds(1f);
		Debug.LogError("SHOW INTERR   ");
		yield return new WaitForSeconds(1f);
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	IEnumerator gotogame()
	{
		// The first banner swap happens 2.8 seconds in, and the object hides 1 second after that.
		yield return new WaitForSeconds(2.8f);
		if (PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
			Admob.Instance().removeBanner("large");
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "small");
			Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		}
		yield return new WaitForSeconds(1f);
		// Runs 3.8 seconds after Start, once any banners are swapped; sound turns on only after
		// this object hides.
		gameObject.SetActive(false);
		sound.SetActive(true);
	}
}

/*
 * Toggles a pause state for the game, built on Time.timeScale, AudioListener.volume and
 * third-party ads. The first call to pause mutes audio and shows the loading overlay. If the
 * ADSUNLOCK preference is 0, it also starts an ad chain. Two seconds later, Showpanels shows the
 * pause menu and freezes time. The next call cancels that pending step, then hides the overlay and
 * menu and restores time and sound.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using admob;
using UnityEngine.Advertisements;
using Heyzap;
using UnityEngine.SceneManagement;
public class PauseScript : MonoBehaviour
{
	public GameObject pausemenu;
	public GameObject loadingads;
	public bool paused;
	public void Increasetime()
	{
		// Doubles the current speed on each call, so 1 becomes 2 and then 4, with no upper bound;
		// Normalime sets it back to 1.
		Time.timeScale = Time.timeScale * 2;
	}
	public void Normalime()
	{
		Time.timeScale = 1;
	}
	void Start()
	{
		// If the field was left unassigned, the object is looked up by name; when none exists it
		// stays null and every scaling step below is skipped.
		if(!loadingads)
		{
			loadingads= GameObject.Find("loadingads");
		}
		// A scene entered from a paused state would otherwise keep time frozen at 0 and sound
		// muted.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		 paused = false;
	}
	void Update()
	{
		
	}
	
	public void Showpanels()
	{
		if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
		{
			Admob.Instance().removeBanner("large");
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "small");
		}
		if(loadingads)
		{
			loadingads.transform.localScale = new Vector3(0, 0, 0);
		}
		pausemenu.SetActive(true);
		Time.timeScale = 0;
	}
	IEnumerator Showadss()
	{
		yield return new WaitForSeconds(1f);
		// Unity Ads is tried first, then an AdMob interstitial, which is reloaded right after
		// showing, and finally Heyzap.
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
			if (Admob.Instance().isInterstitialReady())
			{
				Admob.Instance().showInterstitial();
				Admob.Instance().loadInterstitial();
			}
			else
			{
				HZInterstitialAd.Show();
			}
		}
		yield return new WaitForSeconds(1f);
	}
	public void loadScene(string s)
	{
		StartCoroutine(LoadScene(s));
	}
	IEnumerator LoadScene(string _name)
	{
		AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(_name);
		while (!asyncLoad.isDone)
		{
			yield return null;
		}
	}
	public void pause()
	{
		paused = !paused;
		if(paused)
		{
			
			if(loadingads)
			{
				loadingads.transform.localScale = new Vector3(1, 1, 1);
			}
			AudioListener.volume = 0;
			// Invoke runs on scaled time, which is still nonzero here, so Showpanels fires after
			// two seconds.
			Invoke("Showpanels",2);
			if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
			{
				StartCoroutine(Showadss());
			}
		}
		else
		{
			
			if (!paused)
			{
				// Unpausing within those two seconds would otherwise let Showpanels still open the
				// menu and freeze time.
				CancelInvoke("Showpanels");
				if(loadingads)
				{
					loadingads.transform.localScale = new Vector3(0, 0, 0);
				}
				Time.timeScale = 1;
				if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
				{
					Admob.Instance().removeBanner("large");
					Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "small");
				}
				AudioListener.volume = 1;
				pausemenu.SetActive(false);
			}
		}
	}
}

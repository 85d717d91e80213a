using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using admob;
using UnityEngine.Advertisements;
public class MENULOADADS : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
		// A nonzero ADSUNLOCK means ads were bought, so no interstitial check is scheduled.
		Invoke("showAdmobinterstetial",0.3f);
		}
	}
	public void showAdmobinterstetial()
	{
		if (Admob.Instance().isInterstitialReady())
		{
		Admob.Instance().showInterstitial();
		}
	}
	// Update is called once per frame
	void Update()
	{
		
	}
}

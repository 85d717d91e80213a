/*
 * Main menu start-up. It sets the team-selection mode to 1 and writes a DummyLocal preference.
 * While ADSUNLOCK is 0, it also starts AdMob with the menu unit IDs and shows a top-left banner
 * named "small".
 */
using UnityEngine;
using admob;
using Heyzap;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class mainmenuscript : MonoBehaviour {


	public GameObject mainmenu;
    /// <summary>
    /// Static flag, so its value persists across scene loads for the rest of the session.
    /// </summary>
    public static bool firstTime = false;
    public GameObject confirmationPanel;
    public static int tournamentAi;
    // Use this for initialization
    void Start () {
		PlayerPrefs.SetInt("DummyLocal",1);
        SelectTeamManager.myIndex = 1;

        // A missing ADSUNLOCK key reads as 0, so the banner shows until the key is set to
        // something else.
        if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID_MENU","YOUR_ADMOB_INTERSTITIAL_ID_MENU");
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "small");
        }

	}
	
	
	 
	// Update is called once per frame
	void Update () {
	
	}
}

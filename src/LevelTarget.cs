/*
 * Counts the ball's hits on a level's target and marks the level complete once the required count
 * is reached. Start applies the level's keeper rate and restores the text and status from the
 * static PerfectShot. On each hit, the trigger switches the target texture and adds to the count.
 * On the hit that reaches the requirement, it grants coins and raises the saved unlock level to
 * Level_manager.levelNum.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class LevelTarget : MonoBehaviour {
	public int requiredScores;
	/// <summary>
	/// Static, so it survives scene reloads. Level_manager.setlevel resets it to 0 when a level is
	/// chosen.
	/// </summary>
	public static int PerfectShot;
	public float goalkeeperRate;
	public GameObject goalkeeper;
	public GameObject NextButtons;
	public Text StatusText;
	public Text requireshots;
	public Text totalshots;

	public Texture normal;
	public Texture Success;
	public Material targetMaterial;

	// Use this for initialization
	void Start () {

		targetMaterial.mainTexture = normal;
		goalkeeper.GetComponent<MyKeeperJump> ().rate = goalkeeperRate;
		requireshots.text = requiredScores.ToString ();
		totalshots.text = PerfectShot.ToString ();
		// Uses <= so that reloading the scene after the goal was met still shows the success
		// state.
		if (requiredScores - PerfectShot <= 0) {
			StatusText.text = "Congratulation";
			NextButtons.SetActive (true);
						}
	
	}

	// Update is called once per frame
	void Update () {
		if (requiredScores <= PerfectShot) 
		{
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.tag=="Ball")
		{
			SoundManager.share.playSoundSFX(SOUND_NAME.hurdles);
			PerfectShot+=1;
			targetMaterial.mainTexture = Success;
			totalshots.text = PerfectShot.ToString ();
			print ("perfect Shot is "+PerfectShot);
			print ("Diffrence is "+ (requiredScores - PerfectShot));

			// Uses ==, so the 50-coin reward and the unlock are applied only once. With
			// requiredScores 3, the third hit pays out and a fourth hit does nothing extra.
			if(requiredScores - PerfectShot ==0)
			{
				StatusText.text = "Congratulation";
				NextButtons.SetActive (true);
				//player get reward of 50 Coins
				PlayerPrefs.SetInt("TotalCOins",PlayerPrefs.GetInt("TotalCOins") + 50);
				// The saved unlock level is only ever raised, so replaying an earlier level keeps
				// later levels unlocked.
				if(PlayerPrefs.GetInt("unlockstatus") < Level_manager.levelNum)
				{
					PlayerPrefs.SetInt("unlockstatus",Level_manager.levelNum);
				}
			}
				
		}
	}


}

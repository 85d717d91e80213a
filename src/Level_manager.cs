/*
 * Chooses the level to play and activates its GameObject when the hurdles scene starts. setlevel
 * stores the number in the static levelNum, clears the static counters shared with other scripts,
 * and loads the scene asynchronously. Start then turns on levels[levelNum]. For numbers above 10,
 * it uses a random index from 1 to 10.
 */
using UnityEngine;
using System.Collections;
using admob;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class Level_manager : MonoBehaviour {

	public static int levelNum;
	public GameObject[] levels;
	public GameObject loading;
	static int i;

	// Use this for initialization
	void Start () {
		if(levelNum >10)
		{
			if(SimpleMatchLogic._count==0)
			{
			  // The integer Range excludes the maximum, so this gives 1 to 10. Because i is
			  // static, the same random level is reused across reloads while
			  // SimpleMatchLogic._count is nonzero.
			  i = Random.Range(1,11);
			}
			levels[i].SetActive(true);
		
		}
		else if(levelNum <=10 )
		{
			// Levels 0 to 10 map directly onto the levels array by index.
			levels [levelNum].SetActive (true);
		}

	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The statics must be reset before the load starts, because the new scene's Start reads
	/// levelNum and PerfectShot.
	/// </summary>
	public void setlevel(int i)
	{
		levelNum = i;
		loading.SetActive (true);
		PlayHurdles();
		SimpleMatchLogic.AiGoal = 0;
		SimpleMatchLogic.MyGoal = 0;
		SimpleMatchLogic._count = 0;
		LevelTarget.PerfectShot = 0;
		My_ballkick.kick = false;
        }

    public void PlayHurdles()
    {
        StartCoroutine(LoadYourAsyncScene("soccer hurdles"));
    }
    IEnumerator LoadYourAsyncScene(string s)
    {

        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(s);

        // Wait until the asynchronous scene fully loads
        while (!asyncLoad.isDone)
        {
            yield return null;
        }
        
    }
}

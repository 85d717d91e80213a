/*
 * Menu button handlers for opening URLs, loading a scene asynchronously and playing a click sound.
 * Start resets the time scale and audio volume.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class buttonmanager1 : MonoBehaviour {


	public AudioSource audioSource;
	public AudioClip impact;

	void Start()
	{
		// ForceTimeScale can leave the scale at 0, and menus need normal time to run their
		// coroutines and animations.
		Time.timeScale = 1;
		AudioListener.volume = 1;
	}
//Loading Level
	public void openurl( string a)
	{
		Application.OpenURL ( a );
	}
	public void loadscene(string scenename)
	{
        // Set to 2 before the load starts. mainmenuscript sets the same field to 1, so
        // SelectTeamManager can tell which path was taken.
        SelectTeamManager.myIndex = 2;
        StartCoroutine(LoadScene(scenename));
	}
	IEnumerator LoadScene(string _name)
	{
		AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(_name);
		
		// Wait until the asynchronous scene fully loads
		while (!asyncLoad.isDone)
		{
			yield return null;
		}
	}
//button voice
	public void playaudio1()
	{
		audioSource.PlayOneShot (impact, 1);
	}
	void Update () {
	
	}
}

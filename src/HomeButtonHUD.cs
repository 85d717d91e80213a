/*
 * Returns to the MainMenu scene when OnClick runs: it resets the time scale, then loads the scene
 * asynchronously in a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class HomeButtonHUD : MonoBehaviour
{
    void Awake() 
    {

    }

	void Start () 
    {
	}
	
	void Update () 
    {
	}

    public void OnClick()
    {
        // Time.timeScale persists across scene loads, so this keeps the menu from starting frozen.
        Time.timeScale = 1;
        StartCoroutine(LoadScene("MainMenu"));
    }

    IEnumerator LoadScene(string _name)
    {
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(_name);

        while (!asyncLoad.isDone)
        {
            yield return null;
        }
    }

    void Nothing()
    {

    }
}

/*
 * Clicking saves "Friendly" as the competition kind in PlayerPrefs, then loads the matchstart
 * scene asynchronously with the loading object shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class PlayMatchHUD : MonoBehaviour
{
    public GameObject loading;
    public Light lit;

    void Awake()
    {
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public void OnClick()
    {
        // Saved before the load begins, so the value is already stored when the new scene starts.
        PlayerPrefs.SetString("KindCompetition", "Friendly");
        StartCoroutine(LoadScene("matchstart"));
    }
    // Load the scene asynchronously in the background
    IEnumerator LoadScene(string _name)
    {
        loading.SetActive(true);
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(_name);
        // Wait until the asynchronous scene fully loads	
        while (!asyncLoad.isDone)
        {
            // Checks once per frame.
            yield return null;
        }
    }
    void Nothing()
    {
    }
}

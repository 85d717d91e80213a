using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Enable_2ndcam : MonoBehaviour {
	public GameObject Secondcam;
	public GameObject secondplayerss;
	public GameObject firstplayers;
	// Use this for initialization
	void Start () {
	
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Swaps to the second camera and players, then hides this object so it cannot fire again.
	/// </summary>
	public void enable2nd()
	{
		Secondcam.SetActive (true);
		secondplayerss.SetActive (true);
		firstplayers.SetActive (false);
		this.gameObject.SetActive (false);
	}
	public void startMatch()
	{
        // Football_Match must be a scene included in the build.
        StartCoroutine(LoadScene("Football_Match"));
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

}

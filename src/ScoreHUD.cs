using UnityEngine;
using UnityEngine.UI;
public class ScoreHUD : MonoBehaviour {
    private CoreGame coreGame;
    // Use this for initialization
    void Start () {
        coreGame = FindObjectOfType(typeof(CoreGame)) as CoreGame;
    }
	
	// Update is called once per frame
	void LateUpdate () {
        // Rebuilt every LateUpdate, after other scripts change scores in Update.
        GetComponent<Text>().text = coreGame.score_local + "    " + coreGame.score_visiting;
	}
}

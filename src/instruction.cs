using UnityEngine;

public class instruction : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Hidden once INs has stored the flag; both methods must use the same key spelling.
		if (PlayerPrefs.GetInt ("instrruction") == 1) {
			this.gameObject.SetActive (false);
		}

	}

	public void INs()
	{
		PlayerPrefs.SetInt ("instrruction", 1);
	}
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

/// <summary>
/// Holds no state; coin totals live in the PlayerPrefs key TotalCOins.
/// </summary>
public class Coins : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

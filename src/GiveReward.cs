using UnityEngine;

public class GiveReward : MonoBehaviour {
	public int Reward;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnEnable()
	{
		// Pays Reward on every activation, so re-enabling pays again.
		PlayerPrefs.SetInt("TotalCOins",PlayerPrefs.GetInt("TotalCOins")+Reward);
	}
}

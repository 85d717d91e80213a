using UnityEngine;

public class Lockmanager : MonoBehaviour {
	public GameObject[] locks;
	public GameObject lock1;
	public bool add;
	public int U1;

	// Use this for initialization
	void Start () {
		// Index 0 is never hidden; locks needs more entries than the stored unlockstatus.
		for(int i=1; i<=PlayerPrefs.GetInt("unlockstatus"); i=i+1)
		{
			locks[i].SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
}

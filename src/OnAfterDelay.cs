using UnityEngine;
using System.Collections;

public class OnAfterDelay : MonoBehaviour {


	public float delay;
	public GameObject Go1;
	public GameObject Go2;
	

	// Use this for initialization
	void Start () {
	
	}
	void Awake () {
		// Started in Awake so the delay counts from load; Go1 and Go2 must both be assigned.
		StartCoroutine (ActivateAfterDelay ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	IEnumerator ActivateAfterDelay() {
		yield return new WaitForSeconds (delay);
		Go1.SetActive(true);
		Go2.SetActive(true);

	}
}

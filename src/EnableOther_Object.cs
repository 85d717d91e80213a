using UnityEngine;
using System.Collections;

public class EnableOther_Object : MonoBehaviour {

	// Use this for initialization
	public GameObject G;
	public float T;
	public AudioSource mSource;
	public AudioClip mClip;
	void Start () {
		StartCoroutine(EnableAfterDelay());
	}

	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Activates G T seconds after Start; an unassigned G is skipped.
	/// </summary>
	IEnumerator EnableAfterDelay(){
	yield return new WaitForSeconds(T);
	if (G) {
				G.SetActive (true);
				
			}
	}
	
	public void OnOther()
	{

		
		
		mSource.PlayOneShot(mClip,1);
	}
}

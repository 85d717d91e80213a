using UnityEngine;

public class PLaySoundkick : MonoBehaviour {

	// Use this for initialization
	public AudioClip kick;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void playAudio()
	{

			// Needs an AudioSource on this GameObject; PlayOneShot lets kicks overlap.
			this.gameObject.GetComponent<AudioSource>().PlayOneShot (kick);

	}
}

using UnityEngine;

public class Image_Capture : MonoBehaviour {

	public AudioClip shutterShound;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void playSound()
	{
		// Needs an AudioSource on this GameObject; plays at full volume.
		this.gameObject.GetComponent<AudioSource>().PlayOneShot(shutterShound,1);
	}
}

using UnityEngine;

/// <summary>
/// Plays the match's sound effects through the AudioSource on its object; clips are listed in
/// SOUND_NAME order.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static SoundManager share;
	public AudioClip[] clips;

	void Awake () {
		share = this;
	}

	public void playSoundSFX(SOUND_NAME sound)
	{
		if (sound == SOUND_NAME.None) return;
		GetComponent<AudioSource>().PlayOneShot(clips[(int)sound]);
	}
}

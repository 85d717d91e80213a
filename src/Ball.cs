using UnityEngine;

/// <summary>
/// The practice ball: it stays at its owner's feet, and the on-screen shoot button, held then
/// released, shoots it ahead of the owner.
/// </summary>
public class Ball : MonoBehaviour {

	public GameObject owner;
	public bool pressiPhoneShootButton;
	public bool pressiPhoneShootButtonEnded;
	public float footDistance = 0.8f;
	public float shootSpeed = 20;

	void Update () {
		if (owner) {
			transform.position = owner.transform.position + owner.transform.forward * footDistance;
			if (pressiPhoneShootButtonEnded) {
				GetComponent<Rigidbody>().velocity = owner.transform.forward * shootSpeed;
				owner = null;
			}
		}
		if (pressiPhoneShootButtonEnded) {
			pressiPhoneShootButton = false;
			pressiPhoneShootButtonEnded = false;
		}
	}
}

using UnityEngine;

public class ballRoration : MonoBehaviour {
	public Vector3 v;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Rotates by v once per frame, so the speed depends on frame rate.
		transform.Rotate (v);
	}
}

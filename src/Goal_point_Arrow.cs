using UnityEngine;

public class Goal_point_Arrow : MonoBehaviour {

	public GameObject target;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Faces target every frame; target must stay assigned.
		transform.LookAt (target.transform);
	}
}

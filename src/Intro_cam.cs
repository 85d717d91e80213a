using UnityEngine;

public class Intro_cam : MonoBehaviour {

    public Transform REferenceObj;
    public float Angle;
	// Use this for initialization
	void Start () {
	
	}
    void FixedUpdate()
    {
        // Orbits REferenceObj about world up at Angle degrees per second.
        transform.RotateAround(REferenceObj.position,Vector3.up,Angle*Time.deltaTime);
    }
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * While a ball is assigned, pulls it toward the target transform every frame. A ball entering this
 * trigger removes the keeper's MyKeeperJump component.
 */
using UnityEngine;

public class KeeperHelper : MonoBehaviour {
	public GameObject ball;
	public Transform target;
	public Vector3 oldPos;
	public float rate;
	public AudioClip audio;
	public GameObject keeper;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

		if (ball) {
			oldPos = ball.transform.position;
			Vector3 to = new Vector3 (target.position.x, target.position.y,target.position.z);
			// Mathf.Lerp clamps rate to 0..1, so each frame moves the ball that fraction of the
			// remaining gap. With rate 0.1, an x of 0 toward 10 becomes 1, then 1.9, and so on.
			// The speed therefore depends on frame rate.
			float lerpedX = Mathf.Lerp(oldPos.x, to.x, rate);
			float lerpedY = Mathf.Lerp(oldPos.y, to.y, rate);
			float lerpedZ = Mathf.Lerp(oldPos.z, to.z, rate);
			ball.transform.position = new Vector3(lerpedX,lerpedY,lerpedZ);	
						}
	}
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag == "Ball")
		{
		}

	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Ball")
		{
			Destroy(keeper.GetComponent<MyKeeperJump>());
		}
	}
	
	public void REsumeBall(){
		
	}
}

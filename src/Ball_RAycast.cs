/*
 * Each frame, casts a ray straight along world forward from the ball to drive the keeper's
 * reaction. A hit on the keeper model within 2 units removes its MyKeeperJump component. Within
 * `distance`, a collider tagged endup, endmiddle or endlow sets the matching Animator bool and
 * calls GoalKeeper.CalculateJump 0.1 s later.
 */
using UnityEngine;

public class Ball_RAycast : MonoBehaviour {
	public float distance;


	public GameObject playerkeeper;
	public bool once;


	void Start ()
	{
	
	}
	public void Dojump()
	{
		playerkeeper.GetComponent<GoalKeeper>().CalculateJump();
	}
	
	void Update () {

		RaycastHit hit;

		Ray ray = new Ray(transform.position, Vector3.forward );
		Debug.DrawRay(transform.position, Vector3.forward * distance);



		// Fixed 2-unit range, separate from the inspector `distance` used for the goal-zone cast
		// below.
		if(Physics.Raycast(ray, out hit , 2))
		{
			if(hit.collider.transform.name=="model_R_000_GK")
			{
				Destroy (playerkeeper.GetComponent<MyKeeperJump> ());
			}
		}

		// The checks are made in order and stop at the first tag that matches, so each hit sets
		// only one jump animation.
		if (Physics.Raycast(ray, out hit , distance))
		{
			if(hit.collider.tag == "endup")
			{
				Invoke("Dojump", 0.1f);
				playerkeeper.GetComponent<Animator>().SetBool("Jumpup",true);
			}
			else if (hit.collider.tag == "endmiddle")
			{
				Invoke("Dojump", 0.1f);
				playerkeeper.GetComponent<Animator>().SetBool("jumpmiddle",true);
			}
			else if (hit.collider.tag == "endlow")
			{
				Invoke("Dojump", 0.1f);
				playerkeeper.GetComponent<Animator>().SetBool("jumplow",true);
			}

		}
	}
}

/*
 * Trigger volume that reacts when the ball enters it, and does one of two things depending on the
 * GameObject's name. A cube named "alertCube" starts the keeper's jump animation and calls
 * GoalKeeper.CalculateJump 0.2 s later. A cube named "normalcube" removes the keeper's
 * MyKeeperJump component.
 */
using UnityEngine;

public class AlertCube : MonoBehaviour {

	public GameObject playerkeeper;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Dojump()
	{
		playerkeeper.GetComponent<GoalKeeper>().CalculateJump();
	}

	void OnTriggerEnter(Collider other)
	{

		if(this.gameObject.name=="alertCube")
		{
			if (other.tag == "Ball") {
				Invoke ("Dojump", 0.2f);
				playerkeeper.GetComponent<Animator> ().SetBool ("newJump", true);
			}
		}
		else if(this.gameObject.name=="normalcube")
		{
			if (other.tag == "Ball") {
				Destroy(playerkeeper.GetComponent<MyKeeperJump>());
			}
		}
	}
}

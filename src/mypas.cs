/*
 * Trigger that hands the ball to a PlayerTeam1 player who touches it. Ownership passes when the
 * ball has no owner or is held by someone without the PlayerTeam1 tag. A teammate never takes the
 * ball from another teammate.
 */
using UnityEngine;
using System.Collections;

public class mypas : MonoBehaviour {


	public GameObject ball;
	// Use this for initialization
	void Start () {
	
	}
 
	// Update is called once per frame
	void Update () {
	}



	IEnumerator test()

	{
		yield return new WaitForSeconds(1);
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "PlayerTeam1") {


			if(other.gameObject)
			{
				// Taking the ball from the other side is checked first. The null-owner check below
				// then covers a loose ball.
				if(ball.GetComponent<Ball>().owner!=null)
				{
					if(ball.GetComponent<Ball>().owner.gameObject.tag!="PlayerTeam1")
					if (other.gameObject != null) {
						ball.GetComponent<Ball> ().owner = other.gameObject;
					}
				}

			}

			if(ball.GetComponent<Ball>().owner ==null)
			{
				ball.GetComponent<Ball>().owner = other.gameObject;
			}
				
		}
	}
}

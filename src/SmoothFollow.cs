/*
 * Makes this character chase target: each frame it faces the target around the vertical axis and,
 * while run is set, plays running and moves up to rate units toward it, else plays rest. A
 * coroutine sets run once a second from whether distance is above 11.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class SmoothFollow : MonoBehaviour {

    public Transform target;

    public float distance;

    public bool run;
	void Start()
	{
		StartCoroutine(check());
	}


	IEnumerator check()
	{
		while(true)
		{
			if(distance>11)
			{
				run=true;
			}
			else
			{
				run=false;
			}
		   yield return new WaitForSeconds(1);
		}
	}
	public float rate;

	void Update () {
        distance=Vector3.Distance(transform.position,target.position);

		transform.LookAt (target);
		Vector3 eul=  transform.eulerAngles;
		eul.x = 0;
		eul.z = 0;
		transform.eulerAngles = eul;

		// At 15 or closer, rate keeps its previous value.
		if (distance > 40) 
		{
			rate = 4;
		} 
		else if (distance > 15) 
		{
			rate = 0.2f;
		}
		if(run)
		{
			gameObject.GetComponent<Animation>().CrossFade("running");
			  transform.position = Vector3.MoveTowards(transform.position,target.position,rate);
		}
		else
		{
			gameObject.GetComponent<Animation>().CrossFade("rest");
		}
	}

	void FixedUpdate()
	{
     
	}
}

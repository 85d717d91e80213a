/*
 * When an object tagged Ball enters the trigger, shows myCapsule and hides it again one second
 * later.
 */
using UnityEngine;

public class net_Effect : MonoBehaviour {

	public GameObject myCapsule;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void disableCapsule()
	{
		myCapsule.SetActive (false);
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Ball")
		{
			myCapsule.SetActive (true);
			Invoke ("disableCapsule", 1);
		}
	}
}

using UnityEngine;

public class Ball_selection : MonoBehaviour {


	public GameObject my;
	public GameObject[] all;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Leaves only my rotating; every entry in all needs an ObjectRotation.
	/// </summary>
	public void Selected()
	{
		foreach(GameObject g in all)
		{
			g.GetComponent<ObjectRotation>().enabled=false;
		}

		my.GetComponent<ObjectRotation>().enabled=true;
	}
}

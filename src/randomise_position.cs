/*
 * randomPOs moves the object to a random world x between -2.82 and 2, keeping y and z.
 */
using UnityEngine;

public class randomise_position : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	public void randomPOs()
	{
	   float x=UnityEngine.Random.Range(-2.82f,2f);
		 transform.position=new Vector3(x,transform.position.y,transform.position.z);

		print(gameObject.name);
	}
}

/*
 * At start, places the object at a random local x between the two marker transforms.
 */
using UnityEngine;

public class Wall_random_position : MonoBehaviour {

	public Transform xMax,xMin;
	void Start () {
		
   
	   transform.localPosition= new Vector3(UnityEngine.Random.Range(xMax.localPosition.x,xMin.localPosition.x),transform.localPosition.y,transform.localPosition.z);
        
	}
	
	void Update () {
	}
}

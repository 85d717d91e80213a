/*
 * Rotates the object by v each physics step; Start records v's x and y.
 */
using UnityEngine;

public class ObjectRotation : MonoBehaviour {
	public Vector3 v;
	public float yStart,xStart;
	void Start () {
		yStart=v.y;
		xStart=v.x;

	}

	
	void FixedUpdate () 
	{
		 transform.Rotate(v);
	}
}

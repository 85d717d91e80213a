/*
 * Empty component: its Start and Update do nothing.
 */
using UnityEngine;

public class NewGoalKeeper : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}

/*
 * Empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class Panelads : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}

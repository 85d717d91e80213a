/*
 * Activates the first weather object in the array at start.
 */
using UnityEngine;

public class Random_Weather_COnditions : MonoBehaviour {
   
    public GameObject[]weathers;
	void Start () 
	{
        weathers[0].SetActive(true);

	}
	
	void Update () {
	
	}
}

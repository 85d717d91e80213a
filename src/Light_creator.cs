/*
 * Spawns a random number of light prefabs, one at a time, at random spawn points. Each spawn is
 * followed by a wait of 0.5 to 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class Light_creator : MonoBehaviour {

	public int totalLIghts;
	public GameObject prefab;
	public GameObject[] points;
	// Use this for initialization
	void Start () {
		// The integer Range excludes 50, so the count is 40 to 49.
		totalLIghts = UnityEngine.Random.Range (40, 50);
		StartCoroutine (makeLights ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator makeLights()
	{
		// The loop keeps running after the count reaches 0; it then only waits.
		while (true) {

			if(totalLIghts>0)
			{
				Instantiate(prefab,points[UnityEngine.Random.Range(0,points.Length)].transform.position,Quaternion.Euler(0,90,0));
					totalLIghts-=1;
			}
				yield return new WaitForSeconds(UnityEngine.Random.Range(0.5f,1.5f));
		}
	}
}

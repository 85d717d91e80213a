/*
 * Each time it is enabled, shows a random entry of s after the "Tip : " prefix.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipsTeller : MonoBehaviour {

	public string[] s;
	void Start () {
	}
	
	void Update () {
	
	}
    void OnEnable()
    {
       int v= Random.Range(0, s.Length);
        gameObject.GetComponent<Text>().text ="Tip : "+s[v];
    }
}

using UnityEngine;

/// <summary>
/// Update is empty, so cam and cube are only held as inspector references.
/// </summary>
public class ScreenRaycast : MonoBehaviour
{
    public Camera cam;
    public GameObject cube;


    // Update is called once per frame
    void Update()
	{ 
    }
}

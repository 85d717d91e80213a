using UnityEngine;

/// <summary>
/// firstpass is set once the shoot button has been pressed.
/// </summary>
public class Pass : MonoBehaviour {

	public static bool firstpass;
}

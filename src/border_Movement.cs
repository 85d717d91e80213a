/*
 * Scrolls the texture offset of every listed material horizontally. It also speeds up over time. A
 * coroutine adds 0.001 to the speed each time `delay` passes, and FixedUpdate adds the speed to
 * the offset. Both values wrap back to 0.001 once they reach 200.
 */
using UnityEngine;
using System.Collections;

public class border_Movement : MonoBehaviour {
	public Material[] m;
	public float delay;
	public float factor;
	public float newOffset;
	


	// Use this for initialization
	void Start () {
		StartCoroutine(moveMaterial());
	}

	IEnumerator moveMaterial()
	{
		while (true) {
			print("calling");
			// With delay 0.1, the speed grows by 0.01 per second, so the scrolling steadily speeds
			// up.
			factor += 0.001f;
				if(factor >= 200)
				{
					factor = 0.001f;
				}
				
			yield return new WaitForSeconds(delay);
		}
	}
	
	void FixedUpdate () {
		foreach( Material m1 in m)
		{
			m1.mainTextureOffset = new Vector2( newOffset, 0f);
		}
		// The offset is applied before it is increased, so each step shows the previous value.
		newOffset += factor;
		
		if (newOffset>=200) {
			newOffset=0.001f;

				}
		

	
	}
}

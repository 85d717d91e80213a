/*
 * Each frame, shifts the shared material's colour back and forth between two colours. For example,
 * with duration 1 and Time.time 1.5, PingPong gives 0.5, so the colour is halfway.
 */
using UnityEngine;

public class Color_Changing : MonoBehaviour {
		public Material Mat;
		public Color colorStart = Color.red;
		public Color colorEnd = Color.green;
		public float duration = 1.0F;
		void Start () {

		}
		void Update () {
	    	float lerp = Mathf.PingPong (Time.time, duration) / duration;
		    Mat.color = Color.Lerp (colorStart, colorEnd, lerp);
		}
}

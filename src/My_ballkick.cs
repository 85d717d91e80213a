/*
 * Moves this object after a kick toward the football transform, raising the interpolation fraction
 * each frame so it closes in faster, while spinning it by V and asking the CameraManager for its
 * shoot motion. kick and factor are static, so other scripts start the flight by setting kick, and
 * Myreset restores both after reloading the scene. Instance returns the first My_ballkick found in
 * the scene and caches it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class My_ballkick : MonoBehaviour 
{
	public Transform football, Position;
   public Vector3 oldPos;
  public static float factor;
   public Vector3 playerStart_position;
  public GameObject player;
  public static bool kick;
  public Vector3 V;
	static My_ballkick _instance;

	public static My_ballkick Instance ()
	{
		if (_instance == null)
			{
				_instance = FindObjectOfType (typeof(My_ballkick)) as My_ballkick;
			}
		return _instance;
	}

	void Start () 
	{
		playerStart_position = player.transform.localPosition;
		resetBall ();
		factor = 0.1f;
	}
	public void resetBall()
	{
		StartCoroutine (setball ());
	}

	IEnumerator setball()
	{
		yield return new WaitForSeconds (0.005f);
		  transform.position=football.transform.position;
	}
	public void Myreset()
	{
		  Application.LoadLevel(Application.loadedLevelName);
		   kick = false;
		   factor = 0.1f;
	}
	void Update () 
	{
	    if(kick)
		{
		   transform.Rotate(V);
			if(factor<1)
		    {
			  // At 0.0067 per frame, factor rises from 0.1 to 1 in about 135 frames; once it
			  // reaches 1, Lerp places the object on the football in a single step.
			  factor+=0.0067f;
			}
			else
			{
			}
			GameObject camMng=  GameObject.Find("CameraManager");
			camMng.GetComponent<CameraManager> ().MoveCameraWhenShoot ();

    		float angleX = Mathf.Lerp(this.transform.eulerAngles.x, football.eulerAngles.x, 1.001f);
			 float angleY = Mathf.Lerp(this.transform.eulerAngles.y, football.eulerAngles.y, 1.001f);
			 float angleZ = Mathf.Lerp(transform.eulerAngles.z, football.eulerAngles.z, 1.001f);
			transform.eulerAngles = new Vector3(angleX, angleY, angleZ);

		 oldPos =transform.position;
         Vector3 newPosition = new Vector3(football.position.x, football.position.y, football.position.z);
         float x = Mathf.Lerp(oldPos.x, newPosition.x, factor);
		 float y = Mathf.Lerp(oldPos.y, newPosition.y,factor);
		 float z = Mathf.Lerp(oldPos.z, newPosition.z, factor);
         transform.position = new Vector3(x, y, z);
		}

	}
}

/*
 * Eases the camera each physics step toward a spot 18 units behind target on x at height YCamera,
 * moving each coordinate by the fraction rate. Normally it also eases its pitch to xCamera, yaw to
 * 90 and roll to 0 and follows the target's z; when the static corner flag is set it looks
 * straight at the target and keeps its own z. YCamera and xCamera are static so PinchZoom can
 * change them.
 */
using UnityEngine;

public class my_camera_follow : MonoBehaviour {

	public Transform target;
   public Vector3 oldPos;
   public static bool corner;
   public static float YCamera;
   public static float xCamera;
	public float rate;
	
	void Start () {
		YCamera = 12f;
		xCamera = 29;
	}
	
	void Update () {
        
	}


    void FixedUpdate()
	{

           if (!corner) {
               float angleX = Mathf.Lerp (this.transform.eulerAngles.x,xCamera, rate);
               float angleY = Mathf.Lerp (this.transform.eulerAngles.y, 90, rate);

               float angleZ = Mathf.Lerp (this.transform.eulerAngles.z, 0, rate);
               transform.eulerAngles = new Vector3 (angleX, angleY, angleZ);

               oldPos = transform.position;
               Vector3 newPosition = new Vector3 (target.position.x - 18, YCamera, target.position.z);

               float x = Mathf.Lerp (oldPos.x, newPosition.x, rate);
               float y = Mathf.Lerp (oldPos.y, newPosition.y, rate);
               float z = Mathf.Lerp (oldPos.z, newPosition.z, rate);
               transform.position = new Vector3 (x, y, z);
		}
		else
		{
            
            
			 transform.LookAt(target);

			 oldPos=transform.position;
			 Vector3 newPosition=new Vector3(target.position.x-18,YCamera,transform.position.z);

            float x = Mathf.Lerp(oldPos.x,newPosition.x, rate);
            float y = Mathf.Lerp(oldPos.y,newPosition.y,rate);
            float z = Mathf.Lerp(oldPos.z,newPosition.z,rate);
            transform.position = new Vector3(x,y,z);
		}
 
	}
}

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
               float t = Mathf.Lerp (this.transform.eulerAngles.x,xCamera, rate);
               float t2 = Mathf.Lerp (this.transform.eulerAngles.y, 90, rate);

               float t3 = Mathf.Lerp (this.transform.eulerAngles.z, 0, rate);
               transform.eulerAngles = new Vector3 (t, t2, t3);

               oldPos = transform.position;
               Vector3 newPosition = new Vector3 (target.position.x - 18, YCamera, target.position.z);

               float t5 = Mathf.Lerp (oldPos.x, newPosition.x, rate);
               float t6 = Mathf.Lerp (oldPos.y, newPosition.y, rate);
               float t7 = Mathf.Lerp (oldPos.z, newPosition.z, rate);
               transform.position = new Vector3 (t5, t6, t7);
		}
		else
		{
            
            
			 transform.LookAt(target);

			 oldPos=transform.position;
			 Vector3 newPosition=new Vector3(target.position.x-18,YCamera,transform.position.z);

            float t5= Mathf.Lerp(oldPos.x,newPosition.x, rate);
            float t6 = Mathf.Lerp(oldPos.y,newPosition.y,rate);
            float t7 = Mathf.Lerp(oldPos.z,newPosition.z,rate);
            transform.position = new Vector3(t5,t6,t7);
		}
 
	}
}

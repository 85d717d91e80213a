using UnityEngine;

public class MyKeeperJump : MonoBehaviour {

	public Transform target;
   public Vector3 oldPos;
   
	public float rate,maxRate,t;
	
	void Start () {
	
	}
	
	void Update () {
        
	}


    void FixedUpdate()
	{
         
		  
          if(target)
           {
			 oldPos=transform.position;
			 Vector3 newPosition=new Vector3(target.position.x*1.2f,target.position.y,target.position.z);
			 
			 float t5= Mathf.Lerp(oldPos.x,newPosition.x, rate);
             float t6 = Mathf.Lerp(oldPos.y,newPosition.y,rate);
             float t7 = Mathf.Lerp(oldPos.z,newPosition.z,rate);
             

			 transform.position = new Vector3(t5,transform.position.y,transform.position.z);
			 t=Vector3.Distance(transform.position,target.position);
			 if(t<=1)
			 {
			 }
			}
	}
}

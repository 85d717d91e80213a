/*
 * Each physics step, slides this object's x toward 1.2 times the target's x by the fraction rate,
 * keeping its own y and z, and stores its distance to the target in t.
 */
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
			 
			 float x = Mathf.Lerp(oldPos.x,newPosition.x, rate);
             

			 transform.position = new Vector3(x,transform.position.y,transform.position.z);
			 t=Vector3.Distance(transform.position,target.position);
			 if(t<=1)
			 {
			 }
			}
	}
}

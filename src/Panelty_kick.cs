/*
 * Starts the player's and the AI's shots. Mykick sets the static kick flag read by My_ballkick,
 * counts the shot, plays the shot sound, shows the trail and removes the aiming line; Aikick plays
 * the sound and has SimpleMatchLogic run the AI shot. Every frame the keeper's left animator flag
 * tracks which side of x = 0 the intersection marker is on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Panelty_kick : MonoBehaviour 
{
	public GameObject Trail,line,intersection,goalKeeper,pause;
    public AnimatorControllerParameter c;
	void Start () 
	{    
       
	}
	public void Mykick()
	{
		My_ballkick.kick = true;
		SimpleMatchLogic._count++;
		SoundManager.share.playSoundSFX(SOUND_NAME.Shoot);
		Trail.SetActive(true);
		 pause.SetActive(false);
		 Destroy(line);

           // A marker at exactly x = 0 counts as left.
           if( intersection.transform.position.x>0)
           {
             goalKeeper.GetComponent<Animator>().SetBool("left",false);

           }
           else
           {
               goalKeeper.GetComponent<Animator>().SetBool("left",true);
           }

	}

	IEnumerator KickDelay()
	{  
      
	  // Random.Range with int arguments excludes the maximum, so the wait is 2 or 3 seconds.
	  yield return  new WaitForSeconds(Random.Range(2,4));
      transform.SetParent(null);
      gameObject.GetComponent<Animation>().CrossFade("Aikick");
       
     
	}

    public void Aikick()
    {
      
       
		GameObject MLogic=GameObject.Find("SimpleMatchLogic");
        SoundManager.share.playSoundSFX(SOUND_NAME.Shoot);
        MLogic.GetComponent<SimpleMatchLogic>().DoShootAI();
    }

	void OnEnable ()
	{
         if(gameObject.name=="AI_shot")
         {
             StartCoroutine(KickDelay()); 
         }
	}

	void Update () 
	{   

	   if(My_ballkick.kick)
	   {}
	   if(intersection)
      {
           if( intersection.transform.position.x>0)
           {
             goalKeeper.GetComponent<Animator>().SetBool("left",false);

           }
           else
           {
               goalKeeper.GetComponent<Animator>().SetBool("left",true);
           }

      }
	}
}

/*
 * When enabled, shows pause, gives the keeper a new animator controller and lets it move, removes
 * its MyKeeperJump, frees the ball's constraints, sets the static Secondcam flag and swaps the
 * user player for the kicker; each frame it keeps the ball non-kinematic and hides the line.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Second_cam : MonoBehaviour {


    public static bool Secondcam;

    public GameObject Realbal, Refball,KIckplayer,Userplayer,Maincam,line;
	public GameObject keeper,pause;
    public RuntimeAnimatorController anim;
	
	void Start () {
	}
	
	void Update () 
	{
		Realbal.GetComponent<Rigidbody>().isKinematic=false;
       
       if(line)
       {
            line.SetActive(false);
       }
    }

	public void OnEnable()
	{
		 pause.SetActive(true);
		 keeper.GetComponent<GoalKeeperRootMotion>()._shouldMove=true;	 
		 
		 keeper.GetComponent<Animator>().runtimeAnimatorController=anim;

		 Destroy(keeper.GetComponent<MyKeeperJump>());

    	Realbal.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
       Secondcam = true;
         KIckplayer.SetActive(true);
         Userplayer.SetActive(false);
     }
}

/*
 * Stores the static Tournament mode flag and skips the age panel once AgeConfirm exists.
 */
using UnityEngine;


public class Tournament_Manager : MonoBehaviour {
    public static bool Tournament;
	public GameObject Confirmation_Panel,loading,mainmenu;
	void Start () 
    {

	 if ( PlayerPrefs.HasKey("AgeConfirm"))
	 {
		 Confirmation_Panel.SetActive(false);
		 mainmenu.SetActive(true);
		 loading.SetActive(true);
	 }
	}
	void Update () {
	
	}
	public void COnnfirm_Age()
	{
		// Start checks only that this key exists, not its value.
		PlayerPrefs.SetFloat("AgeConfirm",1);
		mainmenu.SetActive(true);
	}
	public void tournament()
	{
		Tournament=true;
	}
	public void simpleGame()
	{
		Tournament=false;
	}



}

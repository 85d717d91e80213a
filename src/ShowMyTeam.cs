/*
 * Shows the shield sprite named after the saved Local team.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowMyTeam : MonoBehaviour {



     
    public Sprite[] shields = new Sprite[10];

	void Start () 
	{
		string LocalName=PlayerPrefs.GetString("Local");

		// With no saved team, Argentina is assigned but never looked up, so the image is left
		// unchanged.
		if(LocalName==string.Empty)
		{
			LocalName="Argentina";
		}
		else
		{
			foreach (Sprite s in shields )
			{
				if(s.name==LocalName)
				{
					GetComponent<UnityEngine.UI.Image>().sprite=s;
				}
			}
		}


	}
	
	void Update () {
	
	}
}

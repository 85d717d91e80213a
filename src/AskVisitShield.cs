/*
 * Shows the visiting team's flag on this object's Image by matching sprite names in shields
 * against the PlayerPrefs "Visit" value. Start sets it once, then a coroutine repeats the lookup
 * every second. When DummyLocal is 2, a name match shows the sprite at DummyFlagIndex instead of
 * the matched one.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AskVisitShield : MonoBehaviour { 
 
    // Attach this script to the badge of the visiting team
    // Use to show the flag for Visit in Pre Match

    	[Tooltip("Add The Sprite image of Flags")]
	public Sprite[] shields=new Sprite[10];
    private Image imgComponent; //store image component
    /// <summary>
    /// Stays 0 unless DummyLocal is 2.
    /// </summary>
    int index = 0; 

    void Start()
  {
		
    	imgComponent = this.GetComponent<Image>();
        string visitTeam = PlayerPrefs.GetString("Visit"); 
        if (visitTeam == string.Empty)
          visitTeam = "Brazil";
		else if(PlayerPrefs.GetInt("DummyLocal",0) == 2)
		{
			index = PlayerPrefs.GetInt("DummyFlagIndex",0);
		}

        foreach(Sprite s in shields)
	  {
         if(s.name==visitTeam)
         {
            imgComponent.sprite = shields[index];
         }

         
      }
        
        
	StartCoroutine(FollowVisitTeam());
  }

IEnumerator FollowVisitTeam()
{
	while (true) {

			string visitTeam = PlayerPrefs.GetString("Visit");
			// An empty value becomes Brazil, but this branch runs no lookup, so the sprite stays
			// unchanged.
			if (visitTeam == string.Empty)
				visitTeam = "Brazil";
			else if(PlayerPrefs.GetInt("DummyLocal",0) == 2)
			{
				index = PlayerPrefs.GetInt("DummyFlagIndex",0);
				foreach(Sprite s in shields)
				{
					if(s.name==visitTeam)
					{
						imgComponent.sprite = shields[index];
					}
				}
			}
			else
				{
				foreach(Sprite s in shields)
				{
					if(s.name==visitTeam)
					{
						imgComponent.sprite = s;
					}
				}
			}
			
			// The loop never exits.
			yield return new WaitForSeconds(1);
		}
	

}
    

  void Update () {
    
	}

}

/*
 * Reads the team name saved under the "Local" PlayerPrefs key and shows the shield sprite of that
 * name on this object's Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class AskLocalShield : MonoBehaviour
{
    public Sprite[] shields = new Sprite[10];

    void Start()
    {
        string localTeam = PlayerPrefs.GetString("Local");

        if (localTeam == string.Empty) localTeam = "Argentina";
        else
        {
            foreach (Sprite escudos in shields)
            {
                // Matches on the sprite's asset name; with duplicates, the last match wins.
                if (escudos.name == localTeam)
                {
                    GetComponent<Image>().sprite = escudos;
                }
            }
        }
    }

    void Update()
    {

    }

}

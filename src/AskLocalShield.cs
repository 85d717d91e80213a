using UnityEngine;
using UnityEngine.UI;

public class AskLocalShield : MonoBehaviour
{
    public Sprite[] shields = new Sprite[10];

    void Start()
    {
        // Reads the saved home team name, matched against sprite names below.
        string temp = PlayerPrefs.GetString("Local");

        if (temp == string.Empty) temp = "Argentina";
        else
        {
            // Every slot must hold a sprite, since its name is read; if names repeat, the last
            // match wins.
            foreach (Sprite escudos in shields)
            {
                if (escudos.name == temp)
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

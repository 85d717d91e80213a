/*
 * Runs one ball skin in the shop, using coins and ownership flags kept in PlayerPrefs. Buy spends
 * Price from TotalCOins when there are enough coins and records ownership under the object's name;
 * CheckMYstatus then hides the buy button for owned skins. UseBall copies this object's texture
 * onto the shared ball material, and enabling the item marks it as in use when that material
 * already shows its texture.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop : MonoBehaviour 
{
	public int Price;
    public GameObject MyBuyBtn,MySelectBtn,MyUSeButton;
    public Texture NewTexture;
    public Material ActualMaterial;
    public UnityEngine.Sprite UsingSprite;
    public UnityEngine.UI.Text TotalPrice;

	void Start()
	{
      CheckMYstatus();
      NewTexture = gameObject.GetComponent<Renderer>()
			.material.mainTexture; 
	}

    void OnEnable()
        {  
         if(ActualMaterial.mainTexture == gameObject.GetComponent<Renderer>()
			.material.mainTexture) 
			{
				MyUSeButton.GetComponent<Image>().sprite = UsingSprite; 
                MySelectBtn.GetComponent<Ball_selection>().Selected();
			}
			
            TotalPrice.text = PlayerPrefs.GetInt("TotalCOins").ToString();
        }

	void Update()
	{
        print(PlayerPrefs.GetInt("TotalCOins"));
	}

  public void  UseBall()
  {
      ActualMaterial.SetTexture("_MainTex", NewTexture); 
     MySelectBtn.GetComponent<Ball_selection>().Selected();

  }

    public void Buy()
    {
        if(PlayerPrefs.GetInt("TotalCOins")>=Price)
        { 
            print("true");
            PlayerPrefs.SetInt("TotalCOins", PlayerPrefs.GetInt("TotalCOins") - Price);
            PlayerPrefs.SetInt(gameObject.name, 1);
        }
        CheckMYstatus();
    }

    public void   CheckMYstatus()
    {
        if(PlayerPrefs.GetInt(gameObject.name)==1)
         {
            MyBuyBtn.SetActive(false);
         }
    }

}

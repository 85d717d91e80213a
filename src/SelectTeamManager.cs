/*
 * Drives a team-picker shield in the menus and a tournament progress screen, and keeps the chosen
 * team names and kit numbers in PlayerPrefs for later scenes. Up and Down step index and call
 * IndexChanged. That method shows the matching shield sprite, retextures the shirt and number
 * materials, and saves the team under the key held in localOrVisiting_PlayerSetting. It then tints
 * meshPlayer from the team's XML file through SetTeamColors. In the Football_Match scene, Update
 * and MyDown instead use the static myIndex, shared by every instance, as both the opponent and
 * the stage, and checkLEvel labels the stage.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

public class SelectTeamManager : MonoBehaviour
{
	/// <summary>
	/// Static, so one value is shared by all instances and kept between scene loads; it indexes
	/// shieldSprites for the opponent and picks the stage in checkLEvel, e.g. 2 is Brazil and the
	/// semi finals.
	/// </summary>
	public static int myIndex = 1;

	/// <summary>
	/// Set in Start, so it refers to the last instance that started.
	/// </summary>
	public static SelectTeamManager Instance;

	public ParticleSystem ps;

	/// <summary>
	/// Name of the sprite last matched in IndexChanged; its switch reads this value.
	/// </summary>
	[HideInInspector]
	public string S;

	public GameObject NextTounamentButton;

	public Image escudo;

	public Text Matchname;

	public GameObject CongratsMsg;

	public GameObject Group_Shields;

	public GameObject Group_Shields1;

	public GameObject SemiFinal_Shields;

	public GameObject Final_Shields;

	public GameObject championsShield;

	/// <summary>
	/// Also the PlayerPrefs key the chosen team is saved under; the value "Visit" makes Start draw
	/// a random opponent.
	/// </summary>
	public string localOrVisiting_PlayerSetting;

	public Material Shirt;

	public Material NUm;

	public Material num1;

	public Texture France;

	public Texture England;

	public Texture Brazil;

	public Texture Argentina;

	public Texture Italy;

	public Texture Germany;

	public Sprite[] shields;

	/// <summary>
	/// Position in shieldSprites; IndexChanged wraps it back into range.
	/// </summary>
	public int index;

	/// <summary>
	/// Opposing picker, read in Up and Down so a friendly never sets a team against itself.
	/// </summary>
	public SelectTeamManager otherManager;

	public SkinnedMeshRenderer meshPlayer;

	/// <summary>
	/// Order matters: index and myIndex point into this array, and each name must equal a sprite
	/// name and a Teams resource file name.
	/// </summary>
	private string[] shieldSprites = new string[]
	{
		"Argentina",
		"Brazil",
		"England",
		"France",
		"Germany",
		"Italy"
	};

	/// <summary>
	/// Room for eight parsed colours, one for each mesh material.
	/// </summary>
	private readonly Color[] colorsTeam = new Color[8];

	/// <summary>
	/// Outside the 7.SimpleMatchLogic scene, the visiting side draws index 1 to 4, because the
	/// integer Random.Range excludes its upper bound. That gives Brazil, England, France or
	/// Germany, which is then applied. CupTeam is reset to Italy every time.
	/// </summary>
	private void Start()
	{
		SelectTeamManager.Instance = this;
		this.escudo = GetComponent<Image>();
		if (Application.loadedLevelName != "7.SimpleMatchLogic")
		{
			if (this.localOrVisiting_PlayerSetting == "Visit")
			{
				this.index = UnityEngine.Random.Range(1, 5);
			}
			PlayerPrefs.SetString("CupTeam", "Italy");
			this.IndexChanged();
		}
	}

	/// <summary>
	/// Wraps index against shields.Length, which also bounds the shieldSprites lookup, so the two
	/// arrays are treated as the same length: with six entries, -1 becomes 5 (Italy) and 6 becomes
	/// 0 (Argentina).
	/// </summary>
	private void IndexChanged()
	{
		if (this.index < 0)
		{
			this.index = this.shields.Length - 1;
		}
		if (this.index > this.shields.Length - 1)
		{
			this.index = 0;
		}
		foreach (Sprite sprite in this.shields)
		{
			if (sprite.name == this.shieldSprites[this.index])
			{
				this.escudo.sprite = sprite;
				this.S = sprite.name;
			}
			// Kit numbers follow their own order rather than shieldSprites: France 0, England 1,
			// Brazil 2, Argentina 3, Italy 4, Germany 5. So index 3 (France) stores PlayerKit 0.
			switch (this.S)
			{
			case "France":
				// Shirt may be left unassigned; NUm and num1 are used without a check.
				if (this.Shirt)
				{
					this.Shirt.SetTexture("_MainTex", this.France);
				}
				PlayerPrefs.SetInt("PlayerKit", 0);
				this.NUm.SetTexture("_MainTex", this.France);
				this.num1.SetTexture("_MainTex", this.France);
				break;
			case "England":
				if (this.Shirt)
				{
					this.Shirt.SetTexture("_MainTex", this.England);
				}
				PlayerPrefs.SetInt("PlayerKit", 1);
				this.NUm.SetTexture("_MainTex", this.England);
				this.num1.SetTexture("_MainTex", this.England);
				break;
			case "Brazil":
				if (this.Shirt)
				{
					this.Shirt.SetTexture("_MainTex", this.Brazil);
				}
				PlayerPrefs.SetInt("PlayerKit", 2);
				this.NUm.SetTexture("_MainTex", this.Brazil);
				this.num1.SetTexture("_MainTex", this.Brazil);
				break;
			case "Argentina":
				if (this.Shirt)
				{
					this.Shirt.SetTexture("_MainTex", this.Argentina);
				}
				PlayerPrefs.SetInt("PlayerKit", 3);
				this.NUm.SetTexture("_MainTex", this.Argentina);
				this.num1.SetTexture("_MainTex", this.Argentina);
				break;
			case "Italy":
				if (this.Shirt)
				{
					this.Shirt.SetTexture("_MainTex", this.Italy);
				}
				PlayerPrefs.SetInt("PlayerKit", 4);
				this.NUm.SetTexture("_MainTex", this.Italy);
				this.num1.SetTexture("_MainTex", this.Italy);
				break;
			case "Germany":
				if (this.Shirt)
				{
					this.Shirt.SetTexture("_MainTex", this.Germany);
				}
				PlayerPrefs.SetInt("PlayerKit", 5);
				this.NUm.SetTexture("_MainTex", this.Germany);
				this.num1.SetTexture("_MainTex", this.Germany);
				break;
			}
		}
		// Saved under this picker's own key, so the home and visiting pickers keep separate
		// entries.
		PlayerPrefs.SetString(this.localOrVisiting_PlayerSetting, this.shieldSprites[this.index]);
		this.SetTeamColors(this.shieldSprites[this.index], this.meshPlayer);
	}

	/// <summary>
	/// In Football_Match, every frame rewrites Visit and the shield from myIndex and relabels the
	/// stage, so the screen follows MyDown without extra calls.
	/// </summary>
	private void Update()
	{
		if (Application.loadedLevelName == "Football_Match")
		{
			PlayerPrefs.SetString("Visit", this.shieldSprites[SelectTeamManager.myIndex]);
			gameObject.GetComponent<Image>().sprite = this.shields[SelectTeamManager.myIndex];
			this.checkLEvel();
		}
		// Runs in every scene: the shown sprite's name picks the textures and the OppoKit number,
		// with the same numbering as PlayerKit. It needs an Image with a sprite on this object.
		switch (gameObject.GetComponent<Image>().sprite.name)
		{
		case "France":
			if (this.Shirt)
			{
				this.Shirt.SetTexture("_MainTex", this.France);
			}
			PlayerPrefs.SetInt("OppoKit", 0);
			this.NUm.SetTexture("_MainTex", this.France);
			this.num1.SetTexture("_MainTex", this.France);
			break;
		case "England":
			if (this.Shirt)
			{
				this.Shirt.SetTexture("_MainTex", this.England);
			}
			PlayerPrefs.SetInt("OppoKit", 1);
			this.NUm.SetTexture("_MainTex", this.England);
			this.num1.SetTexture("_MainTex", this.England);
			break;
		case "Brazil":
			if (this.Shirt)
			{
				this.Shirt.SetTexture("_MainTex", this.Brazil);
			}
			PlayerPrefs.SetInt("OppoKit", 2);
			this.NUm.SetTexture("_MainTex", this.Brazil);
			this.num1.SetTexture("_MainTex", this.Brazil);
			break;
		case "Argentina":
			if (this.Shirt)
			{
				this.Shirt.SetTexture("_MainTex", this.Argentina);
			}
			PlayerPrefs.SetInt("OppoKit", 3);
			this.NUm.SetTexture("_MainTex", this.Argentina);
			this.num1.SetTexture("_MainTex", this.Argentina);
			break;
		case "Italy":
			if (this.Shirt)
			{
				this.Shirt.SetTexture("_MainTex", this.Italy);
			}
			PlayerPrefs.SetInt("OppoKit", 4);
			this.NUm.SetTexture("_MainTex", this.Italy);
			this.num1.SetTexture("_MainTex", this.Italy);
			break;
		case "Germany":
			if (this.Shirt)
			{
				this.Shirt.SetTexture("_MainTex", this.Germany);
			}
			PlayerPrefs.SetInt("OppoKit", 5);
			this.NUm.SetTexture("_MainTex", this.Germany);
			this.num1.SetTexture("_MainTex", this.Germany);
			break;
		}
	}

	/// <summary>
	/// Waits one second of scaled game time, then advances the tournament through MyDown.
	/// </summary>
	private IEnumerator newdelay()
	{
		yield return new WaitForSeconds(1f);
		this.MyDown();
	}

	private void OnEnable()
	{
	}

	/// <summary>
	/// Maps myIndex to a stage label and shield group: 1 group stage, 2 semi finals, 3 final, 4 and
	/// 5 champion, 6 and 7 final match. Any other value leaves the screen unchanged. Objects are
	/// only switched on here, never off.
	/// </summary>
	public void checkLEvel()
	{
		switch (SelectTeamManager.myIndex)
		{
		case 1:
			Debug.LogError("Group Stage 1");
			this.Matchname.text = "group stage match 1";
			if (this.Group_Shields)
			{
				this.Group_Shields.SetActive(true);
			}
			break;
		case 2:
			this.Matchname.text = "Semi Finals";
			if (this.Group_Shields1)
			{
				this.Group_Shields1.SetActive(true);
			}
			if (this.SemiFinal_Shields)
			{
				this.SemiFinal_Shields.SetActive(true);
			}
			break;
		case 3:
			Debug.LogError("Final");
			this.Matchname.text = "Final";
			Debug.LogError("SelectTeamManager Final  " + gameObject.name);
			this.Final_Shields.SetActive(true);
			this.CongratsMsg.SetActive(true);
			break;
		case 4:
			Debug.LogError("Champion");
			this.Matchname.text = "Champion";
			this.CongratsMsg.SetActive(true);
			break;
		case 5:
			Debug.LogError("Final");
			this.Matchname.text = "Champion";
			this.CongratsMsg.SetActive(true);
			break;
		case 6:
			this.Matchname.text = "Final Match";
			break;
		case 7:
			this.Matchname.text = "Final Match";
			break;
		}
	}

	/// <summary>
	/// Moves to the next opponent and stage, up to the last team, saving the opponent under "Visit"
	/// before the shield and stage UI refresh.
	/// </summary>
	public void MyDown()
	{
		print("down called");
		// Stops at the last name, index 5 with six entries, so repeated calls from 1 give 2, 3, 4,
		// 5 and then stay at 5.
		if (SelectTeamManager.myIndex < this.shieldSprites.Length - 1)
		{
			SelectTeamManager.myIndex++;
			PlayerPrefs.SetString("Visit", this.shieldSprites[SelectTeamManager.myIndex]);
		}
		if (SelectTeamManager.myIndex == 7)
		{
			SelectTeamManager.myIndex = 1;
		}
		// Only the sprite is swapped here; Update reads it on the next frame to set OppoKit and
		// the kit textures.
		foreach (Sprite sprite in this.shields)
		{
			if (sprite.name == this.shieldSprites[SelectTeamManager.myIndex])
			{
				this.escudo.sprite = sprite;
			}
		}
		this.checkLEvel();
	}

	/// <summary>
	/// In Friendly mode, if both pickers now store the same team, this steps one more place: e.g.
	/// from England (2) down past a rival on Brazil (1) to Argentina (0). The other picker's team
	/// is read from PlayerPrefs, so it must already have saved its choice.
	/// </summary>
	public void Down()
	{
		this.index--;
		this.IndexChanged();
		if (PlayerPrefs.GetString("KindCompetition") == "Friendly" && PlayerPrefs.GetString(this.localOrVisiting_PlayerSetting) == PlayerPrefs.GetString(this.otherManager.localOrVisiting_PlayerSetting))
		{
			this.index--;
			this.IndexChanged();
		}
	}

	/// <summary>
	/// Mirror of Down: a clash moves one more step up, wrapping through IndexChanged, e.g. from
	/// Germany (4) past a rival on Italy (5) to Argentina (0).
	/// </summary>
	public void Up()
	{
		this.index++;
		this.IndexChanged();
		if (PlayerPrefs.GetString("KindCompetition") == "Friendly" && PlayerPrefs.GetString(this.localOrVisiting_PlayerSetting) == PlayerPrefs.GetString(this.otherManager.localOrVisiting_PlayerSetting))
		{
			this.index++;
			this.IndexChanged();
		}
	}

	/// <summary>
	/// Loads Resources/Teams/&lt;team&gt; as XML text and takes the document's second child node as
	/// the root. So one node, such as a declaration, must come before it, and the root needs
	/// players and colors elements.
	/// </summary>
	private void SetTeamColors(string _localTeam, SkinnedMeshRenderer skinnedMeshRenderer)
	{
		TextAsset textAsset = Resources.Load("Teams/" + _localTeam) as TextAsset;
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.XmlResolver = null;
		xmlDocument.Load(new StringReader(textAsset.text));
		XmlNodeList players = xmlDocument.ChildNodes[1].SelectSingleNode("players").ChildNodes;
		int colorIndex = 0;
		XmlNodeList colors = xmlDocument.ChildNodes[1].SelectSingleNode("colors").ChildNodes;
		foreach (XmlNode node in colors)
		{
			float r = float.Parse(node.Attributes["red"].Value);
			float g = float.Parse(node.Attributes["green"].Value);
			float b = float.Parse(node.Attributes["blue"].Value);
			// Attributes run from 0 to 255 and are scaled to Unity's 0 to 1 range: red 255, green
			// 128, blue 0 gives about (1, 0.5, 0).
			this.colorsTeam[colorIndex] = new Color(r / 255f, g / 255f, b / 255f);
			colorIndex++;
		}
		// Tinting repeats once per player node with the same result, so an empty players list
		// leaves the mesh untinted. Material i takes colour i, and materials past the parsed
		// colours get the all-zero default Color. Only eight materials fit colorsTeam.
		foreach (XmlNode player in players)
		{
			if (this.meshPlayer)
			{
				Material[] materials = this.meshPlayer.materials;
				for (int i = 0; i < materials.Length; i++)
				{
					materials[i].SetColor("_Color", this.colorsTeam[i]);
					materials[i].SetColor("_UnlitColor", this.colorsTeam[i]);
				}
			}
		}
	}
}

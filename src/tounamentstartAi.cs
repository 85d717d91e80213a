/*
 * Shows and dresses the tournament opponent, which is drawn at random once. Start draws
 * mainmenuscript.tournamentAi from 1 to 4 only while the static mainmenuscript.firstTime is false,
 * then sets that flag so later starts reuse the same draw. IndexChanged shows the matching shield,
 * retextures the shirt and number materials, and saves the team name under the PlayerPrefs key in
 * localOrVisiting_PlayerSetting. It then tints meshPlayer from the team's XML file through
 * SetTeamColors. Unlike SelectTeamManager, it stores no kit number.
 */
using System;
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

public class tounamentstartAi : MonoBehaviour
{
	public string localOrVisiting_PlayerSetting;

	public Sprite[] shields;

	public int index;

	public Image escudo;

	public Material Shirt;

	public Material NUm;

	public Material num1;

	public Texture France;

	public Texture England;

	public Texture Brazil;

	public Texture Argentina;

	public Texture Italy;

	public Texture Germany;

	public SkinnedMeshRenderer meshPlayer;

	private string S;

	private readonly Color[] colorsTeam = new Color[8];

	public SelectTeamManager otherManager;

	/// <summary>
	/// Indexed by tournamentAi, so 1 to 4 gives Brazil, England, France or Germany. The names must
	/// match sprite names and Teams resource names.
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

	private void Start()
	{
		this.escudo = GetComponent<Image>();
		// The draw lives in static fields on mainmenuscript, so every screen that reads them sees
		// the same opponent.
		if (!mainmenuscript.firstTime)
		{
			mainmenuscript.tournamentAi = UnityEngine.Random.Range(1, 5);
			mainmenuscript.firstTime = true;
			Debug.LogError("Rand    " + mainmenuscript.tournamentAi);
		}
		this.IndexChanged();
	}

	private void Update()
	{
	}

	/// <summary>
	/// No wrapping here: tournamentAi must already be a valid shieldSprites index.
	/// </summary>
	private void IndexChanged()
	{
		foreach (Sprite sprite in this.shields)
		{
			Debug.LogError("  Indexx  " + this.shieldSprites[mainmenuscript.tournamentAi]);
			if (sprite.name == this.shieldSprites[mainmenuscript.tournamentAi])
			{
				this.escudo.sprite = sprite;
				this.S = sprite.name;
			}
			// Textures follow S; once the matching sprite has been seen, each later pass applies
			// the same team again.
			switch (this.S)
			{
			case "France":
				if (this.Shirt)
				{
					this.Shirt.SetTexture("_MainTex", this.France);
				}
				this.NUm.SetTexture("_MainTex", this.France);
				this.num1.SetTexture("_MainTex", this.France);
				break;
			case "England":
				if (this.Shirt)
				{
					this.Shirt.SetTexture("_MainTex", this.England);
				}
				this.NUm.SetTexture("_MainTex", this.England);
				this.num1.SetTexture("_MainTex", this.England);
				break;
			case "Brazil":
				if (this.Shirt)
				{
					this.Shirt.SetTexture("_MainTex", this.Brazil);
				}
				this.NUm.SetTexture("_MainTex", this.Brazil);
				this.num1.SetTexture("_MainTex", this.Brazil);
				break;
			case "Argentina":
				if (this.Shirt)
				{
					this.Shirt.SetTexture("_MainTex", this.Argentina);
				}
				this.NUm.SetTexture("_MainTex", this.Argentina);
				this.num1.SetTexture("_MainTex", this.Argentina);
				break;
			case "Italy":
				if (this.Shirt)
				{
					this.Shirt.SetTexture("_MainTex", this.Italy);
				}
				this.NUm.SetTexture("_MainTex", this.Italy);
				this.num1.SetTexture("_MainTex", this.Italy);
				break;
			case "Germany":
				if (this.Shirt)
				{
					this.Shirt.SetTexture("_MainTex", this.Germany);
				}
				this.NUm.SetTexture("_MainTex", this.Germany);
				this.num1.SetTexture("_MainTex", this.Germany);
				break;
			}
		}
		PlayerPrefs.SetString(this.localOrVisiting_PlayerSetting, this.shieldSprites[mainmenuscript.tournamentAi]);
		// Colours follow the drawn opponent, like the shield.
		this.SetTeamColors(this.shieldSprites[mainmenuscript.tournamentAi], this.meshPlayer);
	}

	/// <summary>
	/// Loads in the same way as SelectTeamManager.SetTeamColors: Resources/Teams/&lt;team&gt; is
	/// parsed with the second child node as the root, colours are scaled from 0 to 255, and
	/// material i is tinted with colour i once per player node.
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
			// A colour of red 0, green 0, blue 255 becomes (0, 0, 1).
			this.colorsTeam[colorIndex] = new Color(r / 255f, g / 255f, b / 255f);
			colorIndex++;
		}
		// An empty players list leaves the mesh untinted, and materials past the parsed colours
		// get the all-zero default Color.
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

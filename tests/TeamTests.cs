/*
 * Exercises team selection, shield badges and the tournament's opponent and stage order. Teams
 * gives the index order shared by the PlayerPrefs strings and the shield sprites, with Argentina
 * at 0 and Italy at 5. Kit fills the selection fields by reflection and by name, so one helper
 * serves both component types. Each test sets PlayerPrefs "Local", "Visit" or "KindCompetition"
 * first, because the components read these on their first step.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TeamTests : GameTest
{
	/// <summary>Shield, kit textures, materials and the player mesh, as SelectTeamManager and tounamentstartAi hold them.</summary>
	static void Kit(Component m, string side)
	{
		m.gameObject.AddComponent<Image>();
		SkinnedMeshRenderer mesh = m.gameObject.AddComponent<SkinnedMeshRenderer>();
		// The kit colours are read back from materials[0] and materials[1], so the mesh needs at
		// least those slots.
		mesh.materials = new[] { new Material(), new Material(), new Material() };
		foreach (string field in new[] { "Shirt", "NUm", "num1" }) m.GetType().GetField(field).SetValue(m, new Material());
		foreach (string team in Teams) m.GetType().GetField(team).SetValue(m, new Texture { name = team });
		m.GetType().GetField("shields").SetValue(m, Shields());
		m.GetType().GetField("meshPlayer").SetValue(m, mesh);
		m.GetType().GetField("localOrVisiting_PlayerSetting").SetValue(m, side);
	}

	static SelectTeamManager Manager(string side, int index) => Make<SelectTeamManager>(m => { Kit(m, side); m.index = index; });

	/// <summary>The local side on Italy, the visitor saved as Argentina.</summary>
	static SelectTeamManager ItalyFacingArgentina(string kind)
	{
		PlayerPrefs.SetString("KindCompetition", kind);
		PlayerPrefs.SetString("Visit", "Argentina");
		// Index 5 is Italy, and the inactive second manager stands for the visiting side saved as
		// Argentina.
		SelectTeamManager local = Manager("Local", 5);
		local.otherManager = Make<SelectTeamManager>(m => m.localOrVisiting_PlayerSetting = "Visit", active: false);
		return local;
	}

	[Fact]
	public void J6_TeamSelectionWrapsSkipsTheOtherSideAndDressesThePlayer()
	{
		SelectTeamManager local = ItalyFacingArgentina("Friendly");
		GameObject panel = Obj("panel");
		panel.transform.localScale = Vector3.zero;
		OnClickUp up = Make<OnClickUp>(o => { o.selectTeamManager = local; o.rawimage = panel; });
		// On its first step the local side stores "Italy" and kit 4.
		Runner.Step();
		Assert.Equal("Italy", PlayerPrefs.GetString("Local"));
		Assert.Equal(4, PlayerPrefs.GetInt("PlayerKit"));
		// Up from index 5 wraps to 1, not 0. In a friendly it skips Argentina, which the visitor
		// already holds, and it redresses the shield, number texture and kit 2.
		up.OnClick();
		Assert.Equal(1, local.index);
		Assert.Equal("Brazil", PlayerPrefs.GetString("Local"));
		Assert.Equal("Brazil", local.escudo.sprite.name);
		Assert.Equal("Brazil", local.NUm.GetTexture("_MainTex").name);
		Assert.Equal(2, PlayerPrefs.GetInt("PlayerKit"));
		Assert.Equal(new Color(254 / 255f, 223 / 255f, 0), local.meshPlayer.materials[0].GetColor("_Color"));
		Assert.Equal(new Color(0, 39 / 255f, 118 / 255f), local.meshPlayer.materials[1].GetColor("_Color"));
		// Down from 1 skips 0 again and wraps back to 5.
		local.Down();
		Assert.Equal(5, local.index);
		up.enablepanel();
		Assert.Equal(Vector3.one, panel.transform.localScale);
	}

	[Fact]
	public void J7_BadgesShowTheSavedTeamsAndTheVisitorFollowsChanges()
	{
		PlayerPrefs.SetString("Local", "France");
		PlayerPrefs.SetString("Visit", "Brazil");
		// Each badge gets an Image and the shield sprites, which are set by reflection because the
		// three badge types are unrelated.
		Image Badge<T>() where T : MonoBehaviour, new() => Make<T>(b =>
		{
			b.gameObject.AddComponent<Image>();
			typeof(T).GetField("shields").SetValue(b, Shields());
		}).GetComponent<Image>();
		Image local = Badge<AskLocalShield>(), mine = Badge<ShowMyTeam>(), visit = Badge<AskVisitShield>();
		Runner.Step();
		Assert.Equal("France", local.sprite.name);
		Assert.Equal("France", mine.sprite.name);
		Assert.Equal("Brazil", visit.sprite.name);
		PlayerPrefs.SetString("Visit", "Germany");
		// Within a second the visitor badge picks up the changed "Visit" string.
		Runner.Run(1);
		Assert.Equal("Germany", visit.sprite.name);
		// With "DummyLocal" at 2, "DummyFlagIndex" 5 makes the visitor badge show Teams[5], Italy.
		PlayerPrefs.SetInt("DummyLocal", 2);
		PlayerPrefs.SetInt("DummyFlagIndex", 5);
		Runner.Run(1);
		Assert.Equal("Italy", visit.sprite.name);
	}

	[Fact]
	public void J8_TournamentDrawsItsOpponentOnceAndAdvancesStageByStage()
	{
		mainmenuscript.firstTime = false;
		Make<tounamentstartAi>(m => Kit(m, "Visit"));
		Runner.Step();
		// The first start is expected to draw tournamentAi between 1 and 4 and save that team as
		// the visitor.
		Assert.InRange(mainmenuscript.tournamentAi, 1, 4);
		Assert.Equal(Teams[mainmenuscript.tournamentAi], PlayerPrefs.GetString("Visit"));
		mainmenuscript.tournamentAi = 0;
		// With tournamentAi at 0 the visitor becomes Teams[0], Argentina, dressed in its first kit
		// colour.
		tounamentstartAi again = Make<tounamentstartAi>(m => { Kit(m, "Visit"); m.index = 5; });
		Runner.Step();
		Assert.Equal("Argentina", PlayerPrefs.GetString("Visit"));
		Assert.Equal(new Color(117 / 255f, 170 / 255f, 219 / 255f), again.meshPlayer.materials[0].GetColor("_Color"));

		Runner.Open("Football_Match");
		SelectTeamManager.myIndex = 1;
		GameObject congrats = Obj("congrats", false);
		SelectTeamManager m = Make<SelectTeamManager>(s =>
		{
			Kit(s, "Local");
			s.Matchname = Obj("stage").AddComponent<Text>();
			s.Final_Shields = Obj("final", false);
			s.CongratsMsg = congrats;
		});
		string[] stages = { "group stage match 1", "Semi Finals", "Final", "Champion" };
		int[] kits = { 2, 1, 0, 5 };
		// For myIndex 1 to 4, each step shows the stage name, the visitor Teams[i + 1] and the
		// opponent kit. From the Final on, the congratulations message shows, and MyDown moves to
		// the next stage.
		for (int i = 0; i < 4; i++)
		{
			if (i > 0) m.MyDown();
			Runner.Step();
			Assert.Equal(stages[i], m.Matchname.text);
			Assert.Equal(Teams[i + 1], PlayerPrefs.GetString("Visit"));
			Assert.Equal(kits[i], PlayerPrefs.GetInt("OppoKit"));
			Assert.Equal(i >= 2, congrats.activeSelf);
		}
		// Two more presses bring myIndex to 5, and loading Football_Match through the button then
		// sets it to 2.
		m.MyDown();
		m.MyDown();
		Assert.Equal(5, SelectTeamManager.myIndex);
		Make<buttonmanager1>().loadscene("Football_Match");
		Assert.Equal(2, SelectTeamManager.myIndex);
	}

	[Fact]
	public void OutsideFriendlyBothSidesMayHoldTheSameTeam()
	{
		SelectTeamManager local = ItalyFacingArgentina("Tournament");
		Runner.Step();
		// In a tournament, Up from 5 lands on Argentina even though the visitor holds it.
		local.Up();
		Assert.Equal("Argentina", PlayerPrefs.GetString("Local"));
	}
}

/*
 * Exercises the path from the play button into a match, the second-turn player swap, keeper
 * tracking and diving, hurdle levels and level selection. Keeper() builds a goalkeeper on its line
 * at z 11 with an Animator, MyKeeperJump at rate 0.1 and a GoalKeeper that follows the given ball.
 * The keeper tests place trigger and solid boxes at chosen depths so that moving the ball to a
 * depth fires one keeper reaction. Hurdle tests set Runner.SceneBuilder so that the level loaded
 * by Level_manager.setlevel gets its layouts, sounds, keeper and target.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : GameTest
{
	[Fact]
	public void J9_PlayButtonLoadsTheMatchAndTheSecondTurnSwapsPlayers()
	{
		GameObject loading = Obj("loading", false);
		// The click shows the loading panel and stores "Friendly" under "KindCompetition"; the
		// level change to "matchstart" lands on the next step.
		Make<PlayMatchHUD>(h => h.loading = loading).OnClick();
		Assert.True(loading.activeSelf);
		Assert.Equal("Friendly", PlayerPrefs.GetString("KindCompetition"));
		Runner.Step();
		Assert.Equal("matchstart", Application.loadedLevelName);
		Make<Enable_2ndcam>().startMatch();
		Runner.Step();
		Assert.Equal("Football_Match", Application.loadedLevelName);
		GameObject cam = Obj("cam", false), second = Obj("second", false), first = Obj("first");
		// enable2nd turns on the second camera and the second players, then hides the first
		// players and the button's own object.
		Enable_2ndcam button = Make<Enable_2ndcam>(e => { e.Secondcam = cam; e.secondplayerss = second; e.firstplayers = first; });
		button.enable2nd();
		Assert.True(cam.activeSelf && second.activeSelf);
		Assert.False(first.activeSelf || button.gameObject.activeSelf);
	}

	static GameObject Keeper(Transform ball)
	{
		Second_cam.Secondcam = false;
		GameObject keeper = Obj("keeper");
		keeper.transform.position = new Vector3(0, 0, 11);
		keeper.AddComponent<Animator>();
		keeper.AddComponent<MyKeeperJump>().rate = 0.1f;
		keeper.AddComponent<GoalKeeper>().ball = ball;
		return keeper;
	}

	[Fact]
	public void J11_KeeperTracksThenDivesWhenTheBallComesNear()
	{
		GameObject ball = null, keeper = null;
		Runner.Load(() =>
		{
			// The ball starts at x 2, so following it moves the keeper sideways along its line.
			ball = Box("Ball", new Vector3(2, 1, 0), body: true, tag: "Ball");
			keeper = Keeper(ball.transform);
			Second_cam.Secondcam = true; // left set by a match; this scene has no SimpleMatchLogic
			keeper.GetComponent<MyKeeperJump>().target = ball.transform;
			// Two trigger cubes lie across the ball's path: the alert cube at z 8 and the normal
			// cube at z 10, both pointing at the keeper.
			Box("alertCube", new Vector3(0, 1, 8), trigger: true).AddComponent<AlertCube>().playerkeeper = keeper;
			Box("normalcube", new Vector3(0, 1, 10), trigger: true).AddComponent<AlertCube>().playerkeeper = keeper;
		});
		Runner.Step(60);
		// After sixty steps of following, the keeper is expected to be past x 2.3.
		Assert.True(keeper.transform.position.x > 2.3f);
		// Entering the alert cube sets the Animator's "newJump", and entering the normal cube then
		// removes MyKeeperJump.
		ball.transform.position = new Vector3(-0.4f, 1.4f, 8);
		Runner.Step();
		Assert.True(keeper.GetComponent<Animator>().GetBool("newJump"));
		ball.transform.position = new Vector3(-0.4f, 1.4f, 10);
		Runner.Step();
		Assert.Null(keeper.GetComponent<MyKeeperJump>());
		Runner.Run(1);
		// One second later the keeper stands at the ball's x and y, on its own line at z 11.
		Assert.Equal(new Vector3(-0.4f, 1.4f, 11), keeper.transform.position);
		Assert.DoesNotContain(Runner.Log, l => l.Contains("Exception"));
	}

	[Fact]
	public void J11_RaycastAndHelperAlsoTriggerTheKeeper()
	{
		GameObject ball = null, keeper = null, target = null;
		Runner.Load(() =>
		{
			ball = Box("Ball", new Vector3(1, 0.5f, 0), body: true, tag: "Ball");
			keeper = Keeper(ball.transform);
			// The "endlow" box lies straight ahead of the ball at z 9, inside the ray's 12-unit
			// reach from z 0. The keeper therefore gets "jumplow", not "Jumpup", and stays at x 1.
			Box("low", new Vector3(1, 0.5f, 9), tag: "endlow");
			// This box lies ahead of the ball only once the ball moves to x 5, and on that step
			// the keeper loses MyKeeperJump.
			Box("model_R_000_GK", new Vector3(5, 0.5f, 1.5f));
			ball.AddComponent<Ball_RAycast>().playerkeeper = keeper;
			ball.GetComponent<Ball_RAycast>().distance = 12;
			target = Obj("target");
			target.transform.position = new Vector3(5, 0.5f, 0);
		});
		Runner.Run(0.5f);
		Assert.True(keeper.GetComponent<Animator>().GetBool("jumplow"));
		Assert.False(keeper.GetComponent<Animator>().GetBool("Jumpup"));
		Assert.Equal(1, keeper.transform.position.x, 1);
		Assert.NotNull(keeper.GetComponent<MyKeeperJump>());
		ball.transform.position = new Vector3(5, 0.5f, 0);
		Runner.Step();
		Assert.Null(keeper.GetComponent<MyKeeperJump>());
		GameObject other = Keeper(ball.transform);
		KeeperHelper helper = null;
		// The helper's fields are set after Load returns, so they are in place for the next steps
		// but not while it wakes.
		Runner.Load(() => helper = Box("helper", new Vector3(0, 0.5f, 20), trigger: true).AddComponent<KeeperHelper>());
		helper.ball = ball;
		helper.target = helper.transform;
		helper.rate = 0.5f;
		helper.keeper = other;
		Runner.Step(30);
		// After thirty steps the second keeper has also lost MyKeeperJump through the helper.
		Assert.Null(other.GetComponent<MyKeeperJump>());
	}

	[Fact]
	public void J14_HurdleLevelLoadsCountsTargetsAndPaysOnce()
	{
		SimpleMatchLogic._count = SimpleMatchLogic.MyGoal = SimpleMatchLogic.AiGoal = LevelTarget.PerfectShot = 3;
		My_ballkick.kick = true;
		PlayerPrefs.SetInt("unlockstatus", 1);
		GameObject[] levels = new GameObject[11];
		GameObject keeper = null, next = null;
		LevelTarget target = null;
		Runner.SceneBuilder = _ =>
		{
			for (int i = 0; i < 11; i++) levels[i] = Obj("level" + i, false);
			Make<Level_manager>(m => m.levels = levels);
			Sounds();
			keeper = Obj("keeper");
			keeper.AddComponent<MyKeeperJump>();
			next = Obj("next", false);
			target = Box("target", new Vector3(0, 1, 11), trigger: true).AddComponent<LevelTarget>();
			// Two scores complete the level, and goalkeeperRate 0.3 is expected to be copied onto
			// the keeper's MyKeeperJump.
			target.requiredScores = 2;
			target.goalkeeperRate = 0.3f;
			target.goalkeeper = keeper;
			target.NextButtons = next;
			target.StatusText = Obj().AddComponent<Text>();
			target.requireshots = Obj().AddComponent<Text>();
			target.totalshots = Obj().AddComponent<Text>();
			target.targetMaterial = new Material();
		};
		GameObject loading = Obj("loading", false);
		// setlevel(3) shows the loading object at once; two steps later "soccer hurdles" is loaded
		// with layout 3 active.
		Make<Level_manager>(m => m.loading = loading).setlevel(3);
		Assert.True(loading.activeSelf);
		Assert.Equal(0, SimpleMatchLogic._count + SimpleMatchLogic.MyGoal + SimpleMatchLogic.AiGoal + LevelTarget.PerfectShot);
		Assert.False(My_ballkick.kick);
		Runner.Step(2);
		Assert.Equal("soccer hurdles", Application.loadedLevelName);
		Assert.True(levels[3].activeSelf);
		Assert.Equal(0.3f, keeper.GetComponent<MyKeeperJump>().rate);
		GameObject ball = Box("Ball", Vector3.zero, body: true, tag: "Ball");
		// Each pass enters and leaves the target. totalshots counts the passes, and from pass 2
		// the next button shows and coins stand at 50. Pass 3 leaves the coins at 50, so the level
		// pays only once.
		for (int shot = 1; shot <= 3; shot++)
		{
			ball.transform.position = target.transform.position;
			Runner.Step();
			ball.transform.position = Vector3.zero;
			Runner.Step();
			Assert.Equal(shot.ToString(), target.totalshots.text);
			Assert.Equal(shot >= 2, next.activeSelf);
			Assert.Equal(shot >= 2 ? 50 : 0, PlayerPrefs.GetInt("TotalCOins"));
		}
		Assert.Equal(3, PlayerPrefs.GetInt("unlockstatus"));
		Assert.True(Logged("sound hurdles"));
		GameObject[] locks = { Obj(), Obj(), Obj(), Obj(), Obj() };
		Make<Lockmanager>(l => l.locks = locks);
		Runner.Step();
		// With "unlockstatus" at 3, Lockmanager is expected to hide locks 1 to 3 and leave locks 0
		// and 4 showing.
		Assert.Equal(new[] { true, false, false, false, true }, System.Array.ConvertAll(locks, l => l.activeSelf));
	}

	[Fact]
	public void J14_LevelsAboveTenReuseARandomLayoutKeptWhileKicksAreCounted()
	{
		GameObject[] levels = new GameObject[11];
		Panelty_kick kicker = null;
		Runner.SceneBuilder = _ =>
		{
			for (int i = 0; i < 11; i++) levels[i] = Obj("level" + i, false);
			Make<Level_manager>(m => m.levels = levels);
			Sounds();
			// The tuple assignment fills the four object fields in one statement.
			kicker = Make<Panelty_kick>(k => (k.Trail, k.pause, k.intersection, k.goalKeeper) = (Obj(), Obj(), Obj(), Obj()));
			kicker.goalKeeper.AddComponent<Animator>();
		};
		// Level 12 lies past the eleven layouts. The test expects layout 0 to stay hidden and
		// exactly one other layout to be shown.
		Make<Level_manager>(m => m.loading = Obj()).setlevel(12);
		Runner.Step(2);
		Assert.False(levels[0].activeSelf);
		GameObject shown = Assert.Single(levels, l => l.activeSelf);
		for (int kick = 1; kick <= 3; kick++)
		{
			// Each kick followed by a reset and two steps must show the same layout, and
			// SimpleMatchLogic._count ends at 3.
			kicker.Mykick();
			Make<My_ballkick>(active: false).Myreset();
			Runner.Step(2);
			Assert.Equal(shown.name, Assert.Single(levels, l => l.activeSelf).name);
		}
		Assert.Equal(3, SimpleMatchLogic._count);
	}
}

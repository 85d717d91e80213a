/*
 * Exercises the penalty match scene: a player's kick, an AI turn and goal scoring. Match() clears
 * the static kick flag and sets Runner.SceneBuilder so that opening "Football_Match" builds a
 * PenaltyScene. It then steps ten frames so the loaded objects finish starting up before a test
 * moves them. The statics on My_ballkick, SimpleMatchLogic and Second_cam outlive a test, so each
 * test zeroes the ones it asserts on before it acts.
 */
using UnityEngine;
using Xunit;

public class MatchTests : GameTest
{
	static PenaltyScene Match()
	{
		PenaltyScene scene = null;
		// The flag is static and an earlier test may have left it true, so it is cleared before
		// the scene loads.
		My_ballkick.kick = false;
		// The builder runs when Open loads the level, and the lambda stores the new scene in the
		// local that Match returns.
		Runner.SceneBuilder = _ => scene = PenaltyScene.Build();
		Runner.Open("Football_Match");
		Runner.Step(10);
		return scene;
	}

	[Fact]
	public void J10_PlayersKickFliesToTheAimWithCameraSoundAndKeeperSide()
	{
		PenaltyScene s = Match();
		s.aim.transform.position = new Vector3(-2, 1.5f, 11.5f);
		Vector3 camera = Camera.main.transform.position;
		s.kicker.GetComponent<Panelty_kick>().Mykick();
		Assert.True(Logged("sound Shoot"));
		Assert.Same(s.ball.GetComponent<My_ballkick>(), My_ballkick.Instance());
		Assert.True(s.keeper.GetComponent<Animator>().GetBool("left"));
		Runner.Run(1);
		Assert.True(Vector3.Distance(s.ball.transform.position, s.aim.transform.position) < 0.01f);
		// The camera must end at least 5 units closer to the ball than it was before the kick,
		// which shows that it follows the shot.
		Assert.True(Vector3.Distance(Camera.main.transform.position, s.ball.transform.position) < Vector3.Distance(camera, s.ball.transform.position) - 5);
		PenaltyScene before = s;
		// After Myreset and one step, the old ball reads false through Unity's destroyed-object
		// bool and the level name is still Football_Match, so the same scene was loaded again.
		s.ball.GetComponent<My_ballkick>().Myreset();
		Runner.Step();
		Assert.False(My_ballkick.kick);
		Assert.False(before.ball);
		Assert.Equal("Football_Match", Application.loadedLevelName);
	}

	[Fact]
	public void J12_AiTurnShootsIntoTheGoalAndCountsTheKick()
	{
		PenaltyScene s = Match();
		// The counter is zeroed here so that a single Aikick call must show exactly 1.
		SimpleMatchLogic._count = 0;
		s.secondTurn.enable2nd();
		Runner.Step();
		Assert.True(s.keeper.GetComponent<Animator>().applyRootMotion);
		Assert.True(s.aiKicker.activeInHierarchy);
		Assert.False(s.kicker.activeInHierarchy);
		Assert.Null(s.keeper.GetComponent<MyKeeperJump>());
		// Four seconds give the AI kicker time to start its "Aikick" animation.
		Runner.Run(4);
		Assert.True(s.aiKicker.GetComponent<Animation>().IsPlaying("Aikick"));
		s.aiKicker.GetComponent<Panelty_kick>().Aikick();
		Assert.Equal(1, SimpleMatchLogic._count);
		Runner.Run(0.5f);
		Vector3 p = s.aiBall.transform.position;
		// z past 11 and |x| under 3.66, half of a 7.32 m goal mouth, put the shot inside the goal;
		// the position is passed as the failure message.
		Assert.True(p.z > 11 && System.Math.Abs(p.x) < 3.66f, p.ToString());
		Runner.Run(1);
		Assert.InRange(s.keeper.transform.position.x, p.x - 0.3f, p.x + 0.3f);
	}

	[Fact]
	public void J13_GoalCountsForTheSideWhoseTurnItIs()
	{
		SimpleMatchLogic.MyGoal = SimpleMatchLogic.AiGoal = 0;
		Second_cam.Secondcam = true;
		// The goal is a trigger box at z 11 holding CoreGame, and the HUD text shows both totals
		// separated by four spaces.
		Runner.Load(() => Box("Goal", new Vector3(0, 1, 11), trigger: true).AddComponent<CoreGame>());
		UnityEngine.UI.Text score = Make<ScoreHUD>(h => h.gameObject.AddComponent<UnityEngine.UI.Text>()).GetComponent<UnityEngine.UI.Text>();
		// The untagged "Boot" body enters the goal in the same step as the ball, yet the score
		// moves by one, so only the object tagged "Ball" counts.
		GameObject ball = Box("Ball", Vector3.zero, body: true, tag: "Ball"), other = Box("Boot", Vector3.zero, body: true);
		Runner.Step();
		ball.transform.position = other.transform.position = new Vector3(0, 1, 11);
		Runner.Step();
		Assert.Equal("1    0", score.text);
		Second_cam.Secondcam = true;
		// The ball is moved out of the goal and back in, which gives a fresh entry, and this
		// second goal raises the right-hand total.
		ball.transform.position = Vector3.zero;
		Runner.Step();
		ball.transform.position = new Vector3(0, 1, 11);
		Runner.Step();
		Assert.Equal("1    1", score.text);
	}
}

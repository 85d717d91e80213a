/*
 * Assembles the penalty match in code: Build hands Fill to Runner.Load, and Fill creates the
 * camera, sound, goal, the player's side, the keeper, the inactive AI side with its camera, and
 * the score text. Each component is wired through Add's callback. The public fields hold what a
 * driver needs and stay null until Runner runs Fill.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The penalty scene (Football_Match) built in code from the game's own components, wired as the
/// scene would hold them; art is left blank. The goal line is at z = 11, the spot at the origin.
/// </summary>
public class PenaltyScene
{
	public GameObject ball, aim, kicker, keeper, aiKicker, aiBall;
	public Enable_2ndcam secondTurn;
	public Text score;

	/// <summary>
	/// A null or destroyed parent leaves the object at the root; SetParent keeps the world position
	/// that was set just before.
	/// </summary>
	static GameObject Make(string name, Vector3 position, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.position = position;
		if (parent) g.transform.SetParent(parent.transform);
		return g;
	}

	/// <summary>
	/// set runs after AddComponent, so if Runner isn't loading and the object is active, the
	/// component has already been woken before these fields are filled.
	/// </summary>
	static T Add<T>(GameObject g, Action<T> set = null) where T : Component, new()
	{
		T c = g.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	static GameObject Box(string name, Vector3 position, Vector3 size, bool trigger)
	{
		GameObject g = Make(name, position);
		Add<Collider>(g, c => { c.size = size; c.isTrigger = trigger; });
		return g;
	}

	public static PenaltyScene Build()
	{
		PenaltyScene s = new PenaltyScene();
		Runner.Load(() => s.Fill());
		return s;
	}

	void Fill()
	{
		GameObject cam = Make("Main Camera", new Vector3(0, 1.5f, -4));
		cam.tag = "MainCamera";
		Add<Camera>(cam);
		// One clip per SOUND_NAME value before None, each named after its value.
		AudioClip[] clips = new AudioClip[(int)SOUND_NAME.None];
		for (int i = 0; i < clips.Length; i++) clips[i] = new AudioClip { name = ((SOUND_NAME)i).ToString() };
		GameObject sound = Make("SoundManager", Vector3.zero);
		Add<AudioSource>(sound);
		Add<SoundManager>(sound, m => m.clips = clips);

		// Depth 1 at z 11.6 spans z 11.1 to 12.1, just past the goal line at z 11, and height 2.44
		// centred at 1.22 spans y 0 to 2.44, matching the width and height SimpleMatchLogic aims
		// within.
		GameObject goal = Box("Goal", new Vector3(0, 1.22f, 11.6f), new Vector3(7.32f, 2.44f, 1), true);
		Add<CoreGame>(goal);
		GameObject goalMouth = Make("GoalMouth", new Vector3(0, 0, 11));

		aim = Make("Aim", new Vector3(0, 0.11f, 0));
		ball = Box("Ball", new Vector3(0, 0.11f, 0), new Vector3(0.22f, 0.22f, 0.22f), false);
		ball.tag = "Ball";
		Add<Rigidbody>(ball, r => r.isKinematic = true);

		keeper = Make("GoalKeeper", new Vector3(0, 0, 11));
		Add<Animator>(keeper);
		Add<MyKeeperJump>(keeper, k => { k.target = ball.transform; k.rate = 0.05f; });
		Add<GoalKeeper>(keeper, k => k.ball = ball.transform);
		// Needs the Animator added above, since its Update fetches one every frame.
		Add<GoalKeeperRootMotion>(keeper);
		GameObject alertCube = Box("alertCube", new Vector3(0, 1.5f, 8), new Vector3(10, 3, 0.5f), true);
		Add<AlertCube>(alertCube, a => a.playerkeeper = keeper);

		GameObject firstPlayers = Make("FirstPlayers", Vector3.zero);
		kicker = Make("Player", new Vector3(0, 0, -1), firstPlayers);
		GameObject pause = Make("Pause", Vector3.zero), trail = Make("Trail", Vector3.zero, ball);
		trail.SetActive(false);
		Add<My_ballkick>(ball, k => { k.football = aim.transform; k.player = kicker; k.V = new Vector3(5, 0, 0); });
		Add<Panelty_kick>(kicker, k => { k.Trail = trail; k.line = Make("Line", Vector3.zero); k.intersection = aim; k.goalKeeper = keeper; k.pause = pause; });

		GameObject secondPlayers = Make("SecondPlayers", Vector3.zero);
		// Both this parent and AI_shot start inactive, so the AI kicker stays out of the hierarchy
		// until both are switched on.
		secondPlayers.SetActive(false);
		aiKicker = Make("AI_shot", new Vector3(0, 0, -1), secondPlayers);
		aiKicker.SetActive(false);
		Add<Animation>(aiKicker);
		Add<Panelty_kick>(aiKicker);
		// It sits at the root, not under SecondPlayers, so it stays active; its Ball tag lets the
		// goal trigger count it too.
		aiBall = Box("AIBall", new Vector3(0, 0.11f, 0), new Vector3(0.22f, 0.22f, 0.22f), false);
		aiBall.tag = "Ball";
		Add<Rigidbody>(aiBall, r => { r.constraints = RigidbodyConstraints.FreezeAll; r.Sleep(); });
		// GoalKeeper.CalculateJump finds this object by the name SimpleMatchLogic on the AI's
		// turn, so that name must stay and the object must be active.
		GameObject logic = Make("SimpleMatchLogic", Vector3.zero);
		Add<SimpleMatchLogic>(logic, m => { m.ball = aiBall.GetComponent<Rigidbody>(); m.goalMouth = goalMouth.transform; });

		GameObject secondCam = Make("SecondCam", new Vector3(0, 1.5f, -4));
		secondCam.SetActive(false);
		Add<Second_cam>(secondCam, c => { c.Realbal = aiBall; c.KIckplayer = aiKicker; c.Userplayer = kicker; c.keeper = keeper; c.pause = pause; c.anim = new RuntimeAnimatorController(); });
		secondTurn = Add<Enable_2ndcam>(Make("Enable2nd", Vector3.zero), e => { e.Secondcam = secondCam; e.secondplayerss = secondPlayers; e.firstplayers = firstPlayers; });

		Add<CameraManager>(Make("CameraManager", Vector3.zero), m => { m.matchCamera = cam.transform; m.ball = ball.transform; });
		GameObject hud = Make("Score", Vector3.zero);
		score = Add<Text>(hud);
		Add<ScoreHUD>(hud);
	}
}

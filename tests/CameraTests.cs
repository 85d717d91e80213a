using UnityEngine;
using Xunit;

public class CameraTests : GameTest
{
	[Fact]
	public void J19_MouseDragsTurnPanZoomAndFollowModeChasesTheTarget()
	{
		Transform target = Obj("Target").transform;
		// Follow starts disabled, so during the drags only MoveCamera can move the camera.
		MoveCamera cam = Make<MoveCamera>(m =>
		{
			m.tag = "MainCamera";
			m.gameObject.AddComponent<Camera>();
			my_camera_follow f = m.gameObject.AddComponent<my_camera_follow>();
			(f.enabled, f.target, f.rate) = (false, target, 0.5f);
		});
		Transform t = cam.transform;
		// Each drag is a press frame at (400, 300) and then a frame at the moved point, so the
		// camera sees one movement of (dx, dy).
		void Drag(int b, float dx, float dy)
		{
			Runner.Mouse(new Vector3(400, 300), b);
			Runner.Step();
			Runner.Mouse(new Vector3(400 + dx, 300 + dy), b);
			Runner.Step();
		}
		// Button 0 turns: 400 pixels across is expected to give 2 degrees of yaw and no movement.
		Drag(0, 400, 0);
		Assert.Equal(2, t.eulerAngles.y, 3);
		Assert.Equal(Vector3.zero, t.position);
		// Button 1 pans: 300 pixels down is expected to lift the camera by 2.
		Drag(1, 0, 300);
		Assert.Equal(new Vector3(0, 2, 0), t.position);
		// Button 2 zooms along the camera's own forward, 300 pixels giving 2 units.
		Drag(2, 0, 300);
		Assert.Equal(new Vector3(0, 2, 0) + 2 * t.forward, t.position);
		Runner.Mouse(Vector3.zero);
		my_camera_follow.corner = false;
		target.position = new Vector3(18, 0, 5);
		cam.enableFollow();
		Runner.Run(2);
		// With the target at (18, 0, 5), the camera is expected to settle at (0, 12, 5) within 2
		// seconds, looking along +x at a yaw of 90.
		Assert.True(Vector3.Distance(t.position, new Vector3(0, 12, 5)) < 0.01f);
		Assert.Equal(90, t.eulerAngles.y, 1);
		// Once follow is off, the camera must hold still even though the target jumps.
		cam.DisableFollow();
		Vector3 held = t.position;
		target.position = Vector3.zero;
		Runner.Step();
		Assert.Equal(held, t.position);
	}

	[Fact]
	public void J19_PinchClampsFollowHeightAndPitchAndFollowersTrackTargets()
	{
		Make<PinchZoom>(p => p.camera = p.gameObject.AddComponent<Camera>());
		(my_camera_follow.YCamera, my_camera_follow.xCamera) = (10, 30);
		Runner.Touches(new Touch { position = new Vector2(100, 0), deltaPosition = new Vector2(5, 0) },
			new Touch { position = new Vector2(200, 0), deltaPosition = new Vector2(-5, 0) });
		// The fingers spread by 10 pixels a step, which is expected to add 2 to both statics; on
		// the second step YCamera holds at 12 while xCamera goes on to 34.
		Runner.Step();
		Assert.Equal((12f, 32f), (my_camera_follow.YCamera, my_camera_follow.xCamera));
		Runner.Step();
		Assert.Equal((12f, 34f), (my_camera_follow.YCamera, my_camera_follow.xCamera));
		Runner.Touches();
		Transform goal = Obj("Goal").transform;
		goal.position = new Vector3(20, 0, 0);
		SmoothFollow runner = Make<SmoothFollow>(f => { f.target = goal; f.gameObject.AddComponent<Animation>(); });
		Intro_cam orbit = Make<Intro_cam>(c => { c.REferenceObj = goal; c.Angle = 60; c.transform.position = new Vector3(30, 0, 0); });
		Goal_point_Arrow arrow = Make<Goal_point_Arrow>(a => { a.target = goal.gameObject; a.transform.position = new Vector3(20, 0, 5); });
		Runner.Run(1.5f);
		Assert.True(runner.GetComponent<Animation>().IsPlaying("running"));
		// The runner starts 20 from the goal and is expected to have closed to between 11 and 15
		// after 1.5 s, facing +x.
		Assert.InRange(Vector3.Distance(runner.transform.position, goal.position), 11, 15);
		Assert.True(Vector3.Distance(runner.transform.forward, Vector3.right) < 1e-4f);
		// Angle 60 over 1.5 s is a quarter turn, taking the offset from the goal from +10 on x to
		// -10 on z.
		Assert.True(Vector3.Distance(orbit.transform.position, new Vector3(20, 0, -10)) < 0.01f);
		// The arrow sits 5 along +z from the goal, so pointing at it means facing -z.
		Assert.True(Vector3.Distance(arrow.transform.forward, -Vector3.forward) < 1e-4f);
	}

	[Fact]
	public void J20_PracticeLoopShootButtonTeamOneTakeoverAndSpringMoveTheBall()
	{
		Ball ball = Make<Ball>(b => { b.gameObject.AddComponent<Rigidbody>(); b.transform.position = new Vector3(3, 0, 0); });
		GoalKeeper keeper = Make<GoalKeeper>(k => k.transform.position = new Vector3(0, 0, 11));
		GameObject player = Obj("Player");
		player.AddComponent<Animation>();
		player.AddComponent<AudioSource>().clip = new AudioClip { name = "Shoot" };
		Make<ShootTest>(s => (s.Ball, s.goalKeeper, s.player, s.positionTarget) = (ball, keeper, player, keeper.transform));
		Runner.Step();
		Assert.Equal(Vector3.zero, ball.transform.position);
		// Moving the keeper off centre lets the test see the practice loop put it back at x = 0.
		keeper.transform.position = new Vector3(2, 0, 11);
		Runner.Run(2.4f);
		Assert.InRange(ball.GetComponent<Rigidbody>().velocity.magnitude, 20f, 23f);
		Assert.Equal(new Vector3(0, 0, 11), keeper.transform.position);
		// After 4 more seconds the loop is expected to have reset the ball; 2.4 s more gives a
		// second shot, hence two Shoot sounds.
		Runner.Run(4);
		Assert.Equal(Vector3.zero, ball.transform.position);
		Runner.Run(2.4f);
		Assert.Equal(2, Runner.Log.FindAll(l => l == "sound Shoot").Count);

		(Screen.width, Screen.height) = (800, 600);
		GameObject striker = Obj("Striker");
		striker.transform.rotation = Quaternion.Euler(0, 90, 0);
		Ball owned = Make<Ball>(b => { b.owner = striker; b.gameObject.AddComponent<Rigidbody>(); });
		Make<Shoott>(s => { s.Ball = owned; s.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(100, 100, 100, 100); });
		Pass.firstpass = false;
		// (150, 150) lies inside the button's inset, which spans 100 to 200 on both axes.
		Runner.Touches(new Touch { position = new Vector2(150, 150), phase = TouchPhase.Began });
		Runner.Step();
		Assert.True(owned.pressiPhoneShootButton && Pass.firstpass);
		Runner.Touches(new Touch { position = new Vector2(150, 150), phase = TouchPhase.Ended });
		Runner.Step();
		Runner.Touches();
		Runner.Step();
		Assert.Null(owned.owner);
		// The striker's 90 degree turn makes its forward +x, so the released ball leaves at 20
		// along x.
		Assert.Equal(new Vector3(20, 0, 0), owned.GetComponent<Rigidbody>().velocity);

		GameObject rival = Obj("Rival");
		rival.tag = "PlayerTeam2";
		Ball loose = Make<Ball>(b => b.owner = rival);
		Box("Pass", new Vector3(0, 0, -20), trigger: true).AddComponent<mypas>().ball = loose.gameObject;
		Box("Pass", new Vector3(0, 0, -20), trigger: true).AddComponent<mypas>().ball = owned.gameObject;
		// The mate sits on both pass boxes, so one step hands it both balls, including the one a
		// PlayerTeam2 rival held.
		GameObject mate = Box("Mate", new Vector3(0, 0, -20), body: true, tag: "PlayerTeam1");
		GameObject spring = Box("Spring", new Vector3(0, 0, 20));
		spring.transform.rotation = Quaternion.Euler(0, 90, 0);
		spring.AddComponent<SpringCollider>();
		// Being 0.5 from the spring box, the ball overlaps it on the first step; the turned spring
		// is expected to set -25 along x.
		GameObject hit = Box("Ball", new Vector3(0, 0, 20.5f), body: true, tag: "Ball");
		Runner.Step();
		Assert.Same(mate, loose.owner);
		Assert.Same(mate, owned.owner);
		Assert.DoesNotContain(Runner.Log, l => l.Contains("Exception"));
		Assert.Equal(new Vector3(-25, 0, 0), hit.GetComponent<Rigidbody>().velocity);
	}

	[Fact]
	public void ShootButtonIgnoresMovedOrOutsideTouchesAndTeamOneKeepsItsBall()
	{
		GameObject mate = Obj("Mate");
		mate.tag = "PlayerTeam1";
		Ball ball = Make<Ball>(b => { b.owner = mate; b.gameObject.AddComponent<Rigidbody>(); });
		Make<Shoott>(s => { s.Ball = ball; s.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(100, 100, 100, 100); });
		// A touch that moved inside the button and one that ended outside it must both be ignored.
		Runner.Touches(new Touch { position = new Vector2(150, 150), phase = TouchPhase.Moved }, new Touch { position = new Vector2(500, 500), phase = TouchPhase.Ended });
		Runner.Step(2);
		Assert.False(ball.pressiPhoneShootButton || ball.pressiPhoneShootButtonEnded);
		Box("Pass", new Vector3(0, 0, -20), trigger: true).AddComponent<mypas>().ball = ball.gameObject;
		// A second PlayerTeam1 body entering the pass must not take the ball from its team-one
		// owner.
		Box("Other", new Vector3(0, 0, -20), body: true, tag: "PlayerTeam1");
		Runner.Step();
		Assert.Same(mate, ball.owner);
	}
}

using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
	/// <summary>
	/// Counts Awake calls, so the test can tell how many lights were made from the prefab.
	/// </summary>
	class Lamp : MonoBehaviour { public static int n; void Awake() => n++; }

	[Fact]
	public void J23_ColourScrollTweenAndRotationsChangeOverTime()
	{
		Material paint = new Material(), border = new Material();
		Make<Color_Changing>(c => c.Mat = paint);
		Make<border_Movement>(b => (b.m, b.factor, b.newOffset) = (new[] { border }, 0.5f, 199));
		MeshScroll scroll = Make<MeshScroll>();
		ObjectRotation spin = Make<ObjectRotation>(r => r.v = new Vector3(0, 2, 0));
		ballRoration roll = Make<ballRoration>(r => r.v = new Vector3(0, 0, 3));
		Shadow shadow = Make<Shadow>(s => s.transform.parent = spin.transform);
		Runner.Step(2);
		Assert.Equal(199.501f, border.mainTextureOffset.x, 4);
		Runner.Step();
		// The third step is expected to wrap the offset from past 199.5 back down to 0.001.
		Assert.Equal(0.001f, border.mainTextureOffset.x);
		// Three steps at 2 and 3 degrees give 6 and 9, so each step turns by v once.
		Assert.Equal(6, spin.transform.eulerAngles.y, 3);
		Assert.Equal(9, roll.transform.eulerAngles.z, 3);
		// The shadow's parent spins, yet it is expected to keep facing straight up.
		Assert.True(Vector3.Distance(shadow.transform.forward, Vector3.up) < 1e-4f);
		Assert.Equal(0.95f, paint.color.r, 3);
		Runner.Run(20);
		Assert.True(Vector3.Distance(scroll.transform.position, new Vector3(2.85f, -0.2f, -0.85f)) < 0.02f);
		Runner.Run(20.5f);
		Assert.True(scroll.transform.position.magnitude < 0.2f);
	}

	[Fact]
	public void J23_LightsNetWeatherAndDelayedObjectsAppear()
	{
		// n is static and would carry counts over from other tests.
		Lamp.n = 0;
		GameObject prefab = Obj("Light", false);
		prefab.AddComponent<Lamp>();
		Light_creator lights = Make<Light_creator>(l => (l.prefab, l.points) = (prefab, new[] { Obj("Point") }));
		GameObject capsule = Obj("Capsule", false), late = Obj("Late", false), a = Obj("A", false), b = Obj("B", false);
		Box("Net", new Vector3(0, 0, 30), trigger: true).AddComponent<net_Effect>().myCapsule = capsule;
		GameObject ball = Box("Ball", new Vector3(0, 0, 40), body: true, tag: "Ball");
		GameObject[] weathers = { Obj("Rain", false), Obj("Snow", false) };
		Make<Random_Weather_COnditions>(w => w.weathers = weathers);
		Make<EnableOther_Object>(e => (e.G, e.T) = (late, 2));
		Make<OnAfterDelay>(o => (o.delay, o.Go1, o.Go2) = (1, a, b));
		Runner.Step();
		Assert.True(weathers[0].activeSelf && !weathers[1].activeSelf);
		// The ball's new overlap with the net box sends a fresh enter message, which is expected
		// to show the capsule for about one second.
		ball.transform.position = new Vector3(0, 0, 30);
		Runner.Run(0.9f);
		Assert.True(capsule.activeSelf && !a.activeSelf);
		Runner.Run(0.2f);
		// Between 0.9 and 1.1 s, OnAfterDelay's delay of 1 has passed, but EnableOther_Object's T
		// of 2 has not.
		Assert.True(!capsule.activeSelf && a.activeSelf && b.activeSelf && !late.activeSelf);
		Runner.Run(1);
		Assert.True(late.activeSelf);
		Runner.Run(75);
		// After 75 s, 40 to 49 lights are expected to have been made, with none left counted.
		Assert.InRange(Lamp.n, 40, 49);
		Assert.Equal(0, lights.totalLIghts);
	}

	[Fact]
	public void J23_RandomPositionsStayInRangeAndSoundsPlay()
	{
		Transform max = Obj("Max").transform, min = Obj("Min").transform;
		(max.localPosition, min.localPosition) = (new Vector3(4, 0, 0), new Vector3(-4, 0, 0));
		Wall_random_position wall = Make<Wall_random_position>(w => (w.xMax, w.xMin, w.transform.position) = (max, min, new Vector3(0, 1, 2)));
		randomise_position cone = Make<randomise_position>(r => r.transform.position = new Vector3(9, 1, 2), "Cone");
		EnableOther_Object other = Make<EnableOther_Object>(e => (e.mSource, e.mClip) = (e.gameObject.AddComponent<AudioSource>(), new AudioClip { name = "Whistle" }));
		Image_Capture shot = Make<Image_Capture>(i => { i.gameObject.AddComponent<AudioSource>(); i.shutterShound = new AudioClip { name = "Shutter" }; });
		PLaySoundkick kick = Make<PLaySoundkick>(k => { k.gameObject.AddComponent<AudioSource>(); k.kick = new AudioClip { name = "Kick" }; });
		Texture kit = new Texture();
		Make<TESTTEST>(t => (t.playerModel = Obj("Model")).AddComponent<Renderer>().materials = new[] { new Material(), new Material(), new Material { mainTexture = kit } });
		Runner.Step();
		Vector3 w = wall.transform.position;
		Assert.True(w.x >= -4 && w.x <= 4 && w.y == 1 && w.z == 2);
		cone.randomPOs();
		Vector3 c = cone.transform.position;
		Assert.True(c.x >= -2.82f && c.x < 2 && c.y == 1);
		Assert.True(Logged("Cone"));
		other.OnOther();
		shot.playSound();
		kick.playAudio();
		// The sounds must be logged in call order.
		Assert.Equal(new[] { "sound Whistle", "sound Shutter", "sound Kick" }, Runner.Log.Where(l => l.StartsWith("sound ")));
		Assert.True(Logged("Material name   " + kit));
	}
}

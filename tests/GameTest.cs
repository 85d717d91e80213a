using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one shared world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the engine afresh and builds its objects as a loaded scene holds them.</summary>
public abstract class GameTest
{
	protected static readonly string[] Teams = { "Argentina", "Brazil", "England", "France", "Germany", "Italy" };

	protected GameTest() => Runner.Reset();

	/// <summary>An object holding T, whose fields are set before it wakes.</summary>
	protected static T Make<T>(Action<T> set = null, string name = null, bool active = true) where T : Component, new()
	{
		T c = null;
		Runner.Load(() =>
		{
			GameObject g = new GameObject(name ?? typeof(T).Name);
			g.SetActive(active);
			c = g.AddComponent<T>();
			set?.Invoke(c);
		});
		return c;
	}

	protected static GameObject Obj(string name = "GameObject", bool active = true)
	{
		GameObject g = new GameObject(name);
		g.SetActive(active);
		return g;
	}

	/// <summary>A box collider, with a kinematic Rigidbody when it is to move.</summary>
	protected static GameObject Box(string name, Vector3 position, bool trigger = false, bool body = false, string tag = "Untagged")
	{
		GameObject g = Obj(name);
		g.tag = tag;
		g.transform.position = position;
		g.AddComponent<Collider>().isTrigger = trigger;
		if (body) g.AddComponent<Rigidbody>().isKinematic = true;
		return g;
	}

	protected static Sprite[] Shields() => Teams.Select(t => new Sprite { name = t }).ToArray();

	protected static SoundManager Sounds() => Make<SoundManager>(m =>
	{
		m.gameObject.AddComponent<AudioSource>();
		m.clips = Enum.GetNames(typeof(SOUND_NAME)).Select(n => new AudioClip { name = n }).ToArray();
	});

	protected static bool Logged(string line) => Runner.Log.Contains(line);
}

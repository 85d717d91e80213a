// Stand-in for Unity's UI, Events, SceneManagement and SocialPlatforms namespaces: the members the
// scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) => listeners.Add(call);
		public void Invoke() => listeners.ForEach(l => l());
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The scene is swapped in at the end of the frame; the operation is done then.</summary>
		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			AsyncOperation op = new AsyncOperation();
			Runner.LoadScene(sceneName, op);
			return op;
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	/// <summary>The scripts only name this namespace.</summary>
	public interface ISocialPlatform { }
}

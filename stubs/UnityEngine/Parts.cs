// Stand-in for the rest of the Unity engine that the scripts call: time, PlayerPrefs, the
// application, logging, input and screen, cameras, animation and sound, materials, Resources and
// the inspector attributes. Plain holders: nothing is rendered, animated or heard.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0) => prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetFloat(string key, float value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
	}

	public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11 }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int targetFrameRate { get; set; }
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
		public static bool isEditor { get; set; }
		public static void LoadLevel(string name) => Runner.LoadScene(name, new AsyncOperation());
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Runner.Log.Add(message?.ToString());
			Console.WriteLine(message);
		}

		public static void LogError(object message) => Log(message);
		public static void DrawRay(Vector3 start, Vector3 dir) { }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>Set by the Runner; a button counts as down only on the frame after it was first held.</summary>
	public static class Input
	{
		static int held = -1, was = -1;
		public static Vector3 mousePosition { get; private set; }
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		/// <summary>
		/// Only one button can be held at a time here; Unity reports each button on its own.
		/// </summary>
		public static bool GetMouseButton(int button) => held == button;
		public static bool GetMouseButtonDown(int button) => held == button && was != button;

		internal static void Set(Vector3 position, int button)
		{
			mousePosition = position;
			held = button;
		}

		internal static void EndFrame() => was = held;
	}

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 600;
	}

	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5;
		public static Camera main => Runner.objects.Where(g => g.activeInHierarchy && g.tag == "MainCamera")
			.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);
		public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public class RuntimeAnimatorController : Object { }

	public class AnimatorControllerParameter { }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public RuntimeAnimatorController runtimeAnimatorController;
		public bool applyRootMotion;
		/// <summary>
		/// Keeps any name even with no controller; Unity warns and ignores a parameter its
		/// controller does not define, and GetBool then gives false.
		/// </summary>
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out bool b) && b;
	}

	/// <summary>Keeps the clip last played or crossfaded.</summary>
	public class Animation : Behaviour
	{
		string current;
		/// <summary>
		/// Always true and any name is kept; Unity returns false for a clip the component lacks.
		/// </summary>
		public bool Play(string animation) { current = animation; return true; }
		public void CrossFade(string animation) => current = animation;
		/// <summary>
		/// Stays true until another clip is played, since no clip ever ends here, unlike in Unity.
		/// </summary>
		public bool IsPlaying(string name) => current == name;
	}

	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
	}

	/// <summary>Logs each clip it plays.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play() => Debug.Log("sound " + clip?.name);
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) => Debug.Log("sound " + clip?.name);
	}

	public class Texture : Object { }

	public class Sprite : Object { }

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	/// <summary>"_MainTex" is mainTexture and "_Color" is color.</summary>
	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Vector2 mainTextureOffset { get; set; }
		public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
		public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
		public void SetTexture(string name, Texture value) => textures[name] = value;
		public Texture GetTexture(string name) => textures.TryGetValue(name, out Texture t) ? t : null;
		public void SetColor(string name, Color value) => colors[name] = value;
		public Color GetColor(string name) => colors.TryGetValue(name, out Color c) ? c : default;
	}

	public class Renderer : Component
	{
		public Material[] materials = { new Material() };
		public Material material { get => materials[0]; set => materials[0] = value; }
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class Light : Behaviour { }

	public class ParticleSystem : Component { }

	public static class Resources
	{
		/// <summary>A TextAsset read from Resources/&lt;path&gt;.* beside the program, or null.</summary>
		public static Object Load(string path)
		{
			string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string file = Directory.Exists(Path.GetDirectoryName(full))
				? Directory.GetFiles(Path.GetDirectoryName(full), Path.GetFileName(full) + ".*").FirstOrDefault() : null;
			return file == null ? null : new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
		}
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip) { }
	}

	public class HideInInspector : Attribute { }

	public class SerializeField : Attribute { }

	/// <summary>Stands in for Android's JNI bridge: an object keeps what it is called with.</summary>
	public class AndroidJavaObject
	{
		readonly string className;
		readonly List<string> calls = new List<string>();
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		/// <summary>Builder calls such as setAction and putExtra return the object itself.</summary>
		public T Call<T>(string methodName, params object[] args)
		{
			calls.Add(methodName + "(" + string.Join(", ", args) + ")");
			return this is T self ? self : default;
		}

		public void Call(string methodName, params object[] args) => Debug.Log(className + "." + methodName + "(" + string.Join(", ", args) + ")");

		/// <summary>A string field gives its own name; an object field is a new object of that name.</summary>
		public T GetStatic<T>(string fieldName) =>
			(T)(typeof(T) == typeof(string) ? fieldName : (object)new AndroidJavaObject(className + "." + fieldName));

		public override string ToString() => className + " " + string.Join(" ", calls);
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

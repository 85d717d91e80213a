// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with coroutines and Invoke. Messages are sent by the Runner, as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;
		public virtual string name { get => objectName; set => objectName = value; }
		public override string ToString() => name + " (" + GetType().FullName + ")";

		static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => Alive(a) ? Alive(b) && ReferenceEquals(a, b) : !Alive(b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => Alive(o);

		public static void Destroy(Object obj, float t = 0) { if (obj) Runner.destroyQueue.Add((obj, Time.time + t)); }
		public static void DestroyImmediate(Object obj) { if (obj) Runner.Kill(obj); }
		public static void DontDestroyOnLoad(Object obj) => ((obj as Component)?.gameObject ?? (GameObject)obj).kept = true;

		/// <summary>Clones a GameObject with copies of its components.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject can be cloned here; a component original throws
			// InvalidCastException, where Unity clones its object and returns the copy's
			// component. Children and scale are not copied, and the copy starts active whatever
			// the source's state. Component fields are shallow copies that still point into the
			// original, whereas Unity copies the whole hierarchy and repoints references inside
			// it.
			GameObject source = (GameObject)(Object)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components.Skip(1))
				copy.Attach((Component)c.MemberwiseClone());
			return (T)(Object)copy;
		}

		public static Object FindObjectOfType(Type type) =>
			Runner.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool self = true, kept;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform { owner = this };
			components.Add(transform);
			Runner.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => self;
		public bool activeInHierarchy => self && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

		internal Component Attach(Component c)
		{
			c.owner = this;
			c.awoken = c.started = c.destroyed = false;
			components.Add(c);
			if (activeInHierarchy && !Runner.loading) Runner.Wake(c);
			return c;
		}

		public void SetActive(bool value)
		{
			if (value == self) return;
			bool was = activeInHierarchy;
			self = value;
			if (was != activeInHierarchy && !Runner.loading) Runner.Activated(this, value);
		}

		/// <summary>The first active object of that name.</summary>
		public static GameObject Find(string name) => Runner.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken, started;
		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public string tag { get => owner.tag; set => owner.tag = value; }
		public override string name { get => owner.name; set => owner.name = value; }
		public T GetComponent<T>() => owner.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get => on;
			set
			{
				if (on == value) return;
				on = value;
				if (awoken && owner.activeInHierarchy) Runner.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			// Starts even on an inactive object; Unity logs an error and does not start it.
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Runner.routines.Add(c);
			c.Resume();
			return c;
		}

		public void Invoke(string methodName, float time) => Runner.invokes.Add((this, methodName, Time.time + time));
		public void CancelInvoke(string methodName) => Runner.invokes.RemoveAll(i => i.target == this && i.method == methodName);
		public static void print(object message) => Debug.Log(message);
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal Func<bool> ready;
		internal bool done;

		/// <summary>Runs up to the next yield and works out when it may go on.</summary>
		internal void Resume()
		{
			if (!routine.MoveNext()) { done = true; return; }
			int frame = Runner.frame;
			float time = Time.time, real = Time.realtimeSinceStartup;
			switch (routine.Current)
			{
				case WaitForSeconds w: ready = () => Runner.frame > frame && Time.time - time >= w.seconds - 1e-4f; break;
				case WaitForSecondsRealtime w: ready = () => Runner.frame > frame && Time.realtimeSinceStartup - real >= w.seconds - 1e-4f; break;
				case AsyncOperation op: ready = () => op.isDone; break;
				// Anything else, including a yielded Coroutine, resumes on the next frame; Unity
				// waits for a yielded Coroutine to finish.
				default: ready = () => Runner.frame > frame; break;
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForSecondsRealtime
	{
		internal float seconds;
		public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	public enum Space { World, Self }

	/// <summary>Position and rotation are kept local to the parent; scale does not move children.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent { get => parentTransform; set => SetParent(value); }

		public void SetParent(Transform p)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			parentTransform?.children.Remove(this);
			parentTransform = p;
			p?.children.Add(this);
			position = pos;
			rotation = rot;
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;

		public void Translate(Vector3 v, Space relativeTo = Space.Self) => position += relativeTo == Space.Self ? rotation * v : v;
		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			if (d != Vector3.zero) rotation = Quaternion.LookRotation(d);
		}
	}
}

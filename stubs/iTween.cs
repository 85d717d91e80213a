// Stand-in for the iTween tweening library: MoveTo with the keys MeshScroll passes (position, time,
// linear, loop, world space). The object moves to the position over that time, then starts again
// from where it began, for as long as it lives.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to;
	float duration, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = (Vector3)args["position"];
		tween.duration = Convert.ToSingle(args["time"]);
	}

	void Update()
	{
		elapsed = (elapsed + Time.deltaTime) % duration;
		transform.position = Vector3.Lerp(from, to, elapsed / duration);
	}
}

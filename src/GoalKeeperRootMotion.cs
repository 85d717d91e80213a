using UnityEngine;

/// <summary>
/// While _shouldMove is set, the keeper is moved by its animation (the Animator's root motion).
/// </summary>
public class GoalKeeperRootMotion : MonoBehaviour {

	public bool _shouldMove;

	void Update () {
		GetComponent<Animator>().applyRootMotion = _shouldMove;
	}
}

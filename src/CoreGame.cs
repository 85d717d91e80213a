using UnityEngine;

/// <summary>
/// Sits on the goal's trigger: a ball that enters it is a goal for the side whose turn it is.
/// </summary>
public class CoreGame : MonoBehaviour {

	public int score_local { get { return SimpleMatchLogic.MyGoal; } }
	public int score_visiting { get { return SimpleMatchLogic.AiGoal; } }

	void Start () {
		// A match scene opens on the player's turn.
		Second_cam.Secondcam = false;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Ball") {
			if (Second_cam.Secondcam) SimpleMatchLogic.AiGoal++;
			else SimpleMatchLogic.MyGoal++;
		}
	}
}

using UnityEngine;

/// <summary>
/// Match state shared across scenes: the goals of each side and the kicks taken, the player's and the AI's.
/// </summary>
public class SimpleMatchLogic : MonoBehaviour {

	public static int _count;
	public static int AiGoal;
	public static int MyGoal;

	public Rigidbody ball;
	public Transform goalMouth;
	public float goalWidth = 7.32f;
	public float goalHeight = 2.44f;
	public float shotSpeed = 25;

	/// <summary>
	/// The AI's penalty: the ball is sent to a random point inside the goal mouth, whose position
	/// is the middle of the goal line, allowing for its drop on the way.
	/// </summary>
	public void DoShootAI()
	{
		Vector3 aim = goalMouth.position + new Vector3(Random.Range(-goalWidth / 2, goalWidth / 2), Random.Range(0f, goalHeight), 0);
		Vector3 path = aim - ball.transform.position;
		float flight = path.magnitude / shotSpeed;
		ball.velocity = path / flight - Physics.gravity * (flight / 2);
		_count++;
	}
}

using UnityEngine;

/// <summary>
/// The keeper's dive: CalculateJump takes where the ball in play is (on the AI's turn, in a scene
/// that holds SimpleMatchLogic, its ball), and the keeper moves toward that point across the goal over the next frames.
/// </summary>
public class GoalKeeper : MonoBehaviour {

	public Transform ball;
	public Vector3 initial_Position;
	public float jumpSpeed = 8;
	public bool jumping;
	Vector3 jumpTarget;

	void Start () {
		initial_Position = transform.position;
	}

	public void CalculateJump()
	{
		GameObject match = Second_cam.Secondcam ? GameObject.Find("SimpleMatchLogic") : null;
		Transform ball = match != null ? match.GetComponent<SimpleMatchLogic>().ball.transform : this.ball;
		jumpTarget = new Vector3(ball.position.x, Mathf.Max(ball.position.y, initial_Position.y), transform.position.z);
		jumping = true;
	}

	void Update () {
		if (jumping) {
			transform.position = Vector3.MoveTowards(transform.position, jumpTarget, jumpSpeed * Time.deltaTime);
			jumping = transform.position != jumpTarget;
		}
	}
}

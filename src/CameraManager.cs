using UnityEngine;

/// <summary>
/// Moves the match camera after the ball while a kick flies.
/// </summary>
public class CameraManager : MonoBehaviour {

	public Transform matchCamera;
	public Transform ball;
	public Vector3 offset = new Vector3(0, 2, -6);
	public float rate = 0.1f;

	public void MoveCameraWhenShoot()
	{
		matchCamera.position = Vector3.Lerp(matchCamera.position, ball.position + offset, rate);
		matchCamera.LookAt(ball);
	}
}

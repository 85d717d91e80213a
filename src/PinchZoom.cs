using System.Linq;
using UnityEngine;

public class PinchZoom : MonoBehaviour 
{
	
	public Camera camera;
    public float perspectiveZoomSpeed = 0.2f;        // The rate of change of the follow camera's height and pitch in perspective mode.
    public float orthoZoomSpeed = 0.5f;        // The rate of change of the orthographic size in orthographic mode.

    /// <summary>
    /// Runs only with exactly two touches. One or three touches leave the zoom unchanged.
    /// </summary>
    void Update()
    {
        // If there are two touches on the device...
        if (Input.touchCount == 2)
        {
            // Store both touches.
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);

            // Find the position in the previous frame of each touch.
            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            // Find the magnitude of the vector (the distance) between the touches in each frame.
            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            // A positive difference means the fingers moved closer. That enlarges the orthographic
            // size or raises the follow camera.
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

            // Find the difference in the distances between each frame.
            float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

            // If the camera is orthographic...
            if (camera.orthographic)
            {
                // ... change the orthographic size based on the change in distance between the touches.
                camera.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;

                // Make sure the orthographic size never drops below zero.
                camera.orthographicSize = Mathf.Max(camera.orthographicSize, 0.1f);
            }
            else
            {
                // Otherwise change the follow camera's height and pitch based on the change in distance between the touches.
                my_camera_follow.YCamera += deltaMagnitudeDiff * perspectiveZoomSpeed;
				// Both values move by the same amount: a 10-pixel pinch adds 2 to each.
				my_camera_follow.xCamera +=deltaMagnitudeDiff *perspectiveZoomSpeed;

                // Keep the height and pitch within their allowed ranges.
                my_camera_follow.YCamera = Mathf.Clamp(my_camera_follow.YCamera, 7.5f, 12);
				// my_camera_follow eases its pitch toward xCamera, so the pitch target stays
				// between 27 and 34 degrees.
				my_camera_follow.xCamera = Mathf.Clamp(my_camera_follow.xCamera, 27 , 34);

            }
        }
    }
}

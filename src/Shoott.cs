/*
 * Touch shoot button drawn as a GUITexture. Its pixel inset is scaled from an 800 by 600 layout to
 * the screen. While a touch on it begins or holds, the ball's shoot flag is set; when that touch
 * ends, the release flag is set.
 */
using UnityEngine;

public class Shoott : MonoBehaviour
{
	public Ball Ball;

	private GUITexture myGUITexture;

	private void Awake()
	{
		this.myGUITexture = GetComponent<GUITexture>();
	}

	private void Start()
	{
		this.ResizeGUI();
	}

	private void ResizeGUI()
	{
		// Height is set to the scaled width to keep the button square: on a 1600-wide screen, an
		// inset width of 100 becomes 200.
		float width = this.myGUITexture.pixelInset.width / 800f * Screen.width;
		float x = this.myGUITexture.pixelInset.x / 800f * Screen.width;
		float y = this.myGUITexture.pixelInset.y / 600f * Screen.height;
		this.myGUITexture.pixelInset = new Rect(x, y, width, width);
	}

	private void LateUpdate()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.touches[i];
			if (this.myGUITexture.HitTest(touch.position))
			{
				if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Began)
				{
					this.Ball.pressiPhoneShootButton = true;
					Pass.firstpass = true;
					Time.timeScale = 1f;
				}
				else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				{
					this.Ball.pressiPhoneShootButtonEnded = true;
					this.Ball.pressiPhoneShootButton = false;
				}
			}
		}
	}
}

using UnityEngine;

/// <summary>
/// On-screen shoot button driving Ball through touch.
/// </summary>
public class Shoott : MonoBehaviour
{
	public Ball Ball;

	private GUITexture myGUITexture;

	private void Awake()
	{
		this.myGUITexture = base.GetComponent<GUITexture>();
	}

	private void Start()
	{
		this.ResizeGUI();
	}

	/// <summary>
	/// The inset is authored for an 800×600 layout. Width 100 on a 1600-wide screen becomes 200,
	/// and height reuses that width so the button stays square.
	/// </summary>
	private void ResizeGUI()
	{
		float num = this.myGUITexture.pixelInset.width;
		float num2 = this.myGUITexture.pixelInset.x;
		float num3 = base.GetComponent<GUITexture>().pixelInset.y;
		float num4 = num / 800f;
		float num5 = num4 * (float)Screen.width;
		float x = num2 / 800f * (float)Screen.width;
		float y = num3 / 600f * (float)Screen.height;
		this.myGUITexture.pixelInset = new Rect(x, y, num5, num5);
	}

	private void LateUpdate()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.touches[i];
			if (this.myGUITexture.HitTest(touch.position))
			{
				// Began and Stationary hold the shot and restore normal time; Moved touches change
				// nothing.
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

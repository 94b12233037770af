/*
 * Stretches the canvas horizontally to fit the screen's aspect compared with an 800 by 480 layout,
 * and sets the camera to show 480 units of height.
 */
using UnityEngine;

public class ReScaleCanvas : MonoBehaviour
{
	void Start()
	{
		float Width = 800.0f;
		// With a 1280 × 720 screen, Height is 1200 and the x scale is 1280 / 1200, about 1.07.
		float Height = Width * Screen.height / 480;

		float screenWidth = Screen.width;

		Vector3 myScale;
		myScale.x = screenWidth/Height;
		myScale.y = 1;
		myScale.z = 1;
		
		Vector3 myPos = Camera.main.transform.position;
		myPos.z = 0;
		
		this.GetComponent<RectTransform>().localScale = myScale;
		this.GetComponent<RectTransform>().position = myPos;

		Camera.main.orthographicSize = 480.0f / 2;
	}
}

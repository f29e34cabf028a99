using UnityEngine;

public class ScreenInfo : MonoBehaviour 
{
	public static float screenWidth;
	public static float screenHeight;
	/// <summary>
	/// Time in seconds a press must last to count as a tap; StaffList reads it.
	/// </summary>
	public static float touchTapTime = 0.01f;
	public static float touchHoldTime = 0.5f;

	/// <summary>
	/// Runs in Awake so the screen size and portrait lock are set before other scripts start.
	/// </summary>
	void Awake()
	{
		// World width
		screenWidth = Screen.width;

		// World height 
		screenHeight = Screen.height;

		// Stop screen rotation
		Screen.autorotateToLandscapeLeft = false;
		Screen.autorotateToLandscapeRight = false;
		Screen.autorotateToPortraitUpsideDown = false;

		// Set the screen to Portrait
		Screen.orientation = ScreenOrientation.Portrait;

		// Set sleep timeout
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}
	
	void Update()
	{
	}
}

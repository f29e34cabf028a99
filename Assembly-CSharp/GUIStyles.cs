using UnityEngine;

/// <summary>
/// Builds the add-task screen's IMGUI styles at startup, as TextStyles does for the setup screens.
/// Font sizes are fractions of the screen width.
/// </summary>
public class GUIStyles : MonoBehaviour {

	public Font segoeUILight;

	public static GUIStyle addTaskTitleStyle = new GUIStyle();
	public static GUIStyle addTaskDescriptionStyle = new GUIStyle();
	public static GUIStyle addTaskChangeInfoStyle = new GUIStyle();

	void Start () 
	{
		addTaskTitleStyle.font = segoeUILight;
		addTaskTitleStyle.normal.textColor = Color.white;
		addTaskTitleStyle.fontSize = (int)(ScreenInfo.screenWidth*0.05f);
		addTaskTitleStyle.clipping = TextClipping.Clip;

		addTaskDescriptionStyle.font = segoeUILight;
		addTaskDescriptionStyle.normal.textColor = Color.white;
		addTaskDescriptionStyle.fontSize = (int)(ScreenInfo.screenWidth*0.04f);
		addTaskDescriptionStyle.clipping = TextClipping.Clip;

		addTaskChangeInfoStyle.font = segoeUILight;
		addTaskChangeInfoStyle.normal.textColor = Color.white;
		addTaskChangeInfoStyle.fontSize = (int)(ScreenInfo.screenWidth*0.045f);
		addTaskChangeInfoStyle.clipping = TextClipping.Clip;
	}
}

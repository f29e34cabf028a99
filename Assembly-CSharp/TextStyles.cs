/*
 * Holds the shared GUIStyle objects that the setup screens draw text with, and configures them
 * once in Start using the two fonts assigned in the inspector.
 */
using UnityEngine;

public class TextStyles : MonoBehaviour {

	public Font segoeUILight;
	public Font segoeUISemilight;

	/// <summary>
	/// Font sizes as fractions of the screen width; Start multiplies them by the width and
	/// truncates to int, so 0.07 on a 1080 px wide screen gives 75.6, which becomes 75.
	/// </summary>
	float fSHeadingStFontSize = 0.07f;
	float fSSubHeadingFontSize = 0.039f;
	float fSSetupHeadingFontSize = 0.06f;
	float fSSubSetupHeadingFontSize = 0.039f;
	float langSSubHeadingFontSize = 0.05f;
	float langSelectedSSubHeadingFontSize = 0.05f;
	
	/// <summary>
	/// These are static, so every script reads the same instances; until Start runs they keep
	/// default GUIStyle settings.
	/// </summary>
	public static GUIStyle fSHeadingSt = new GUIStyle();
	public static GUIStyle fSSubHeading = new GUIStyle();
	public static GUIStyle fSSetupHeading = new GUIStyle();
	public static GUIStyle fSSubSetupHeading = new GUIStyle();
	public static GUIStyle langSSubHeading = new GUIStyle();
	public static GUIStyle langSelectedSSubHeading = new GUIStyle();

	void Start () 
	{
		fSHeadingSt.font = segoeUILight;
		fSHeadingSt.normal.textColor = Color.white;
		// Only this size uses Screen.width; the others use ScreenInfo.screenWidth.
		fSHeadingSt.fontSize = (int)(Screen.width*fSHeadingStFontSize);
		fSHeadingSt.clipping = TextClipping.Clip;

		fSSubHeading.font = segoeUILight;
		fSSubHeading.normal.textColor = Color.white;
		fSSubHeading.fontSize = (int)(ScreenInfo.screenWidth*fSSubHeadingFontSize);
		fSSubHeading.clipping = TextClipping.Clip;

		fSSetupHeading.font = segoeUILight;
		fSSetupHeading.normal.textColor = Color.white;
		fSSetupHeading.fontSize = (int)(ScreenInfo.screenWidth*fSSetupHeadingFontSize);
		fSSetupHeading.clipping = TextClipping.Clip;

		fSSubSetupHeading.font = segoeUILight;
		fSSubSetupHeading.normal.textColor = Color.white;
		fSSubSetupHeading.fontSize = (int)(ScreenInfo.screenWidth*fSSubSetupHeadingFontSize);
		fSSubSetupHeading.clipping = TextClipping.Clip;

		// The two list styles differ only in colour: one is black and the other blue.
		langSSubHeading.font = segoeUISemilight;
		langSSubHeading.normal.textColor = Color.black;
		langSSubHeading.fontSize = (int)(ScreenInfo.screenWidth*langSSubHeadingFontSize);
		langSSubHeading.clipping = TextClipping.Clip;

		langSelectedSSubHeading.font = segoeUISemilight;
		langSelectedSSubHeading.normal.textColor = Color.blue;
		langSelectedSSubHeading.fontSize = (int)(ScreenInfo.screenWidth*langSelectedSSubHeadingFontSize);
		langSelectedSSubHeading.clipping = TextClipping.Clip;
	}
}

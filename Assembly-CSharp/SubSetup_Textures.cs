/*
 * Publishes four textures assigned in the Inspector as statics on Start. The subject and teacher
 * menus read the background, top bar and divider textures when they draw.
 */
using UnityEngine;
using UnityEngine.UI;

public class SubSetup_Textures : MonoBehaviour 
{
	// private textures for public textures
	public Texture2D vertexBGLightGreyPub;
	public Texture2D topBarSubSetupBluePub;
	public Texture2D devideLineBlackPub;
	public Texture2D buttonOkayWhitePub;


	/// <summary>
	/// These stay null until Start has run, and every instance shares them.
	/// </summary>
	public static Texture2D vertexBGLightGrey;
	public static Texture2D topBarSubSetupBlue;
	public static Texture2D devideLineBlack;
	public static Texture2D buttonOkayWhite;

	// Use this for initialization
	void Start () 
	{
		vertexBGLightGrey = vertexBGLightGreyPub;
		topBarSubSetupBlue = topBarSubSetupBluePub;
		devideLineBlack = devideLineBlackPub;
		buttonOkayWhite = buttonOkayWhitePub;
	}
}

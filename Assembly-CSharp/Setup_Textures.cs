/*
 * Copies five textures assigned in the Inspector into static fields when Start runs, so code
 * elsewhere can reach them by class name without a reference to this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Setup_Textures : MonoBehaviour 
{
	// private textures for public textures
	public Texture2D fSBGPub;
	public Texture2D fullSetupBoxRoundWhitePub;
	public Texture2D fullSetupBoxRoundBluePub;
	public Texture2D fSEditButGreyPub;
	public Texture2D fSNextButWhitePub;

	/// <summary>
	/// These stay null until Start runs, and if there are several instances, the last Start to run
	/// overwrites them.
	/// </summary>
	public static Texture2D fSBG;
	public static Texture2D fullSetupBoxRoundWhite;
	public static Texture2D fullSetupBoxRoundBlue;
	public static Texture2D fSEditButGrey;
	public static Texture2D fSNextButWhite;

	// Use this for initialization
	void Start () 
	{
		fSBG = fSBGPub;

		fullSetupBoxRoundWhite = fullSetupBoxRoundWhitePub;
		fullSetupBoxRoundBlue = fullSetupBoxRoundBluePub;

		fSEditButGrey = fSEditButGreyPub;

		fSNextButWhite = fSNextButWhitePub;
	}
}

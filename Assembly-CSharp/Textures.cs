using UnityEngine;

/// <summary>
/// Copies the textures set in the Inspector into statics, so other scripts can reach them without
/// holding a reference.
/// </summary>
public class Textures : MonoBehaviour 
{
	// Background
	public Texture2D backgroundTexPub;

	// Top Bar
	public Texture2D topBarTexPub;

	// Buttons
	public Texture2D backButhiteTexPub;

	// Staff List Boxes
	public Texture2D[] staffListBoxTexPub = new Texture2D[5];
	
	// Staff Information
	public Texture2D[] staffInformationTexPub = new Texture2D[5];

	// Get Amound of Staff
	public static int amountStaff;

	public static Texture2D backgroundTex;
	public static Texture2D topBarTex;
	public static Texture2D backButhiteTex;
	public static Texture2D[] staffListBoxTex = new Texture2D[5];
	public static Texture2D[] staffInformationTex = new Texture2D[5]; 

	/// <summary>
	/// Runs in Awake so the statics are filled before StaffList.Start reads amountStaff.
	/// </summary>
	void Awake () 
	{
		// Get the amount of staff
		amountStaff = staffListBoxTexPub.Length - 1;
		print (amountStaff);

		// Set all Public Textures to Texture Variables
		backgroundTex = backgroundTexPub;
		topBarTex = topBarTexPub;
		backButhiteTex = backButhiteTexPub;

		// Uses the list-box array length for both arrays, so the information array needs at least
		// as many entries.
		staffListBoxTex = new Texture2D[amountStaff + 1];
		staffInformationTex = new Texture2D[amountStaff + 1];
		for (int index = 0; index <= amountStaff; index++) 
		{
			staffListBoxTex [index] = staffListBoxTexPub [index];
			staffInformationTex[index] = staffInformationTexPub[index];
		}
	}
}

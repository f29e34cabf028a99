/*
 * Publishes the calendar's Inspector-assigned textures as static fields during Start: four sets of
 * date icons, two sets of weekday labels, month labels and two backgrounds. Each array is used
 * from index 1, with indices 1 to 31, 1 to 7 and 1 to 12 copied, so slot 0 of every static array
 * stays null. Readers see null textures until Start has run.
 */
using UnityEngine;

public class CalendarMonthsTex : MonoBehaviour 
{
	public Texture2D backgroundPublic;
	public Texture2D backgroundWithBoxesPublic;

	/// <summary>
	/// 32 slots cover indices 0 to 31. If the Inspector shrinks any of these four arrays below 32,
	/// the copy loop throws at the first missing index.
	/// </summary>
	public Texture2D[] dateIconWhitePublic = new Texture2D[32];
	public Texture2D[] dateIconLightBluePublic = new Texture2D[32]; 
	public Texture2D[] dateIconBlueFilledCirclePublic = new Texture2D[32]; 
	public Texture2D[] dateIconDarkGreyBluePublic = new Texture2D[32]; 

	/// <summary>
	/// 8 slots hold indices 1 to 7, and index 0 is never read.
	/// </summary>
	public Texture2D[] dateDayLabelWhitePublic = new Texture2D[ 8 ];
	public Texture2D[] dateDayLabelBluePublic = new Texture2D[ 8 ]; 

	/// <summary>
	/// 13 slots hold indices 1 to 12, and index 0 is never read.
	/// </summary>
	public Texture2D[] dateMonthLabelWhitePublic = new Texture2D[13]; 

	public static Texture2D background;
	public static Texture2D backgroundWithBoxes;

	public static Texture2D[] dateIconWhite = new Texture2D[32];
	public static Texture2D[] dateIconLightBlue = new Texture2D[32]; 
	public static Texture2D[] dateIconBlueFilledCircle = new Texture2D[32]; 
	public static Texture2D[] dateIconDarkGreyBlue = new Texture2D[32]; 

	public static Texture2D[] dateDayLabelWhite = new Texture2D[ 8 ];
	public static Texture2D[] dateDayLabelBlue = new Texture2D[ 8 ]; 

	public static Texture2D[] dateMonthLabelWhite = new Texture2D[13]; 

	void Start () 
	{
		// DATE ICON
		// WHITE 
		for (int index = 1; index <= 31; index++) 
		{
			dateIconWhite [index] = dateIconWhitePublic [index];
			dateIconLightBlue [index] = dateIconLightBluePublic [index];
			dateIconBlueFilledCircle [index] = dateIconBlueFilledCirclePublic [index];
			dateIconDarkGreyBlue [index] = dateIconDarkGreyBluePublic [index];
		}

		// DATE DAY LABEL
		// WHITE
		for (int index = 1; index <= 7; index++) 
		{
			dateDayLabelWhite [index] = dateDayLabelWhitePublic[index]; 
			dateDayLabelBlue [index] = dateDayLabelBluePublic [index];
		}

		for (int index = 1; index <= 12; index++) 
		{
			dateMonthLabelWhite [index] = dateMonthLabelWhitePublic [index];
		}

		// Assigned last. Anything drawing these before Start finishes gets null.
		background = backgroundPublic;
		backgroundWithBoxes = backgroundWithBoxesPublic;
	}

}

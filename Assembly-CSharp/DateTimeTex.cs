/*
 * Copies the date-time screen's background, arrow and label textures from Inspector fields into
 * static fields during Start. Indices 1 and 2 of each array are copied, and slot 0 stays null.
 */
using UnityEngine;

public class DateTimeTex : MonoBehaviour 
{
	public Texture2D dateTimeBackgroundTexPublic;
	public Texture2D[] dateTimeArrowsLightGreyPublic = new Texture2D[3];
	public Texture2D[] dateTimeLabelConCanPublic = new Texture2D[3];

	public static Texture2D dateTimeBackgroundTex;
	public static Texture2D[] dateTimeArrowsLightGrey = new Texture2D[3]; 
	public static Texture2D[] dateTimeLabelConCan = new Texture2D[3];

	// Use this for initialization
	void Start () 
	{
		dateTimeBackgroundTex = dateTimeBackgroundTexPublic;

		// Needs both Inspector arrays to hold at least 3 elements.
		for (int index = 1; index <= 2; index++) 
		{
			dateTimeArrowsLightGrey [index] = dateTimeArrowsLightGreyPublic [index]; 
			dateTimeLabelConCan [index] = dateTimeLabelConCanPublic [index];		
		}
	}
}

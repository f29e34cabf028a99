/*
 * Copies two white and two grey arrow textures, indices 0 and 1, from Inspector fields into static
 * fields during Start, so other scripts can reach them statically.
 */
using UnityEngine;

public class IneractiveTex : MonoBehaviour 
{
	public Texture2D[] arrowWhitePublic = new Texture2D[2];
	public Texture2D[] arrowGreyPublic = new Texture2D[2];

	public static Texture2D[] arrowWhite = new Texture2D[2];
	public static Texture2D[] arrowGrey = new Texture2D[2];

	// Use this for initialization
	void Start () 
	{
		for (int index = 0; index <= 1; index++) 
		{
			arrowWhite [index] = arrowWhitePublic [index]; 
			arrowGrey [index] = arrowGreyPublic [index]; 
		}
	}
}

using UnityEngine;

/// <summary>
/// Draws every one of forty textures full-screen on top of each other each frame.
/// </summary>
public class ApkSizeTest : MonoBehaviour 
{
	public Texture2D[] text = new Texture2D[40];


	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnGUI()
	{
		// All forty slots must be filled, or the draw call fails for the empty ones.
		for (int index = 0; index <= 39; index++) 
		{
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), text [index], ScaleMode.StretchToFill, true);
		}

	}
}

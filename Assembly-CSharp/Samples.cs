/*
 * Shows the screen size, a seven-column selection grid of selStrings sized to the full screen
 * width and a tenth of the height, and a Start button that logs the chosen string.
 */
using UnityEngine;

public class Samples : MonoBehaviour {

	public GUISkin skin1;

	public int selGridInt = 0;
	public string[] selStrings = new string[0];

	void OnGUI() {
		GUI.Label (new Rect (300, 700, 200, 30), Screen.width.ToString() + "::::" + Screen.height.ToString());

		GUI.skin = skin1; 
		// Runs every frame and changes the assigned skin itself, putting 5-pixel margins around
		// each button.
		GUI.skin.button.margin.bottom = 5;
		GUI.skin.button.margin.left = 5;
		GUI.skin.button.margin.right = 5;
		GUI.skin.button.margin.top = 5;

		selGridInt = GUILayout.SelectionGrid(selGridInt, selStrings, 7, GUILayout.Width(Screen.width), GUILayout.Height(Screen.height*0.1f));
		GUILayout.FlexibleSpace ();
		GUILayout.Space (50);
		if(GUILayout.Button("Start")) {
			Debug.Log("You chose " + selStrings[selGridInt]);
		}
	}
}

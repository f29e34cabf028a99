using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Draws the staff list as tappable cards inside an IMGUI scroll view, and shows a full-screen
/// details page for the tapped card.
/// </summary>
public class StaffList : MonoBehaviour 
{
	Touch touch;

	Rect backgroundRec;
	Rect topBarRec;
	Rect backButRec;
	Rect selectedRect;

	/// <summary>
	/// Sized in Start to hold a card for each of Textures' staff textures.
	/// </summary>
	Rect[] staffListBoxRec = new Rect[5];

	Texture2D selectedTexture;

	bool displayInformation = false;
	bool canOpenInformation = true;

	float staffListBoxWidth;
	float staffListBoxHeight;
	float staffListBoxStartX;
	float staffListBoxStartY;
	float staffListBoxGapY;
	float backButBoxWidth;
	float backButBoxHeight;
	float backButBoxStartX;
	float backButBoxStartY;
	float topBarWidth;
	float topBarHeight;
	float screenWidth;
	float screenHeight;
	float scrollRectHeight;

	float downTime = 0;

	Vector2 scrollPos;

	Rect scrollRect;
	Rect scrollViewRect;


	// Use this for initialization
	void Start () 
	{
		// SCREEN
		screenWidth = Screen.width;
		// All sizes are fractions of the screen, so the layout scales with the device. For
		// example, on a 1920-pixel-tall screen a card is about 471 pixels tall.
		screenHeight = Screen.height;

		// SCROLLBAR
		scrollRectHeight = staffListBoxStartY + staffListBoxHeight;

		// STAFF LIST BOX
		staffListBoxWidth = screenWidth * 0.97674f;
		staffListBoxHeight = screenHeight * 0.24516f;
		staffListBoxStartX = screenWidth * 0.02173f;
		staffListBoxStartY = screenHeight * 0.0258f;
		staffListBoxGapY = screenHeight * 0.0258f;

		// BUTTON BACK
		backButBoxWidth = screenWidth * 0.06976f;
		backButBoxHeight = screenHeight * 0.0387f;
		backButBoxStartX = screenWidth * 0.06976f;
		backButBoxStartY = screenHeight * 0.0258f;

		// TOPBAR
		topBarWidth = screenWidth;
		topBarHeight = screenHeight * 0.09032f;

		// SET ALL STANDARD RECTS
		backgroundRec = new Rect (0, 0, screenWidth, screenHeight);
		topBarRec = new Rect (0, 0, topBarWidth, topBarHeight);
		backButRec = new Rect (backButBoxStartX, backButBoxStartY, backButBoxWidth, backButBoxHeight);

		// SET ALL STAFF LIST RECS
		staffListBoxRec = new Rect[Textures.amountStaff + 1];
		for (int index = 0; index <= Textures.amountStaff; index++) 
		{
			// Each card is placed one gap plus one card height below the last, and the scroll
			// content grows by the same step.
			staffListBoxRec[index] = new Rect (staffListBoxStartX, staffListBoxStartY, staffListBoxWidth, staffListBoxHeight);

			staffListBoxStartY += staffListBoxGapY + staffListBoxHeight;

			scrollRectHeight += staffListBoxGapY + staffListBoxHeight;

			if (index == Textures.amountStaff) 
			{

				// An extra gap after the last card leaves margin at the bottom of the scroll area.
				scrollRectHeight += staffListBoxGapY;
			}
		}

		// SET SCROLLBAR VALUES
		scrollPos = new Vector2 (0, 0);

		// The scroll area starts under the top bar, so cards never draw over it.
		scrollRect = new Rect (0, topBarHeight, screenWidth, screenHeight - topBarHeight);
		scrollViewRect = new Rect (0,0, screenWidth, scrollRectHeight);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnGUI()
	{
		// Back Ground
		GUI.DrawTexture (backgroundRec, Textures.backgroundTex, ScaleMode.StretchToFill, true);

		// TOP BAR
		GUI.DrawTexture (topBarRec, Textures.topBarTex, ScaleMode.StretchToFill, true);

		// GUIStyle.none hides the scrollbars, and scrolling is driven by touch further down.
		scrollPos = GUI.BeginScrollView (scrollRect, scrollPos, scrollViewRect, GUIStyle.none, GUIStyle.none);

		// Show staff list boxes
		for (int index = 0; index <= Textures.amountStaff; index++) 
		{
			GUI.DrawTexture (staffListBoxRec[index], Textures.staffListBoxTex[index], ScaleMode.StretchToFill, true);
		}

		// STAFF LIST BOX TAP
		for (int index = 0; index <= Textures.amountStaff; index++) 
		{
			// mousePosition is in scroll-content space here, so taps are tested against the
			// scrolled card positions. While a details page shows, a tap is its back button's.
			if (staffListBoxRec [index].Contains (Event.current.mousePosition) && displayInformation == false) 
			{
				if (Input.GetMouseButtonDown (0)) 
				{
					// downTime goes up by one frame's time on the press frame, so any press longer
					// than touchTapTime counts as a tap on release.
					downTime += Time.deltaTime;
				}

				if (Input.GetMouseButtonUp (0) && downTime > ScreenInfo.touchTapTime) 
				{
					// TAP
					if (canOpenInformation == true) 
					{
						selectedRect = backgroundRec;
						selectedTexture = Textures.staffInformationTex[index];
						displayInformation = true;
						// Blocks a second card from opening while a details page is showing.
						canOpenInformation = false;
					}

					downTime = 0f;
				}
			}
		}

		GUI.EndScrollView ();

		if (displayInformation == true) 
		{
			GUI.DrawTexture (selectedRect, selectedTexture, ScaleMode.StretchToFill, true);
			GUI.DrawTexture (backButRec, Textures.backButhiteTex, ScaleMode.StretchToFill, true);

			// This test runs after EndScrollView, so the back button is tested in screen space.
			if (backButRec.Contains(Event.current.mousePosition)) 
			{
				if (Input.GetMouseButtonDown(0)) 
				{
					downTime += Time.deltaTime;
				}
				
				if (Input.GetMouseButtonUp(0) && downTime > ScreenInfo.touchTapTime) 
				{
					// TAP
					displayInformation = false;
					canOpenInformation = true;
					downTime = 0f;
				}
			}
		}

		// Stroll function
		if (Input.touchCount > 0 && displayInformation == false)
		{
			touch = Input.GetTouch(0);

			if (touch.phase == TouchPhase.Moved)
			{
				canOpenInformation = false;
				// The finger's movement is tripled to speed up scrolling. canOpenInformation stays
				// off until the finger lifts, after the cards have seen that release.
				scrollPos.y += touch.deltaPosition.y * 3;
			}
			if (touch.phase == TouchPhase.Ended)
			{
				canOpenInformation = true;
			}
		}

		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Application.Quit();
		}
	}
}

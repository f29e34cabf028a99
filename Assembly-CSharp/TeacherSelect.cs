/*
 * Shows a picker of twelve fixed teacher names while teachersSelectIsOpen is set, which
 * TeachersSetup does. A tap on a name stores it in selectedTeacher and raises retrieveTeacherInfo.
 * TeachersSetup then copies the name for its row and clears both flags, which hides the picker.
 * Until a pick is made, every GUI event empties selectedTeacher, so each opening starts with it
 * empty.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TeacherSelect : MonoBehaviour 
{
	public static bool teachersSelectIsOpen;
	/// <summary>
	/// A pick here raises this flag, and TeachersSetup clears it once it has copied
	/// selectedTeacher.
	/// </summary>
	public static bool retrieveTeacherInfo;

	// key press time
	float downTime;

	// background and top bar
	Rect backgroundRec;
	Rect topBarRec;

	// screen info
	float screenWidth;
	float screenHeight;
	float virtualScreenHeight;
	float virtualRecScreenHeight;

	float teachersRecWidth;
	float teachersRecHeight;
	float teachersRecStartX;
	float teachersRecStartY;
	float teachersRecGapY;

	float teachersBoxRecWidth;
	float teachersBoxRecHeight;
	float teachersBoxRecStartX;
	float teachersBoxRecStartY;
	float teachersBoxRecGapY;

	float lineDeviderRecWidth;
	float lineDeviderRecHeight;
	float lineDeviderRecStartX;
	float lineDeviderRecStartY;
	float lineDeviderRecGapY;

	// recs
	Rect[]   teachersListRec   = new Rect[12];
	Rect[]   teachersListBoxRec= new Rect[12];

	// scroll rec
	Vector2 scrollPos;
	Rect scrollRect;
	Rect scrollViewRect;

	string[] teachersList = new string[]{"carl", "barl", "charl", "farl", "garl", "fcarl", "jhjh", "gtal", "jkhjhafd", "harl", "marl", "narl"};

	public static string selectedTeacher = string.Empty;

	// Use this for initialization
	void Start () 
	{
		screenWidth  	        = Screen.width;
		screenHeight 	        = Screen.height;
		virtualScreenHeight     = screenHeight * 1.38311f;
		virtualRecScreenHeight  = screenHeight * 1.9f; 

		scrollPos = new Vector2( 0, 0 );
		scrollRect = new Rect( 0f, 0f, screenWidth, screenHeight );
		scrollViewRect = new Rect( 0, 0, screenWidth, virtualRecScreenHeight );

		teachersRecWidth 	     = screenWidth * 0.5f;
		teachersRecHeight 	     = virtualScreenHeight * 0.03846f;
		teachersRecStartX 	     = screenWidth * 0.09195f;
		teachersRecStartY 	     = virtualScreenHeight * 0.12337f;
		teachersRecGapY   	     = virtualScreenHeight * 0.0909f;

		teachersBoxRecWidth 	 = screenWidth;
		teachersBoxRecHeight 	 = virtualScreenHeight * 0.0909f;
		teachersBoxRecStartX 	 = 0;
		teachersBoxRecStartY 	 = virtualScreenHeight * 0.0909f;
		teachersBoxRecGapY   	 = virtualScreenHeight * 0.0909f;

		backgroundRec 		     = new Rect( 0f, 0f, screenWidth, virtualRecScreenHeight );
		topBarRec 		     = new Rect( 0f, 0f, screenWidth, virtualScreenHeight * 0.0909f );

		// TeachersSetup uses the same factors, so each rect here matches the rect of the same
		// index there, and a tap on a name also lands on that row of TeachersSetup.
		for(int i = 0; i <= 11; i++)
		{
			teachersListRec[i] = new Rect( teachersRecStartX, teachersRecStartY, teachersRecWidth, teachersRecHeight );
			teachersRecStartY = teachersRecStartY + teachersRecGapY;
			if(i == 11)
			{
				teachersRecStartY = virtualScreenHeight * 0.12337f;
			}
		}

		for(int i = 0; i <= 11; i++)
		{
			teachersListBoxRec[i] = new Rect( teachersBoxRecStartX, teachersBoxRecStartY, teachersBoxRecWidth, teachersBoxRecHeight );
			teachersBoxRecStartY = teachersBoxRecStartY + teachersBoxRecGapY;
			if(i == 11)
			{
				teachersBoxRecStartY = virtualScreenHeight * 0.0909f;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI()
	{
		if(teachersSelectIsOpen == true)
		{
			GUI.DrawTexture(backgroundRec, SubSetup_Textures.vertexBGLightGrey);

			for(int i = 0; i <= 11; i++)
			{
				GUI.Label(teachersListRec[i], teachersList[i], TextStyles.langSSubHeading);
			}

			// Taps are tested against the label rects, which are half the screen wide, not against
			// the full-width box rects. This list is not inside a scroll view, so screen
			// coordinates are used.
			for(int i = 0; i <= 11; i++)
			{
				if(teachersListRec[i].Contains(Event.current.mousePosition))
				{
					if(Input.GetMouseButtonDown(0))
					{
						downTime += Time.deltaTime;
					}
					// A tap on another name before TeachersSetup collects the pick replaces the
					// stored name.
					if(Input.GetMouseButtonUp(0) && downTime > ScreenInfo.touchTapTime)
					{
						selectedTeacher   = teachersList[i];
						retrieveTeacherInfo = true;
						downTime = 0;
					}
				}
			}

			GUI.DrawTexture(topBarRec, SubSetup_Textures.topBarSubSetupBlue);

			// This check runs after the tap checks, so a pick made in this event survives.
			if(retrieveTeacherInfo == false)
			{
				resetInfo();
			}
		}
	}

	void resetInfo()
	{
		selectedTeacher = string.Empty;
	}
}

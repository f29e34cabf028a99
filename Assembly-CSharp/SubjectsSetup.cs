/*
 * Runs the subject-picking menu. On each GUI event, OnGUI first has IsOpenIsTrue check that all
 * seven setup menu flags are false, and only then can a tap on FullSetup's subjects edit button
 * open the menu. While open, it draws the junior or senior list according to
 * GradeSetup.prefferedGradeInt and toggles rows until 11 junior or 7 senior picks are made, which
 * closes it. Picks go into the static selectedSubjectsJunior or selectedSubjectsSenior arrays as
 * list indices, and TeachersSetup reads them to label its rows. Start must run first, since it
 * builds every rect and style the drawing uses.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SubjectsSetup : MonoBehaviour
{

	public static string prefferedsubjects = string.Empty;

	/// <summary>
	/// The edit-button tap sets this and the last allowed pick clears it. TeachersSetup reads it to
	/// keep its own menu shut.
	/// </summary>
	public static bool subjectsIsOpen = false;

	/// <summary>
	/// IsOpenIsTrue recomputes this on every GUI event, so it is true only while no setup menu is
	/// open.
	/// </summary>
	bool canOpenMenu = false;

	/// <summary>
	/// A row's position in this list is the subject id stored in selectedSubjectsJunior.
	/// </summary>
	public static string[] subjectsJuniorListStr = new string[]{                                           "English (HL)", "English (FAL)", "Afrikaans (HL)", "Afrikaans (FAL)", "Mathematics", "Physical Sciences",
																							 "Life Sciences", "Geography", "History", "EMS", "Technology", "Creative Arts",
																							 "Life Orientation", "CAT"}; // 13 count (14)
	public static string[] subjectsSeniorListStr = new string[]{                                         "English (HL)", "English (FAL)", "Afrikaans (HL)", "Afrikaans (FAL)", "Mathematics", "Mathmatical Lit.",
																						       "LO", "Physical Sciences", "Life Sciences", "Accounting", "Business Studies", "IT",
																						       "CAT", "EGD", "Geography", "History", "Tourism", "Visual Arts", "Dramatic Arts"};  // 18 count (19)

	// screen info
	float screenWidth;
	float screenHeight;
	float virtualScreenHeight;
	float virtualJuniorScreenHeight;
	float virtualSeniorScreenHeight;

	// background and top bar
	Rect backgroundRec;
	Rect topBarRec;

	// variables
	float subjectsRecWidth;
	float subjectsRecHeight;
	float subjectsRecStartX;
	float subjectsRecStartY;
	float subjectsRecGapY;

	float subjectsBoxRecWidth;
	float subjectsBoxRecHeight;
	float subjectsBoxRecStartX;
	float subjectsBoxRecStartY;
	float subjectsBoxRecGapY;

	float lineDeviderRecWidth;
	float lineDeviderRecHeight;
	float lineDeviderRecStartX;
	float lineDeviderRecStartY;
	float lineDeviderRecGapY;

	/// <summary>
	/// The edit button and every row share this value. It grows on GUI events of a press frame over
	/// a target and is reset only after a counted tap, so time from a press released elsewhere
	/// carries over into the next release.
	/// </summary>
	float downTime;

	Rect[]   lineJuniorDeviderRec    = new Rect[4];
	Rect[]   lineSeniorDeviderRec    = new Rect[4];

	Rect[]   subjectsJuniorListRec   = new Rect[14];
	Rect[]   subjectsSeniorListRec   = new Rect[19];

	Rect[]   subjectsJuniorListBoxRec= new Rect[14];
	Rect[]   subjectsSeniorListBoxRec= new Rect[19];

	GUIStyle[] subjectsJuniorStyles  = new GUIStyle[14];
	GUIStyle[] subjectsSeniorStyles  = new GUIStyle[19];

	/// <summary>
	/// Holds picks in the order they were made, as indices into subjectsJuniorListStr. The count is
	/// raised before each write, so picks fill slots 1 to 11, and slot 0 is not written here.
	/// </summary>
	public static int[]  selectedSubjectsJunior   = new int[12];
	public static int[]  selectedSubjectsSenior   = new int[8];

	/// <summary>
	/// A row's flag is true exactly when its index is in slots 1 through the current count of the
	/// matching picks array.
	/// </summary>
	public static bool[] selectedSubjectsJuniorBool = new bool[14];
	public static bool[] selectedSubjectsSeniorBool = new bool[19];

	int subjectsSelectedJunior;
	int subjectsSelectedSenior;

	Vector2 scrollPosSenior;
	Rect scrollRectSenior;
	Rect scrollViewRectSenior;

	Vector2 scrollPosJunior;
	Rect scrollRectJunior;
	Rect scrollViewRectJunior;

	// Use this for initialization
	void Start()
	{

		screenWidth  	     = Screen.width;
		screenHeight 	     = Screen.height;
		// With a screen height of 1000, the virtual height is about 1383, so each row step of
		// 0.0909 of it is about 126 pixels. The 14 junior boxes then start at 126 and end near
		// 1886, inside the 1900-pixel junior content.
		virtualScreenHeight      = screenHeight * 1.38311f;
		virtualJuniorScreenHeight= screenHeight * 1.9f;
		virtualSeniorScreenHeight= screenHeight * 2.5f;

		scrollPosJunior = new Vector2( 0, 0 );
		scrollRectJunior = new Rect( 0f, 0f, screenWidth, screenHeight );
		scrollViewRectJunior = new Rect( 0, 0, screenWidth, virtualJuniorScreenHeight );

		scrollPosSenior = new Vector2( 0, 0 );
		scrollRectSenior = new Rect( 0f, 0f, screenWidth, screenHeight );
		scrollViewRectSenior = new Rect( 0, 0, screenWidth, virtualSeniorScreenHeight );

		subjectsRecWidth 	     = screenWidth * 0.5f;
		subjectsRecHeight 	     = virtualScreenHeight * 0.03846f;
		subjectsRecStartX 	     = screenWidth * 0.09195f;
		subjectsRecStartY 	     = virtualScreenHeight * 0.12337f;
		subjectsRecGapY   	     = virtualScreenHeight * 0.0909f;

		subjectsBoxRecWidth 	 = screenWidth;
		subjectsBoxRecHeight 	 = virtualScreenHeight * 0.0909f;
		subjectsBoxRecStartX 	 = 0;
		subjectsBoxRecStartY 	 = virtualScreenHeight * 0.0909f;
		subjectsBoxRecGapY   	 = virtualScreenHeight * 0.0909f;

		lineDeviderRecWidth 	 = screenWidth * 0.5f;
		lineDeviderRecHeight 	 = virtualScreenHeight * 0.03846f;
		lineDeviderRecStartX 	 = screenWidth * 0.09195f;
		lineDeviderRecStartY 	 = virtualScreenHeight * 0.12337f;
		lineDeviderRecGapY   	 = virtualScreenHeight * 0.07792f;

		backgroundRec 		     = new Rect( 0f, 0f, screenWidth, virtualJuniorScreenHeight );
		topBarRec 		     = new Rect( 0f, 0f, screenWidth, virtualScreenHeight * 0.0909f );

		// Label i starts 0.03247 of the virtual height below the top of box i and is 0.03846 tall,
		// so it lies wholly within the 0.0909-tall box that takes its taps.
		for(int i = 0; i <= 13; i++)
		{
			subjectsJuniorListRec[i] = new Rect( subjectsRecStartX, subjectsRecStartY, subjectsRecWidth, subjectsRecHeight );
			subjectsRecStartY = subjectsRecStartY + subjectsRecGapY;
			// Resetting the start after the last junior row lets the senior loop below lay out its
			// labels from the same top.
			if(i == 13)
			{
				subjectsRecStartY = virtualScreenHeight * 0.12337f;
			}
		}

		for(int i = 0; i <= 13; i++)
		{
			subjectsJuniorListBoxRec[i] = new Rect( subjectsBoxRecStartX, subjectsBoxRecStartY, subjectsBoxRecWidth, subjectsBoxRecHeight );
			subjectsBoxRecStartY = subjectsBoxRecStartY + subjectsBoxRecGapY;
			// The boxes get the same reset, so senior box 0 lines up with junior box 0.
			if(i == 13)
			{
				subjectsBoxRecStartY = virtualScreenHeight * 0.0909f;
			}
		}

		for(int i = 0; i <= 18; i++)
		{
			subjectsSeniorListRec[i] = new Rect( subjectsRecStartX, subjectsRecStartY, subjectsRecWidth, subjectsRecHeight );
			subjectsRecStartY = subjectsRecStartY + subjectsRecGapY;
		}

		for(int i = 0; i <= 18; i++)
		{
			subjectsSeniorListBoxRec[i] = new Rect( subjectsBoxRecStartX, subjectsBoxRecStartY, subjectsBoxRecWidth, subjectsBoxRecHeight );
			subjectsBoxRecStartY = subjectsBoxRecStartY + subjectsBoxRecGapY;
		}

		// The senior list starts where the junior list does, so both share the divider rects.
		for(int i = 0; i <= 3; i++)
		{
			lineJuniorDeviderRec[i] = new Rect( lineDeviderRecStartX, lineDeviderRecStartY, lineDeviderRecWidth, lineDeviderRecHeight );
			lineSeniorDeviderRec[i] = lineJuniorDeviderRec[i];
			lineDeviderRecStartY = lineDeviderRecStartY + lineDeviderRecGapY;
		}

		for(int i = 0; i <= 13; i++)
		{
			selectedSubjectsJuniorBool[i] = false;
			subjectsJuniorStyles[i] = TextStyles.langSSubHeading;
		}
		for(int i = 0; i <= 18; i++)
		{
			selectedSubjectsSeniorBool[i] = false;
			subjectsSeniorStyles[i] = TextStyles.langSSubHeading;
		}
	}

	// Update is called once per frame
	void Update()
	{

	}

	void OnGUI()
	{
		IsOpenIsTrue(); // funciton that ensures only 1 boolean (menu) is open at a time

		// The edit button's rect is in FullSetup's scrolled coordinates, so FullSetup's scroll
		// offset is added to the mouse position before the test.
		if(FullSetup.subjectsEditButRec.Contains(Event.current.mousePosition + FullSetup.scrollPos) && canOpenMenu == true)
		{
			if(Input.GetMouseButtonDown(0) && subjectsIsOpen == false)
			{
				// Adds the press frame's delta, which at 60 frames a second is already over
				// touchTapTime, so a press and release on the button is a tap.
				downTime += Time.deltaTime;
			}
			if(Input.GetMouseButtonUp(0) && subjectsIsOpen == false && downTime > ScreenInfo.touchTapTime)
			{
				subjectsIsOpen = true;
				canOpenMenu = false;
				print(subjectsIsOpen);

				downTime = 0;
			}
		}

		if(subjectsIsOpen == true)
		{
			// The background and top bar are drawn outside the scroll view, so they stay fixed
			// while the list scrolls. The bar is drawn last so it covers any rows scrolled under
			// it.
			GUI.DrawTexture(backgroundRec, SubSetup_Textures.vertexBGLightGrey);

			// Grades under 10 use the junior list and all others use the senior list, so exactly
			// one list is drawn for any integer grade.
			if(GradeSetup.prefferedGradeInt < 10)
			{
				DrawJuniorSubjects();
			}
			if(GradeSetup.prefferedGradeInt > 9)
			{
				DrawSeniorSubjects();
			}
			GUI.DrawTexture(topBarRec, SubSetup_Textures.topBarSubSetupBlue);
		}
	}

	void DrawJuniorSubjects ()
	{
		// Inside the scroll view, Event.current.mousePosition is in content coordinates, so the
		// row boxes below are tested without adding the scroll offset.
		scrollPosJunior = GUI.BeginScrollView(scrollRectJunior, scrollPosJunior, scrollViewRectJunior, GUIStyle.none, GUIStyle.none);

		for(int i = 0; i <= 13; i++)
		{
			GUI.Label(subjectsJuniorListRec[i], subjectsJuniorListStr[i], subjectsJuniorStyles[i]);
		}

		for(int i = 0; i <= 0; i++)
		{
			GUI.DrawTexture(lineJuniorDeviderRec[i], SubSetup_Textures.devideLineBlack, ScaleMode.ScaleToFit);
		}

		for(int i = 0; i <= 13; i++)
		{
			// This is set to false when the row is picked in this iteration, so the deselect
			// branch below cannot undo the same tap.
			bool set = true;
			if(subjectsJuniorListBoxRec[i].Contains(Event.current.mousePosition))
			{
				if(Input.GetMouseButtonDown(0) && selectedSubjectsJuniorBool[i] == false)
				{
					downTime += Time.deltaTime;
				}
				if(Input.GetMouseButtonUp(0) && selectedSubjectsJuniorBool[i] == false && downTime > ScreenInfo.touchTapTime)
				{
					// At most 11 picks are allowed. Once the count is 11, a tap on an unpicked row
					// does nothing and leaves downTime as it is.
					if(selectedSubjectsJuniorBool[i] == false && subjectsSelectedJunior < 11)
					{
						selectedSubjectsJuniorBool[i] = true;
						subjectsJuniorStyles[i] = TextStyles.langSelectedSSubHeading;
						set = false;
						subjectsSelectedJunior += 1;
						// Raising the count before writing puts the first pick in slot 1. For
						// example, picking rows 4 then 7 gives slots 1 and 2 the values 4 and 7.
						selectedSubjectsJunior[subjectsSelectedJunior] = i;

						// The eleventh pick closes the menu. Reopening it with the edit button
						// shows the same picks, and a new pick only becomes possible after one is
						// removed.
						if(subjectsSelectedJunior == 11)
						{
							subjectsIsOpen = false;
							canOpenMenu = true;
						}

						downTime = 0;
					}
				}

				if(Input.GetMouseButtonDown(0) && selectedSubjectsJuniorBool[i] == true)
				{
					downTime += Time.deltaTime;
				}
				if(Input.GetMouseButtonUp(0) && selectedSubjectsJuniorBool[i] == true && downTime > ScreenInfo.touchTapTime)
				{
					if(selectedSubjectsJuniorBool[i] == true && set == true && subjectsSelectedJunior >= 0)
					{
						selectedSubjectsJuniorBool[i] = false;
						subjectsJuniorStyles[i] = TextStyles.langSSubHeading;
						// The row's index is taken out of selectedSubjectsJunior, and the later picks
						// move up a slot, so the next pick fills the slot after the last one.
						int slot = System.Array.IndexOf(selectedSubjectsJunior, i, 1, subjectsSelectedJunior);
						// Example: with a count of 3 and slots 1 to 3 holding 4, 7 and 9, removing
						// 7 finds slot 2 and copies one entry, so slots 1 and 2 hold 4 and 9. The
						// stale 9 left in slot 3 is overwritten by the next pick.
						System.Array.Copy(selectedSubjectsJunior, slot + 1, selectedSubjectsJunior, slot, subjectsSelectedJunior - slot);
						subjectsSelectedJunior -= 1;

						downTime = 0;
					}
				}
			}
		}
		GUI.EndScrollView();
	}

	void DrawSeniorSubjects ()
	{
		// This mirrors the junior list with 19 rows, a content 2.5 screen heights tall, at most 7
		// picks, and the same slot scheme starting at slot 1.
		scrollPosSenior = GUI.BeginScrollView(scrollRectSenior, scrollPosSenior, scrollViewRectSenior, GUIStyle.none, GUIStyle.none);

		for(int i = 0; i <= 18; i++)
		{
			GUI.Label(subjectsSeniorListRec[i], subjectsSeniorListStr[i], subjectsSeniorStyles[i]);
		}

		for(int i = 0; i <= 0; i++)
		{
			GUI.DrawTexture(lineSeniorDeviderRec[i], SubSetup_Textures.devideLineBlack, ScaleMode.ScaleToFit);
		}

		for(int i = 0; i <= 18; i++)
		{
			bool set = true;
			if(subjectsSeniorListBoxRec[i].Contains(Event.current.mousePosition))
			{
				if(Input.GetMouseButtonDown(0) && selectedSubjectsSeniorBool[i] == false)
				{
					downTime += Time.deltaTime;
				}
				if(Input.GetMouseButtonUp(0) && selectedSubjectsSeniorBool[i] == false && downTime > ScreenInfo.touchTapTime)
				{
					if(selectedSubjectsSeniorBool[i] == false && subjectsSelectedSenior < 7)
					{
						selectedSubjectsSeniorBool[i] = true;
						subjectsSeniorStyles[i] = TextStyles.langSelectedSSubHeading;
						set = false;
						subjectsSelectedSenior += 1;
						selectedSubjectsSenior[subjectsSelectedSenior] = i;

						// The seventh pick fills the last slot of the 8-slot senior array and
						// closes the menu.
						if(subjectsSelectedSenior == 7)
						{
							subjectsIsOpen = false;
							canOpenMenu = true;
						}

						downTime = 0;
					}
				}

				if(Input.GetMouseButtonDown(0) && selectedSubjectsSeniorBool[i] == true)
				{
					downTime += Time.deltaTime;
				}
				if(Input.GetMouseButtonUp(0) && selectedSubjectsSeniorBool[i] == true && downTime > ScreenInfo.touchTapTime)
				{
					if(selectedSubjectsSeniorBool[i] == true && set == true && subjectsSelectedSenior >= 0)
					{
						selectedSubjectsSeniorBool[i] = false;
						subjectsSeniorStyles[i] = TextStyles.langSSubHeading;
						int slot = System.Array.IndexOf(selectedSubjectsSenior, i, 1, subjectsSelectedSenior);
						System.Array.Copy(selectedSubjectsSenior, slot + 1, selectedSubjectsSenior, slot, subjectsSelectedSenior - slot);
						subjectsSelectedSenior -= 1;

						downTime = 0;
					}
				}
			}
		}
		GUI.EndScrollView();
	}

	public void IsOpenIsTrue()
	{
		// canOpenMenu is true only when all seven menu flags are false, including this class's own
		// flag.
		if(LanguageSetup.languageIsOpen == false && GradeSetup.gradeIsOpen == false && subjectsIsOpen == false && TeachersSetup.teachersIsOpen == false && ClassroomsSetup.classroomsIsOpen == false && SubstitutionSetup.substitutionIsOpen == false && MIDSTREAM.mIDSTREAMIsOpen == false)
		{
			canOpenMenu = true;
		}
		else
		{
			canOpenMenu = false;
		}
	}
}

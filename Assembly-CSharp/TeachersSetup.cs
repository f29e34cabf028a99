/*
 * Runs the menu that assigns a teacher to each picked subject. It opens from FullSetup's teachers
 * edit button when IsOpenIsTrue finds every setup menu closed. It then hides the object in game
 * and lists the subjects picked in SubjectsSetup, one row each. Tapping a row opens TeacherSelect,
 * and once that picker has a name, a later tap here copies it into teacherForSubject for the row
 * that opened the picker. The menu closes and game is reactivated when enough distinct rows have
 * been tapped and the picker is shut.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TeachersSetup : MonoBehaviour 
{
	public GameObject game;

	bool canOpenMenu;

	/// <summary>
	/// Update sets this every frame to the highest row index for the grade: 11 for junior and 7 for
	/// senior. Loops up to it therefore cover the 12 or 8 slots of SubjectsSetup's picks arrays.
	/// </summary>
	int gradeArrayLenght;

	/// <summary>
	/// Counts the distinct rows tapped since Start. Together with teachersSelectedBool, it carries
	/// over if the menu is opened again.
	/// </summary>
	int teachersSelected;

	/// <summary>
	/// The row whose tap opened TeacherSelect; the picked teacher is stored for it.
	/// </summary>
	int teacherRow;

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

	// bools
	bool[] teachersSelectedBool = new bool[12];

	// recs
	Rect[]   teachersListRec   = new Rect[12];
	Rect[]   teachersListBoxRec= new Rect[12];

	// scroll rec
	Vector2 scrollPos;
	Rect scrollRect;
	Rect scrollViewRect;

	public static bool teachersIsOpen = false;

	/// <summary>
	/// Holds teacher names by row index, filled from TeacherSelect.selectedTeacher.
	/// </summary>
	public static string[] teacherForSubject = new string[12];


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

		for(int i = 0; i <= 11; i++)
		{
			teachersSelectedBool[i] = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(GradeSetup.prefferedGradeInt < 10)
		{
			gradeArrayLenght = 11;
		}
		if(GradeSetup.prefferedGradeInt > 9)
		{
			gradeArrayLenght = 7;
		}
	}

	void OnGUI()
	{
		IsOpenIsTrue();

		if(FullSetup.teachersEditButRec.Contains(Event.current.mousePosition + FullSetup.scrollPos) && canOpenMenu == true)
		{
			if(Input.GetMouseButtonDown(0) && teachersIsOpen == false)
			{
				downTime += Time.deltaTime;
			}
			if(Input.GetMouseButtonUp(0) && teachersIsOpen == false && downTime > ScreenInfo.touchTapTime)
			{
				teachersIsOpen = true;
				canOpenMenu = false;

				downTime = 0;
			}
		}

		if(teachersIsOpen == true)
		{
			// This runs on every GUI event while the menu is open. game stays inactive, and
			// switching this object off and on calls its components' OnDisable and OnEnable each
			// time without rerunning Start.
			game.SetActive(false);
			this.gameObject.SetActive(false);
			this.gameObject.SetActive(true);
			GUI.DrawTexture(backgroundRec, SubSetup_Textures.vertexBGLightGrey);

			if(GradeSetup.prefferedGradeInt < 10)
			{
				for(int i = 0; i <= gradeArrayLenght; i++)
				{
					// Row i shows the subject whose id is in slot i. Slots 1 onward hold the picks
					// in order, while SubjectsSetup's picking code does not write slot 0.
					GUI.Label(teachersListRec[i], SubjectsSetup.subjectsJuniorListStr[SubjectsSetup.selectedSubjectsJunior[i]], TextStyles.langSSubHeading);
				}
			}
			
			if(GradeSetup.prefferedGradeInt > 9)
			{
				for(int i = 0; i <= gradeArrayLenght; i++)
				{
					GUI.Label(teachersListRec[i], SubjectsSetup.subjectsSeniorListStr[SubjectsSetup.selectedSubjectsSenior[i]], TextStyles.langSSubHeading);
				}
			}

			for(int i = 0; i <= gradeArrayLenght; i++)
			{
				// TeacherSelect builds its name rects with the same formulas, so a tap on its name
				// i also lands on row i here when i is in range, which counts and marks that row.
				if(teachersListRec[i].Contains(Event.current.mousePosition))
				{
					if(Input.GetMouseButtonDown(0))
					{
						downTime += Time.deltaTime;
					}
					if(Input.GetMouseButtonUp(0) && downTime > ScreenInfo.touchTapTime)
					{
						// Only a row's first tap raises the count, so repeated taps on one row
						// count once.
						if(teachersSelectedBool[i] == false)
						{
							teachersSelected += 1;
						}
						print(teachersSelected);

						teachersSelectedBool[i] = true;

						// teacherRow is set only when this tap opens the picker, so taps made
						// while the picker is open do not change which row receives the name.
						if(TeacherSelect.teachersSelectIsOpen == false)
						{
							TeacherSelect.teachersSelectIsOpen = true;
							teacherRow = i;
						}

						// A name is copied only if TeacherSelect already finished a pick, and goes
						// to the row that opened the picker, not the row under this tap. The tap
						// that opens the picker cannot copy anything on that same event.
						if(TeacherSelect.retrieveTeacherInfo == true)
						{
							teacherForSubject[teacherRow] = TeacherSelect.selectedTeacher;
							print(teacherForSubject[teacherRow]);
							TeacherSelect.retrieveTeacherInfo = false;
							TeacherSelect.teachersSelectIsOpen = false;
						}

						// The closing check compares the row count with the highest index. For
						// example, junior closes after 11 distinct rows, not 12. The count can pass
						// it while the picker is open, so any count from there on closes.
						if(teachersSelected >= gradeArrayLenght && TeacherSelect.teachersSelectIsOpen == false)
						{
							// Closing restores game, and from the next event IsOpenIsTrue lets any
							// setup menu open again.
							game.SetActive(true);
							teachersIsOpen = false;
							canOpenMenu = true;
						}

						downTime = 0;
					}
				}
			}

			GUI.DrawTexture(topBarRec, SubSetup_Textures.topBarSubSetupBlue);
		}
	}

	public void IsOpenIsTrue()
	{
		// This is the same check as in SubjectsSetup: canOpenMenu is true only when all seven
		// setup menu flags are false.
		if(LanguageSetup.languageIsOpen == false && GradeSetup.gradeIsOpen == false && SubjectsSetup.subjectsIsOpen == false && teachersIsOpen == false && ClassroomsSetup.classroomsIsOpen == false && SubstitutionSetup.substitutionIsOpen == false && MIDSTREAM.mIDSTREAMIsOpen == false)
		{
			canOpenMenu = true;
		}
		else
		{
			canOpenMenu = false;
		}
	}
}

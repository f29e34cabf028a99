/*
 * Draws the profile setup screen: a heading and seven rounded boxes, each with a grey edit button,
 * a heading and a sub-heading, all inside a vertical scroll view. Start sizes every rect once, as
 * fractions of the screen width and of a virtual height that is 1.77011 times the screen height,
 * so the content is taller than the screen. The edit-button rects and scrollPos are static so the
 * sub-menu scripts can hit-test taps against them. Those scripts add scrollPos to the mouse
 * position because the buttons sit in scroll-content coordinates. Update copies the chosen
 * language and grade from LanguageSetup and GradeSetup into two of the sub-headings every frame.
 */
using UnityEngine;

public class FullSetup : MonoBehaviour 
{
	Rect bGRect;
	string headingStr = "Profile Setup";
	string subHeadingStr = "Please provide the neccesary information";

	/// <summary>
	/// One rect per setup row, filled top to bottom by the loop at the end of Start, so index 0
	/// holds the Language row and index 6 the M.I.D.S.T.R.E.A.M row.
	/// </summary>
	Rect[] roundBoxRec = new Rect[7];

	/// <summary>
	/// Set in Start and read by the sub-menu scripts in their OnGUI; until Start has run they hold
	/// default zero-size rects.
	/// </summary>
	public static Rect languageEditButRec;
	public static Rect gradeEditButRec;
	public static Rect subjectsEditButRec;
	public static Rect teachersEditButRec;
	public static Rect classroomsEditButRec;
	public static Rect substitutionEditButRec;
	public static Rect mIDSTREAMEditButRec;

	Rect mainHeadingRec;
	Rect subMainHeadingRec;

	Rect headingLanguageRec;
	Rect subHeadingLanguageRec;

	Rect headingGradeRec;
	Rect subHeadingGradeRec;

	Rect headingSubjectsRec;
	Rect subHeadingSubjectsRec;

	Rect headingTeachersRec;
	Rect subHeadingTeachersRec;

	Rect headingClassroomsRec;
	Rect subHeadingClassroomsRec;

	Rect headingSubstitutionRec;
	Rect subHeadingSubstitutionRec;

	Rect headingMIDSTREAMRec;
	Rect subHeadingMIDSTREAMRec;

	string headingLanguageStr = "Language";
	string headingGradeStr = "Grade";
	string headingSubjectsStr = "Subjects";
	string headingTeachersStr = "Teachers";
	string headingClassroomsStr = "Classrooms";
	string headingSubstitutionStr = "Substitution";
	string headingMIDSTREAMStr = "M.I.D.S.T.R.E.A.M";

	string subHeadingLanguageStr = "Language :";
	string subHeadingGradeStr = "Grade :";
	string subHeadingSubjectsStr = "Subjects :";
	string subHeadingTeachersStr = "Teachers :";
	string subHeadingClassroomsStr = "Class :";
	string subHeadingSubstitutionStr = "Teachers :";
	string subHeadingMIDSTREAMStr = "Subject codes :";

	float screenWidth;
	float screenHeight;
	/// <summary>
	/// The layout height, which Start sets to 1.77011 times Screen.height; it is both the scroll
	/// content height and the base for every vertical fraction.
	/// </summary>
	float virtualScreenHeight;
	float roundBoxWidth;
	float roundBoxHeight;
	float roundBoxStartX;
	/// <summary>
	/// The loop in Start advances this value, so after Start it holds the y just past the last box
	/// rather than the first box's y.
	/// </summary>
	float roundBoxStartY;
	float roundBoxGapY;

	/// <summary>
	/// Static so the sub-menus can take a tap into the content space the edit buttons lie in.
	/// </summary>
	public static Vector2 scrollPos;
	/// <summary>
	/// The viewport is screen-sized, while scrollViewRect is a content area of virtual height, so
	/// the view can scroll by virtualScreenHeight minus screenHeight, for example 770.11 px on a
	/// 1000 px tall screen.
	/// </summary>
	Rect scrollRect;
	Rect scrollViewRect; 

	void Start () 
	{	
		// Screen size is read only here, so a later change in resolution or orientation moves no
		// rect.
		screenWidth = Screen.width;
		screenHeight = Screen.height;

		virtualScreenHeight = screenHeight*1.77011f;

		// Boxes take 87.5% of the width with a 6.25% margin on each side (0.0625 + 0.875 + 0.0625
		// = 1). On a 1000 px tall screen each box is 160.90 tall, the first starts at 218.38, and
		// the gap between boxes is 34.48.
		roundBoxWidth = screenWidth*0.875f;
		roundBoxHeight = virtualScreenHeight*0.0909f;
		roundBoxStartX = screenWidth*0.0625f;
		roundBoxStartY = virtualScreenHeight*0.12337f;
		roundBoxGapY = virtualScreenHeight*0.01948f;

		scrollPos = new Vector2(0.0f, 0.0f);
		scrollRect = new Rect(0.0f,0.0f, screenWidth, screenHeight);
		scrollViewRect = new Rect(0.0f,0.0f, screenWidth ,virtualScreenHeight );
		
		bGRect = new Rect(0,0,screenWidth,virtualScreenHeight);

		mainHeadingRec = new Rect(screenWidth*0.31468f,virtualScreenHeight*0.03896f,screenWidth*0.385f,virtualScreenHeight*0.03246f);
		subMainHeadingRec = new Rect(screenWidth*0.15625f,virtualScreenHeight*0.07792f,screenWidth*0.70833f,virtualScreenHeight*0.0149f);

		// Each edit button's y equals the y of its row's sub-heading, so the button sits on the
		// same line as that text; all seven buttons are 12.5% of the width wide.
		languageEditButRec = new Rect(screenWidth*0.70833f,virtualScreenHeight*0.16455f,screenWidth*0.125f,virtualScreenHeight*0.01948f);
		gradeEditButRec = new Rect(screenWidth*0.58333f,virtualScreenHeight*0.28143f,screenWidth*0.125f,virtualScreenHeight*0.01948f);
		subjectsEditButRec = new Rect(screenWidth*0.75f,virtualScreenHeight*0.38907f,screenWidth*0.125f,virtualScreenHeight*0.01948f);
		teachersEditButRec = new Rect(screenWidth*0.6875f,virtualScreenHeight*0.49945f,screenWidth*0.125f,virtualScreenHeight*0.01948f);
		classroomsEditButRec = new Rect(screenWidth*0.6875f,virtualScreenHeight*0.60983f,screenWidth*0.125f,virtualScreenHeight*0.01948f);
		substitutionEditButRec = new Rect(screenWidth*0.6875f,virtualScreenHeight*0.72021f,screenWidth*0.125f,virtualScreenHeight*0.01948f);
		mIDSTREAMEditButRec = new Rect(screenWidth*0.72916f,virtualScreenHeight*0.83059f,screenWidth*0.125f,virtualScreenHeight*0.01948f);
		print(classroomsEditButRec);

		// From Teachers down, the heading and button rows step by 0.11038 of the virtual height,
		// which is the box height 0.0909 plus the gap 0.01948, so each keeps the same place inside
		// its box.
		headingLanguageRec = new Rect(screenWidth*0.375f,virtualScreenHeight*0.13585f,screenWidth*0.41666f,virtualScreenHeight*0.20948f);
		subHeadingLanguageRec = new Rect(screenWidth*0.16666f,virtualScreenHeight*0.16455f,screenWidth,virtualScreenHeight*0.20948f);

		headingGradeRec = new Rect(screenWidth*0.41666f,virtualScreenHeight*0.24623f,screenWidth*0.61666f,virtualScreenHeight*0.20948f);
		subHeadingGradeRec = new Rect(screenWidth*0.29166f,virtualScreenHeight*0.28143f,screenWidth,virtualScreenHeight*0.20948f);

		headingSubjectsRec = new Rect(screenWidth*0.39583f,virtualScreenHeight*0.35661f,screenWidth*0.61666f,virtualScreenHeight*0.20948f);
		subHeadingSubjectsRec = new Rect(screenWidth*0.125f,virtualScreenHeight*0.38907f,screenWidth,virtualScreenHeight*0.20948f);

		headingTeachersRec = new Rect(screenWidth*0.39583f,virtualScreenHeight*0.46699f,screenWidth*0.41666f,virtualScreenHeight*0.20948f);
		subHeadingTeachersRec = new Rect(screenWidth*0.16666f,virtualScreenHeight*0.49945f,screenWidth,virtualScreenHeight*0.20948f);

		headingClassroomsRec = new Rect(screenWidth*0.36458f,virtualScreenHeight*0.57737f,screenWidth*0.61666f,virtualScreenHeight*0.20948f);
		subHeadingClassroomsRec = new Rect(screenWidth*0.20833f,virtualScreenHeight*0.60983f,screenWidth,virtualScreenHeight*0.20948f);

		headingSubstitutionRec = new Rect(screenWidth*0.35416f,virtualScreenHeight*0.68775f,screenWidth*0.61666f,virtualScreenHeight*0.20948f);
		subHeadingSubstitutionRec = new Rect(screenWidth*0.16666f,virtualScreenHeight*0.72021f,screenWidth,virtualScreenHeight*0.20948f);

		headingMIDSTREAMRec = new Rect(screenWidth*0.30208f,virtualScreenHeight*0.79813f,screenWidth*0.61666f,virtualScreenHeight*0.20948f);
		subHeadingMIDSTREAMRec = new Rect(screenWidth*0.14583f,virtualScreenHeight*0.83059f,screenWidth,virtualScreenHeight*0.20948f);
	
		// Stacks the seven boxes with a step of roundBoxHeight + roundBoxGapY. On a 1000 px screen
		// box i starts at 218.38 + 195.38·i, so box 6 runs from 1390.66 to 1551.56, inside the
		// 1770.11 content height.
		for(int i = 0; i <=6 ; i++)
		{
			roundBoxRec[i] = new Rect(roundBoxStartX,roundBoxStartY,roundBoxWidth,roundBoxHeight);
			roundBoxStartY = roundBoxStartY + roundBoxHeight + roundBoxGapY;
		}
	}
	void Update ()
	 {
		// Runs every frame, so a choice made in a sub-menu shows on the next repaint; while
		// nothing is chosen only the prefix is shown. The other five sub-headings keep their fixed
		// text.
		subHeadingLanguageStr = "Language :  "+LanguageSetup.prefferedLanguage;
		subHeadingGradeStr = "Grade :  "+GradeSetup.prefferedgrade;
	}
	void OnGUI()  
	{
		// GUIStyle.none is passed for both scrollbar styles. The returned offset is stored back
		// into the static scrollPos, which the sub-menu scripts read to map taps into content
		// coordinates.
		scrollPos = GUI.BeginScrollView(scrollRect,scrollPos,scrollViewRect,GUIStyle.none,GUIStyle.none);
		// OnGUI runs for every GUI event, so this line prints several times per frame.
		print(scrollRect +" : "+ scrollPos + " : "+ scrollViewRect);

		// Drawn first so the boxes, buttons and labels drawn after it appear on top; everything up
		// to EndScrollView uses content coordinates.
		GUI.DrawTexture(bGRect,Setup_Textures.fSBG,ScaleMode.StretchToFill,true);
		GUI.Label(mainHeadingRec,headingStr,TextStyles.fSHeadingSt);
		GUI.Label(subMainHeadingRec,subHeadingStr,TextStyles.fSSubHeading);

		for(int i = 0; i <=6 ; i++)
		{
			GUI.DrawTexture(roundBoxRec[i],Setup_Textures.fullSetupBoxRoundWhite,ScaleMode.StretchToFill,true);
		}

		GUI.DrawTexture(languageEditButRec,Setup_Textures.fSEditButGrey,ScaleMode.StretchToFill,true);
		GUI.DrawTexture(gradeEditButRec,Setup_Textures.fSEditButGrey,ScaleMode.StretchToFill,true);
		GUI.DrawTexture(subjectsEditButRec,Setup_Textures.fSEditButGrey,ScaleMode.StretchToFill,true);
		GUI.DrawTexture(teachersEditButRec,Setup_Textures.fSEditButGrey,ScaleMode.StretchToFill,true);
		GUI.DrawTexture(classroomsEditButRec,Setup_Textures.fSEditButGrey,ScaleMode.StretchToFill,true);
		GUI.DrawTexture(substitutionEditButRec,Setup_Textures.fSEditButGrey,ScaleMode.StretchToFill,true);
		GUI.DrawTexture(mIDSTREAMEditButRec,Setup_Textures.fSEditButGrey,ScaleMode.StretchToFill,true);

		GUI.Label(headingLanguageRec,headingLanguageStr,TextStyles.fSSetupHeading);
		GUI.Label(headingGradeRec,headingGradeStr,TextStyles.fSSetupHeading);
		GUI.Label(headingSubjectsRec,headingSubjectsStr,TextStyles.fSSetupHeading);
		GUI.Label(headingTeachersRec,headingTeachersStr,TextStyles.fSSetupHeading);
		GUI.Label(headingClassroomsRec,headingClassroomsStr,TextStyles.fSSetupHeading);
		GUI.Label(headingSubstitutionRec,headingSubstitutionStr,TextStyles.fSSetupHeading);
		GUI.Label(headingMIDSTREAMRec,headingMIDSTREAMStr,TextStyles.fSSetupHeading);

		GUI.Label(subHeadingLanguageRec,subHeadingLanguageStr,TextStyles.fSSubSetupHeading);
		GUI.Label(subHeadingGradeRec,subHeadingGradeStr,TextStyles.fSSubSetupHeading);
		GUI.Label(subHeadingSubjectsRec,subHeadingSubjectsStr,TextStyles.fSSubSetupHeading);
		GUI.Label(subHeadingTeachersRec,subHeadingTeachersStr,TextStyles.fSSubSetupHeading);
		GUI.Label(subHeadingClassroomsRec,subHeadingClassroomsStr,TextStyles.fSSubSetupHeading);
		GUI.Label(subHeadingSubstitutionRec,subHeadingSubstitutionStr,TextStyles.fSSubSetupHeading);
		GUI.Label(subHeadingMIDSTREAMRec,subHeadingMIDSTREAMStr,TextStyles.fSSubSetupHeading);

		// Must pair with BeginScrollView; anything drawn after this call is back in screen
		// coordinates.
		GUI.EndScrollView();

	}
}

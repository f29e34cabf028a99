/*
 * Shows a full-screen choice between Afrikaans and English once a tap is released over FullSetup's
 * language edit button, and stores the picked language in the static prefferedLanguage, which
 * FullSetup shows in its language sub-heading. It uses the same gating as the grade menu:
 * IsOpenIsTrue lets it open only while this flag and the other six menu flags are all false. A tap
 * counts on mouse release only when downTime, built up on frames where the button went down,
 * exceeds ScreenInfo.touchTapTime. The opening tap and the list taps share downTime, and it is
 * reset after each accepted tap.
 */
using UnityEngine;
/// <summary>
/// Serializable lets Unity store and show this class's field when an instance is held in a
/// serialized field of a component.
/// </summary>
[System.Serializable]
public class LanguageInfo {
	public string language = "Type language here";
}
public class LanguageSetup : MonoBehaviour 
{
	Rect backgroundRec;
	Rect topBarRec;
	Rect[] lineDeviderRec = new Rect[1];
	Rect[] languageListRec = new Rect[2];
	Rect[] languageListBoxRec = new Rect[2];

	string[] languageListStr = new string[2] {"Afrikaans","English"};
	
	float languageRecWidth;
	float languageRecHeight;
	float languageRecStartX;
	float languageRecStartY;
	float languageRecGapY;

	float languageBoxRecWidth;
	float languageBoxRecHeight;
	float languageBoxRecStartX;
	float languageBoxRecStartY;
	float languageBoxRecGapY;

	float lineDeviderRecWidth;
	float lineDeviderRecHeight;
	float lineDeviderRecStartX;
	float lineDeviderRecStartY;
	float lineDeviderRecGapY;

	float screenWidth;
	float screenHeight;
	float virtualScreenHeight;
	bool canOpenMenu = false;
	float downTime = 0;

	public static string prefferedLanguage = string.Empty;
	public static bool languageIsOpen = false;

	void Start () 
	{
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		// The factor is 1.0, so the list covers the real screen and is drawn in screen
		// coordinates.
		virtualScreenHeight = screenHeight*1.0f;

		languageRecWidth = screenWidth*0.5f;
		languageRecHeight = virtualScreenHeight*0.03846f;
		languageRecStartX = screenWidth*0.09195f;
		languageRecStartY = virtualScreenHeight*0.12337f;
		languageRecGapY = virtualScreenHeight*0.0909f;

		languageBoxRecWidth = screenWidth*1.0f;
		languageBoxRecHeight = virtualScreenHeight*0.07792f;
		languageBoxRecStartX = 0;
		languageBoxRecStartY = virtualScreenHeight*0.12337f;
		languageBoxRecGapY = virtualScreenHeight*0.07792f;

		lineDeviderRecWidth = screenWidth*0.5f;
		lineDeviderRecHeight = virtualScreenHeight*0.03846f;
		lineDeviderRecStartX = screenWidth*0.09195f;
		lineDeviderRecStartY = virtualScreenHeight*0.12337f;
		lineDeviderRecGapY = virtualScreenHeight*0.07792f;

		backgroundRec = new Rect(0,0,screenWidth,virtualScreenHeight);
		topBarRec = new Rect(0,0,screenWidth,virtualScreenHeight*0.0909f);

		// Two label rows 0.0909 of the height apart; on a 1000 px screen they sit at 123.37 and
		// 214.27.
		for(int i = 0; i <= 1; i++)
		{
			languageListRec[i]= new Rect(languageRecStartX,languageRecStartY,languageRecWidth,languageRecHeight);
			languageRecStartY= languageRecStartY + languageRecGapY;
		}
		// Two full-width tap areas stacked with no gap; on a 1000 px screen they run from 123.37
		// to 201.29 and from 201.29 to 279.21.
		for(int i = 0; i <= 1; i++)
		{
			languageListBoxRec[i]= new Rect(languageBoxRecStartX,languageBoxRecStartY,languageBoxRecWidth,languageBoxRecHeight);
			languageBoxRecStartY= languageBoxRecStartY + languageBoxRecGapY;
		}
		for(int i = 0; i <= 0; i++)
		{
			lineDeviderRec[i]= new Rect(lineDeviderRecStartX,lineDeviderRecStartY,lineDeviderRecWidth,lineDeviderRecHeight);
			lineDeviderRecStartY= lineDeviderRecStartY + lineDeviderRecGapY;
		}
	}
	void Update ()
	 {
		
	}
	void OnGUI()  
	{

		IsOpenIsTrue();

		// The mouse position here is in screen coordinates while the button rect is in FullSetup's
		// scroll content, so the scroll offset is added before the test.
		if(FullSetup.languageEditButRec.Contains(Event.current.mousePosition + FullSetup.scrollPos) && canOpenMenu && !languageIsOpen)
		{
			if(Input.GetMouseButtonDown(0))
			{
				downTime += Time.deltaTime;
			}
			if(Input.GetMouseButtonUp(0))
			{
				if(downTime > ScreenInfo.touchTapTime)
				{
					languageIsOpen = true;
					canOpenMenu = false;
					// Reset so the release that opened the menu carries no stored time into the
					// list checks that run later in this same pass.
					downTime = 0;
				}
			}
		}
		if(languageIsOpen)
		{
			GUI.DrawTexture(backgroundRec,SubSetup_Textures.vertexBGLightGrey,ScaleMode.StretchToFill,true);
			GUI.DrawTexture(topBarRec,SubSetup_Textures.topBarSubSetupBlue,ScaleMode.StretchToFill,true);

			for(int i = 0; i <= 1; i++)
			{
				GUI.Label(languageListRec[i],languageListStr[i],TextStyles.langSSubHeading);
			}		
			for(int i = 0; i <= 0; i++)
			{
				GUI.DrawTexture(lineDeviderRec[i],SubSetup_Textures.devideLineBlack,ScaleMode.ScaleToFit,true);
			}

			// The two rows are tested one after the other. They do not overlap, and an accepted
			// tap resets downTime, so one release sets at most one language.
			if(languageListBoxRec[0].Contains(Event.current.mousePosition))
			{
				if(Input.GetMouseButtonDown(0))
				{
					downTime += Time.deltaTime;
				}
				if(Input.GetMouseButtonUp(0))
				{
					if(downTime > ScreenInfo.touchTapTime)
					{
						prefferedLanguage = languageListStr[0];
						languageIsOpen = false;
						print(prefferedLanguage);
						downTime = 0;
					}
				}
			}
			if(languageListBoxRec[1].Contains(Event.current.mousePosition))
			{
				if(Input.GetMouseButtonDown(0))
				{
					downTime += Time.deltaTime;
				}
				if(Input.GetMouseButtonUp(0))
				{
					if(downTime > ScreenInfo.touchTapTime)
					{
						prefferedLanguage = languageListStr[1];
						languageIsOpen = false;
						print(prefferedLanguage);
						downTime = 0;
					}
				}
			}
		}		
	}
	/// <summary>
	/// Recomputed at the start of every OnGUI pass from all seven static open flags; the tap
	/// handling in OnGUI then reads the result.
	/// </summary>
	public void IsOpenIsTrue()
	{
		if(!languageIsOpen && !GradeSetup.gradeIsOpen && !SubjectsSetup.subjectsIsOpen && !TeachersSetup.teachersIsOpen && !ClassroomsSetup.classroomsIsOpen && !SubstitutionSetup.substitutionIsOpen && !MIDSTREAM.mIDSTREAMIsOpen)
        {
            canOpenMenu = true;
        }
        else
        {
            canOpenMenu = false;
        }
	}
}

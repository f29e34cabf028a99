/*
 * Shows a full-screen list of grades 8 to 12 once a tap is released over FullSetup's grade edit
 * button, and stores the grade that is picked. The open flag is static, and IsOpenIsTrue reads it
 * together with the open flags of the other setup menus, so this menu opens only while none of
 * them is open. Picking a row sets prefferedgrade, which FullSetup shows in its grade sub-heading,
 * and prefferedGradeInt, then closes the list.
 */
using UnityEngine;

public class GradeSetup : MonoBehaviour 
{
	Rect backgroundRec;
	Rect topBarRec;
	Rect[] lineDeviderRec = new Rect[4];
	Rect[] gradeListRec = new Rect[5];
	Rect[] gradeListBoxRec = new Rect[5];

	string[] gradeListStr = new string[5] {"8","9","10","11","12"};
	
	float gradeRecWidth;
	float gradeRecHeight;
	float gradeRecStartX;
	float gradeRecStartY;
	float gradeRecGapY;

	float gradeBoxRecWidth;
	float gradeBoxRecHeight;
	float gradeBoxRecStartX;
	float gradeBoxRecStartY;
	float gradeBoxRecGapY;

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

	public static string prefferedgrade = string.Empty;
	/// <summary>
	/// The numeric grade, derived from row index i as i + 8, so index 0 gives 8 and index 4 gives
	/// 12; it stays 0 until a grade is picked.
	/// </summary>
	public static int prefferedGradeInt = 0;
	public static bool gradeIsOpen = false;

	void Start () 
	{
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		// The factor is 1.0, so the menu uses the real screen height and draws in screen
		// coordinates with no scroll offset.
		virtualScreenHeight = screenHeight*1.0f;

		gradeRecWidth = screenWidth*0.5f;
		gradeRecHeight = virtualScreenHeight*0.03846f;
		gradeRecStartX = screenWidth*0.09195f;
		gradeRecStartY = virtualScreenHeight*0.12337f;
		gradeRecGapY = virtualScreenHeight*0.0909f;

		gradeBoxRecWidth = screenWidth*1.0f;
		gradeBoxRecHeight = virtualScreenHeight*0.07792f;
		gradeBoxRecStartX = 0;
		gradeBoxRecStartY = virtualScreenHeight*0.12337f;
		gradeBoxRecGapY = virtualScreenHeight*0.07792f;

		lineDeviderRecWidth = screenWidth*0.5f;
		lineDeviderRecHeight = virtualScreenHeight*0.03846f;
		lineDeviderRecStartX = screenWidth*0.09195f;
		lineDeviderRecStartY = virtualScreenHeight*0.12337f;
		lineDeviderRecGapY = virtualScreenHeight*0.07792f;

		backgroundRec = new Rect(0,0,screenWidth,virtualScreenHeight);
		topBarRec = new Rect(0,0,screenWidth,virtualScreenHeight*0.0909f);

		// Label row i sits at 0.12337 + 0.0909·i of the height; on a 1000 px screen that is
		// 123.37, 214.27 and so on, up to 486.97 for "12".
		for(int i = 0; i <= 4; i++)
		{
			gradeListRec[i]= new Rect(gradeRecStartX,gradeRecStartY,gradeRecWidth,gradeRecHeight);
			gradeRecStartY= gradeRecStartY + gradeRecGapY;
		}
		// Full-width tap areas, each 0.07792 of the height tall and stacked with no gap, so box i
		// runs from 0.12337 + 0.07792·i down to the top of the next box.
		for(int i = 0; i <= 4; i++)
		{
			gradeListBoxRec[i]= new Rect(gradeBoxRecStartX,gradeBoxRecStartY,gradeBoxRecWidth,gradeBoxRecHeight);
			gradeBoxRecStartY= gradeBoxRecStartY + gradeBoxRecGapY;
		}
		for(int i = 0; i <= 3; i++)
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
		// Runs every pass. It sets canOpenMenu only while every menu is closed, and clears it
		// while any menu is open.
		IsOpenIsTrue();

		if(FullSetup.gradeEditButRec.Contains(Event.current.mousePosition + FullSetup.scrollPos) && canOpenMenu && !gradeIsOpen)
		{
			// OnGUI can run more than once in a frame and GetMouseButtonDown stays true for that
			// whole frame, so each pass adds deltaTime.
			if(Input.GetMouseButtonDown(0))
			{
				downTime += Time.deltaTime;
			}
			
			if(Input.GetMouseButtonUp(0))
			{
				if(downTime > ScreenInfo.touchTapTime)
				{
					gradeIsOpen = true;
					canOpenMenu = false;
					print(gradeIsOpen);
					// Reset before the list below is handled in this same pass, so the release
					// that opened the menu carries no stored time into the row checks.
					downTime = 0;
				}
			}
			
		}
		if(gradeIsOpen)
		{
			GUI.DrawTexture(backgroundRec,SubSetup_Textures.vertexBGLightGrey,ScaleMode.StretchToFill,true);
			GUI.DrawTexture(topBarRec,SubSetup_Textures.topBarSubSetupBlue,ScaleMode.StretchToFill,true);

			for(int i = 0; i <= 4; i++)
			{
				GUI.Label(gradeListRec[i],gradeListStr[i],TextStyles.langSSubHeading);
			}		
			for(int i = 0; i <= 0; i++)
			{
				GUI.DrawTexture(lineDeviderRec[i],SubSetup_Textures.devideLineBlack,ScaleMode.ScaleToFit,true);
			}

			for(int i = 0;i <=4; i++)
			{
				// No scrollPos is added here because the list is drawn outside FullSetup's scroll
				// view.
				if(gradeListBoxRec[i].Contains(Event.current.mousePosition))
					{
						if(Input.GetMouseButtonDown(0))
						{
							downTime += Time.deltaTime;
						}
						if(Input.GetMouseButtonUp(0))
						{
							if(downTime > ScreenInfo.touchTapTime)
							{
								prefferedgrade = gradeListStr[i];
								prefferedGradeInt = (i+8);
								// Once this flag is cleared, IsOpenIsTrue lets menus open again on
								// the next GUI pass.
								gradeIsOpen = false;
								print(prefferedgrade);
								downTime = 0;
							}
						}
					}
			}
		}	
	}
	public void IsOpenIsTrue()
	{
			if(!LanguageSetup.languageIsOpen && !gradeIsOpen && !SubjectsSetup.subjectsIsOpen && !TeachersSetup.teachersIsOpen && !ClassroomsSetup.classroomsIsOpen && !SubstitutionSetup.substitutionIsOpen && !MIDSTREAM.mIDSTREAMIsOpen)
        {
            canOpenMenu = true;
        }
        else
        {
            canOpenMenu = false;
        }
	}
}

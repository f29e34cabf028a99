/*
 * Drives the calendar's add-task screen with Unity's immediate-mode GUI. Start turns screen-size
 * fractions into Rects once. Update zero-pads the from and to times into strings. OnGUI draws each
 * open popup row and watches for taps, and while addTaskBool is set it draws the form through
 * DisplayAddTask and handles the time, priority and confirm buttons. Opening the form checks the
 * day's save file through CalendarSaveLocal, then either resets the form with ResetValues or waits
 * for addTaskReadDoneBool and copies the file's string fields in with SetValuesOfSaveFile. Most
 * state is public static so other classes share it, and every Rect array filled here is used from
 * index 1.
 */
using UnityEngine;

public class CalendarAddTask : MonoBehaviour {
	
	public static int currentAddTaskIndexMatrix = 0;
	/*0 = No Menu*/
	/*1 = Class*/
	/*2 = Meeting*/
	/*3 = Lab*/
	/*4 = Uni Event*/
	/*5 = Extra Circular Event*/
	/*6 = Community Event*/
	private int currentSelectedAddTaskIndexMatrix;

	public static int currentAddTaskTriangleIndexMatrix = 0;
	/*From Here,These are Labels for Class. Label Add New, Edit and Remove*/
	/*1 - 3 = Maths*/
	/*4 - 6 = English*/
	/*7 - 9 = Programming The Physical Way*/
	/*10 - 18 = Environmental Science*/
	
	public static int[] currentFilters = new int[7];
	/*0 = Maths*/
	/*1 = English*/
	/*2 = Programming The Physical Way*/
	/*3 = Environmental Science*/
	public static string[] currentFiltersFR = new string[7];
	
	/// <summary>
	/// DisplayAddTask uses this as an index into the priority textures, and the priority list in
	/// OnGUI sets it to 1, 2 or 3.
	/// </summary>
	public static int currentPriority = 1;
	/*0 = High*/
	/*1 = Avg*/
	/*2 = Low*/
	
	public static int currentEventType = 4;
	/*0 = Event*/
	/*1 = Task*/
	/*2 = Remainder*/
	
	public static int currentMonth;
	public static int currentDay;
	/// <summary>
	/// Fields ending in FR hold the save file's values as strings; SetValuesOfSaveFile parses them
	/// into the live fields.
	/// </summary>
	public static string currentAddTaskIndexMatrixFR;
	public static string currentMonthFR;
	public static string currentDayFR;

	private Rect addTaskAddNewLabelConfirm;
	
	/// <summary>
	/// From and to times as numbers; Update formats them into the private strings below, which
	/// DisplayAddTask shows.
	/// </summary>
	public static int newCurrentFromHour;
	public static int newCurrentFromMin;
	public static int newCurrentToHour;
	public static int newCurrentToMin;
	private string newCurrentFromHourString;
	private string newCurrentFromMinString;
	private string newCurrentToHourString;
	private string newCurrentToMinString;
	public static string newCurrentFromHourFR;
	public static string newCurrentFromMinFR;
	public static string newCurrentToHourFR;
	public static string newCurrentToMinFR;
	public static string currentPriorityFR;
	public static string currentEventTypeFR;

	/// <summary>
	/// Which popup rows are open, indexes 1 to 6; OnGUI draws and tests only rows set true, and the
	/// form hides the row it was opened from until Confirm shows it again.
	/// </summary>
	public static bool[] showAddTaskIndexMatrixBool = new bool[7];

	/// <summary>
	/// One press timer shared by every tap region in OnGUI: each region adds to it on a press and
	/// zeroes it after an accepted tap.
	/// </summary>
	private float downTime;

	private float addTaskPOHeight;
	private float addTaskPOWidth;

	private float addTaskPOLabelHeight;
	private float addTaskPOLabelWidth;
	private float addTaskPOLabelStartX;
	/// <summary>
	/// Top edge of each popup row, filled for indexes 1 to 6 in Start; rows 5 and 6 start above row
	/// 4, so they share screen height with rows 2 to 4.
	/// </summary>
	private float[] addTaskPOStartY = new float[7];

	private float addTitleStartX;
	private float addTitleStartY;
	private float addTitleWidth;
	private float addTitleHeight;
	private Rect addTitle;
	
	private float addNoteStartX;
	private float addNoteStartY;
	private float addNoteWidth;
	private float addNoteHeight;
	private Rect addNote;

	public static string taskTitleString = "Tap to enter title";
	public static string taskTitleStringFR = "Tap to enter title";
	public static string taskDescriptionString = "Tap to add note";
	public static string taskDescriptionStringFR = "Tap to add note";

	/// <summary>
	/// Each array is sized one past the highest index used, since every loop here starts at 1.
	/// </summary>
	private Rect[] addTaskIndexMatrix = new Rect[7];
	private Rect[] addTaskTriangleIndexMatrix = new Rect[43];	
	private Rect[] addTaskLabelIndexMatrix = new Rect[19];
	/// <summary>
	/// Third label of each row, whose tap opens the form; the two arrays below hold the second and
	/// first labels.
	/// </summary>
	private Rect[] addTaskLabelAddNewIndexMatrix = new Rect [7];
	private Rect[] addTaskLabelEditIndexMatrix = new Rect [7];
	private Rect[] addTaskLabelRemoveIndexMatrix = new Rect [7];

	/// <summary>
	/// Open state of the form's buttons: 1 and 2 mark the from and to time buttons as being edited,
	/// 3 the priority list; each button's tap test in OnGUI is skipped while a conflicting flag is
	/// set.
	/// </summary>
	public static bool[] addTaskChangeTaskInfoBool = new bool[6];
 	private float changeTaskInfoStartX;
	private float changeTaskInfoStartY;
	private float changeTaskInfoWidth;
	private float changeTaskInfoHeight;
	private float changeTaskInfoGapY;
	private Rect[] addTaskChangeTaskInfo = new Rect[6];

	private float changeTaskInfoLabelsStartX;
	private float changeTaskInfoLabelsStartY;
	private float changeTaskInfoLabelsWidth;
	private float changeTaskInfoLabelsHeight;
	private float changeTaskInfoLabelsGapY;
	private Rect[] addTaskChangeTaskInfoLabels = new Rect[6];

	/// <summary>
	/// Three priority choices, indexes 1 to 3, stacked upward above the priority button.
	/// </summary>
	private Rect[] addTaskAddNewLabelPrioritySubRect = new Rect[4];

	private float addTaskAddNewLabelConfirmStartX;
	private float addTaskAddNewLabelConfirmStartY;
	private float addTaskAddNewLabelConfirmWidth;
	private float addTaskAddNewLabelConfirmHeight;

	/// <summary>
	/// True while the add-task form covers the screen; set by a tap on a row's third label, cleared
	/// by Confirm.
	/// </summary>
	private bool addTaskBool;

	/// <summary>
	/// Builds every Rect once from ScreenInfo's size, so the layout follows the size ScreenInfo
	/// holds when Start runs and not later changes.
	/// </summary>
	void Start () {
		/*All Rects Position Calculations Have Been Gotten From The Edited Pictures*/

		//Start Positions From Here
		addTaskPOStartY [1] = ScreenInfo.screenHeight * 0.3548f;
		addTaskPOStartY [2] = ScreenInfo.screenHeight * 0.4451f;
		addTaskPOStartY [3] = ScreenInfo.screenHeight * 0.5225f;
		addTaskPOStartY [4] = ScreenInfo.screenHeight * 0.6064f;
		addTaskPOStartY [5] = ScreenInfo.screenHeight * 0.4967f;
		addTaskPOStartY [6] = ScreenInfo.screenHeight * 0.5806f;

		addTaskPOWidth = ScreenInfo.screenWidth;
		addTaskPOHeight = ScreenInfo.screenHeight * 0.1032f;
		addTaskPOLabelWidth = ScreenInfo.screenWidth * 0.3372f;
		addTaskPOLabelHeight = addTaskPOHeight;

		addTitleStartX = ScreenInfo.screenWidth * 0.2093f;
		addTitleStartY = ScreenInfo.screenHeight * 0.145f;
		addTitleWidth = ScreenInfo.screenWidth * 0.6976f;
		addTitleHeight = ScreenInfo.screenHeight * 0.05f;

 		addNoteStartX = ScreenInfo.screenWidth * 0.0813f;
 		addNoteStartY = ScreenInfo.screenHeight * 0.2967f;
 		addNoteWidth = ScreenInfo.screenWidth * 0.8372f;
 		addNoteHeight = ScreenInfo.screenHeight * 0.1806f;

 		changeTaskInfoStartX = ScreenInfo.screenWidth * 0.7325f;
 		changeTaskInfoStartY = ScreenInfo.screenHeight * 0.5419f;
 		changeTaskInfoWidth = ScreenInfo.screenWidth * 0.2325f;
 		changeTaskInfoHeight = ScreenInfo.screenHeight * 0.0516f;
 		changeTaskInfoGapY = ScreenInfo.screenHeight * 0.0193f;

 		changeTaskInfoLabelsStartX = ScreenInfo.screenWidth * 0.7525f;
 		changeTaskInfoLabelsStartY = ScreenInfo.screenHeight * 0.5419f;
 		changeTaskInfoLabelsWidth = ScreenInfo.screenWidth * 0.2325f;
 		changeTaskInfoLabelsHeight = ScreenInfo.screenHeight * 0.0516f;
 		changeTaskInfoLabelsGapY = ScreenInfo.screenHeight * 0.0193f;
  
 		addTaskAddNewLabelConfirmStartX = ScreenInfo.screenWidth * 0.6425f;
		addTaskAddNewLabelConfirmStartY = ScreenInfo.screenHeight * 0.9119f;
		addTaskAddNewLabelConfirmWidth = ScreenInfo.screenWidth * 0.3025f;
		addTaskAddNewLabelConfirmHeight = ScreenInfo.screenHeight * 0.0686f;


	/*Calculate Rect Positions*/
		//Default BOOL for POpup Menu
		//All Set to False
		for (int a = 1; a <= 6; a++) {
			showAddTaskIndexMatrixBool[a] = false;
		}



		//Lable Rect Positions
		//For 3 Labels Per Popup
		for (int a = 1; a <= 18; a++) {
			//For First Label Line
			if (a <= 3) {
				// addTaskPOLabelStartX starts at 0 and moves one label width right per label, and
				// it is zeroed after every third label, so label n lands in column (n-1)%3 of row
				// (n+2)/3; label 8, for example, is the middle of row 3.
				addTaskLabelIndexMatrix [a] = new Rect (addTaskPOLabelStartX, addTaskPOStartY [1], addTaskPOLabelWidth, addTaskPOLabelHeight);
				addTaskPOLabelStartX += ScreenInfo.screenWidth * 0.3372f;
				if (a >= 3) {
					addTaskPOLabelStartX = 0;
				}
			}

			//For Secound Label Line
			if (a > 3 && a <= 6) {
				addTaskLabelIndexMatrix [a] = new Rect (addTaskPOLabelStartX, addTaskPOStartY [2], addTaskPOLabelWidth, addTaskPOLabelHeight);
				addTaskPOLabelStartX += ScreenInfo.screenWidth * 0.3372f;
				print(addTaskLabelIndexMatrix[a]);
				if (a >= 6) {
					addTaskPOLabelStartX = 0;
				}
			}

			//For Third Label Line
			if (a > 6 && a <= 9) {
				addTaskLabelIndexMatrix [a] = new Rect (addTaskPOLabelStartX, addTaskPOStartY [3], addTaskPOLabelWidth, addTaskPOLabelHeight);
				addTaskPOLabelStartX += ScreenInfo.screenWidth * 0.3372f;
				print(addTaskLabelIndexMatrix[a]);
				if (a >= 9) {
					addTaskPOLabelStartX = 0;
				}
			}

			//For Fourth Label Line
			if (a > 9 && a <= 12) {
				addTaskLabelIndexMatrix [a] = new Rect (addTaskPOLabelStartX, addTaskPOStartY [4], addTaskPOLabelWidth, addTaskPOLabelHeight);
				addTaskPOLabelStartX += ScreenInfo.screenWidth * 0.3372f;
				print(addTaskLabelIndexMatrix[a]);
				if (a >= 12) {
					addTaskPOLabelStartX = 0;
				}
			}

			//For Fifth Label Line
			if (a > 12 && a <= 15) {
				addTaskLabelIndexMatrix [a] = new Rect (addTaskPOLabelStartX, addTaskPOStartY [5], addTaskPOLabelWidth, addTaskPOLabelHeight);
				addTaskPOLabelStartX += ScreenInfo.screenWidth * 0.3372f;

				print(addTaskLabelIndexMatrix[a]);
				if (a >= 15) {
					addTaskPOLabelStartX = 0;
				}
			}

			//For Sixth Label Line
			if (a > 15 && a <= 18) {
				addTaskLabelIndexMatrix [a] = new Rect (addTaskPOLabelStartX, addTaskPOStartY [6], addTaskPOLabelWidth, addTaskPOLabelHeight);
				addTaskPOLabelStartX += ScreenInfo.screenWidth * 0.3372f;

				print(addTaskLabelIndexMatrix[a]);
				if (a >= 18) {
					addTaskPOLabelStartX = 0;
				}
			}			
		}

		// count maps each column's six labels onto indexes 1 to 6; each loop steps a by 3 to walk
		// one column, and count goes back to 1 on that loop's last pass, when a first reaches 16
		// or more.
		int count = 1;

		for (int a = 1; a <= 16; a += 3) {
			// First column: labels 1, 4, 7, 10, 13 and 16 become Remove entries 1 to 6.
			addTaskLabelRemoveIndexMatrix[count] = addTaskLabelIndexMatrix [a];
			count++;
			if (a >= 16) {
				count = 1;
			}
		}
		for (int a = 2; a <= 17; a += 3) {
			// Second column: labels 2, 5, 8, 11, 14 and 17.
			addTaskLabelEditIndexMatrix[count] = addTaskLabelIndexMatrix [a];
			count++;
			if (a >= 16) {
				count = 1;
			}
		}
		for (int a = 3; a <= 18; a += 3) {
			// Third column: labels 3 to 18 in steps of 3; OnGUI tests these to open the form.
			addTaskLabelAddNewIndexMatrix[count] = addTaskLabelIndexMatrix [a];
			count++;
			if (a >= 16) {
				count = 1;
			}
		}
		
		//Change Info Rect Positions
		for (int a = 1; a <= 5; a++) {
			// Five buttons stacked downward, each one height plus one gap below the last; button
			// 3, for example, starts at 0.5419 + 2 × (0.0516 + 0.0193) = 0.6837 of the screen
			// height.
			addTaskChangeTaskInfo[a] = new Rect(changeTaskInfoStartX, changeTaskInfoStartY, changeTaskInfoWidth, changeTaskInfoHeight);
			changeTaskInfoStartY += (changeTaskInfoGapY + changeTaskInfoHeight);
			if (a == 5) {
				// Restoring the start lets the priority list at the end of Start measure from the
				// first button's top.
				changeTaskInfoStartY = ScreenInfo.screenHeight * 0.5419f;		
			}
		}

		//Change Info  Labels Rect Positions
		for (int a = 1; a <= 2; a++) {
			// Only the first two buttons, the from and to times, get text labels, set 0.02 of the
			// width right of their buttons' left edge.
			addTaskChangeTaskInfoLabels[a] = new Rect(changeTaskInfoLabelsStartX, changeTaskInfoLabelsStartY, changeTaskInfoLabelsWidth, changeTaskInfoLabelsHeight);
			changeTaskInfoLabelsStartY += (changeTaskInfoLabelsGapY + changeTaskInfoLabelsHeight);
		}

		// Full-width backgrounds for the six popup rows, at the same tops as the label rows.
		addTaskIndexMatrix [1] = new Rect (0, addTaskPOStartY [1], addTaskPOWidth, addTaskPOHeight);
		addTaskIndexMatrix [2] = new Rect (0, addTaskPOStartY [2], addTaskPOWidth, addTaskPOHeight);
		addTaskIndexMatrix [3] = new Rect (0, addTaskPOStartY [3], addTaskPOWidth, addTaskPOHeight);
		addTaskIndexMatrix [4] = new Rect (0, addTaskPOStartY [4], addTaskPOWidth, addTaskPOHeight);
		addTaskIndexMatrix [5] = new Rect (0, addTaskPOStartY [5], addTaskPOWidth, addTaskPOHeight);
		addTaskIndexMatrix [6] = new Rect (0, addTaskPOStartY [6], addTaskPOWidth, addTaskPOHeight);

		addTaskAddNewLabelConfirm = new Rect (addTaskAddNewLabelConfirmStartX, addTaskAddNewLabelConfirmStartY, addTaskAddNewLabelConfirmWidth, addTaskAddNewLabelConfirmHeight);
		addTitle = new Rect(addTitleStartX, addTitleStartY, addTitleWidth, addTitleHeight);
		addNote = new Rect (addNoteStartX, addNoteStartY, addNoteWidth, addNoteHeight);

		for(int a = 1; a <= 3; a++){
			// Each choice sits one button height above the last: with a start of 0.5419, the first
			// top is 0.6837 − 0.0516 = 0.6321 of the height, just above the priority button, then
			// 0.5805 and 0.5289. The loop leaves changeTaskInfoStartY lowered by three heights.
			addTaskAddNewLabelPrioritySubRect[a] = new Rect(changeTaskInfoStartX, (changeTaskInfoStartY + (changeTaskInfoHeight + changeTaskInfoGapY) *2) - changeTaskInfoHeight, changeTaskInfoWidth, changeTaskInfoHeight);
			changeTaskInfoStartY -= changeTaskInfoHeight;
		}
	}

	/// <summary>
	/// Zero-pads the four time fields to two digits, so 7 becomes "07" and 45 stays "45"; running
	/// every frame makes any change to the public time fields show on the next draw.
	/// </summary>
	void Update () {
		if(newCurrentFromHour >= 10){
			newCurrentFromHourString = newCurrentFromHour.ToString();			
		}
		if(newCurrentFromMin >= 10){
			newCurrentFromMinString = newCurrentFromMin.ToString();			
		}
		if(newCurrentFromHour < 10){
			newCurrentFromHourString = "0" + newCurrentFromHour.ToString();			
		}
		if(newCurrentFromMin < 10){
			newCurrentFromMinString = "0" + newCurrentFromMin.ToString();			
		}
		if(newCurrentToHour >= 10){
			newCurrentToHourString = newCurrentToHour.ToString();			
		}
		if(newCurrentToMin >= 10){
			newCurrentToMinString = newCurrentToMin.ToString();			
		}
		if(newCurrentToHour < 10){
			newCurrentToHourString = "0" + newCurrentToHour.ToString();			
		}
		if(newCurrentToMin < 10){
			newCurrentToMinString = "0" + newCurrentToMin.ToString();			
		}
	}

	/// <summary>
	/// Unity calls this once per GUI event, so drawing and the tap tests below run several times
	/// per frame, while Input's button states stay the same through that frame.
	/// </summary>
	void OnGUI () {
		//Display Related POPUPS
		for (int a = 1; a <= 6; a++) {
			if (showAddTaskIndexMatrixBool[a]) {
				GUI.DrawTexture (addTaskIndexMatrix [a], AddTaskTex.addTaskPOBackround);
				
				// Each open row draws its three labels with the same textures, addTaskPOLabel 1 to
				// 3; only the Rects differ by row.
				if(a == 1){
					int count = 1;
					for(int b = 1; b <= 3; b++){
						GUI.DrawTexture(addTaskLabelIndexMatrix[b], AddTaskTex.addTaskPOLabel[count]);
						count++;
					}
				}
				if(a == 2){
					int count = 1;
					for(int b = 4; b <= 6; b++){
						GUI.DrawTexture(addTaskLabelIndexMatrix[b], AddTaskTex.addTaskPOLabel[count]);
						count++;
					}
				}
				if(a == 3){
					int count = 1;
					for(int b = 7; b <= 9; b++){
						GUI.DrawTexture(addTaskLabelIndexMatrix[b], AddTaskTex.addTaskPOLabel[count]);
						count++;
					}
				}
				if(a == 4){
					int count = 1;
					for(int b = 10; b <= 12; b++){
						GUI.DrawTexture(addTaskLabelIndexMatrix[b], AddTaskTex.addTaskPOLabel[count]);
						count++;
					}
				}				
				if(a == 5){
					int count = 1;
					for(int b = 13; b <= 15; b++){
						GUI.DrawTexture(addTaskLabelIndexMatrix[b], AddTaskTex.addTaskPOLabel[count]);
						count++;
					}
				}
				if(a == 6){
					int count = 1;
					for(int b = 16; b <= 18; b++){
						GUI.DrawTexture(addTaskLabelIndexMatrix[b], AddTaskTex.addTaskPOLabel[count]);
						count++;
					}
				}
			}	
		}	
		// Tap test for the third label of each open row, which opens the form for that row.
		for (int a = 1; a <= 6; a++) {
			if(showAddTaskIndexMatrixBool[a] == true){
				// A release counts as a tap when downTime is over ScreenInfo.touchTapTime.
				// downTime grows by the press frame's delta and goes back to 0 only after a tap
				// is accepted.
				if(addTaskLabelAddNewIndexMatrix[a].Contains(Event.current.mousePosition)){
					if(Input.GetMouseButtonDown(0)){
						downTime += Time.deltaTime;	
					}
					if(Input.GetMouseButtonUp(0)){
						if(downTime > ScreenInfo.touchTapTime){
							// The day's file is checked here and read by CalendarSaveLocal's next
							// Update; its values are applied below once that read is done.
							// ResetValues runs only when the file does not exist.
							CalendarSaveLocal.currentFilePath = "Assets/SaveFiles/Local/Calendar/Task_2016-" + currentMonth.ToString() + "-" + currentDay.ToString() + ".txt";
							CalendarSaveLocal.CheckIfFileExist(CalendarSaveLocal.currentFilePath);	
							if(CalendarSaveLocal.addTaskFileExists){
								CalendarSaveLocal.addTaskReadBool = true;
							}
							if(CalendarSaveLocal.addTaskFileExists == false){
								ResetValues();
							}
							addTaskBool = true;
							// Kept so Confirm can show the same row again.
							currentSelectedAddTaskIndexMatrix = a;
							downTime = 0;
						}
					}
				}
			}
		}
		// After CalendarSaveLocal reports a finished read, the flag is cleared right after the
		// copy, so the file's values are applied once and do not overwrite later edits.
		if(CalendarSaveLocal.addTaskReadDoneBool){
			SetValuesOfSaveFile();
			CalendarSaveLocal.addTaskReadDoneBool = false;
		}
		if (addTaskBool) {
			// Repeated on every pass while the form is open, so the row's own popup is neither
			// drawn nor tested under the form.
			showAddTaskIndexMatrixBool [currentSelectedAddTaskIndexMatrix] = false;
			// currentMonth indexes CycleMonths' array directly, so it must be a valid index there.
			CycleMonths.calendarMonthsArrayShow [currentMonth] = false;
			CycleMonths.showCycleMonths = false;
			DisplayAddTask ();
			//For ChangeTaskInfo1
			if((addTaskChangeTaskInfoBool[2] == false) && addTaskChangeTaskInfoBool[3] == false && addTaskChangeTaskInfo[1].Contains(Event.current.mousePosition)){
				if(Input.GetMouseButtonDown(0)){
					downTime += Time.deltaTime;	
				}
				if(Input.GetMouseButtonUp(0)){
					if(downTime > ScreenInfo.touchTapTime){
						DateTimeChange.enableDateTimeChange = true;
						addTaskChangeTaskInfoBool[1] = true;
						downTime = 0;
					}					
				}				
			}									
			//For ChangeTaskInfo2
			if((addTaskChangeTaskInfoBool[1] == false) && addTaskChangeTaskInfoBool[3] == false && addTaskChangeTaskInfo[2].Contains(Event.current.mousePosition)){					
				if(Input.GetMouseButtonDown(0)){
					downTime += Time.deltaTime;	
				}
				if(Input.GetMouseButtonUp(0)){
					if(downTime > ScreenInfo.touchTapTime){
						DateTimeChange.enableDateTimeChange = true;
						addTaskChangeTaskInfoBool[2] = true;
						downTime = 0;
					}					
				}				
			}									
			//For ChangeTaskInfo3
			if((addTaskChangeTaskInfoBool[3] == false) && addTaskChangeTaskInfoBool[2] == false && addTaskChangeTaskInfoBool[1] == false && addTaskChangeTaskInfo[3].Contains(Event.current.mousePosition)){					
				if(Input.GetMouseButtonDown(0)){
					downTime += Time.deltaTime;	
				}
				if(Input.GetMouseButtonUp(0)){
					if(downTime > ScreenInfo.touchTapTime){
						addTaskChangeTaskInfoBool[3] = true;
						// Zeroing downTime here keeps the same release from also passing the close
						// test just below in this pass, as long as touchTapTime is not negative.
						downTime = 0;
					}					
				}				
			}
			// While the list is open, a tap on the priority button closes it, and a tap on choice
			// a sets currentPriority to a and closes it; DisplayAddTask then draws the button with
			// that level's texture.
			if(addTaskChangeTaskInfoBool[3] == true){
				if(addTaskChangeTaskInfo[3].Contains(Event.current.mousePosition)){					
					if(Input.GetMouseButtonDown(0)){
						downTime += Time.deltaTime;	
					}
					if(Input.GetMouseButtonUp(0)){
						if(downTime > ScreenInfo.touchTapTime){
							addTaskChangeTaskInfoBool[3] = false;
							downTime = 0;
						}					
					}
				}	
				for(int a = 1; a <= 3; a++){					
					if(addTaskAddNewLabelPrioritySubRect[a].Contains(Event.current.mousePosition)){
						if(Input.GetMouseButtonDown(0)){
							downTime += Time.deltaTime;	
						}
						if(Input.GetMouseButtonUp(0)){
							if(downTime > ScreenInfo.touchTapTime){
								currentPriority = a;
								addTaskChangeTaskInfoBool[3] = false;
								downTime = 0;
							}					
						}
					}	

				}
			}
			// Confirm asks CalendarSaveLocal to save through addTaskSaveBool, closes the form, and
			// brings back the row popup and month view that were hidden when the form opened.
			if(addTaskAddNewLabelConfirm.Contains(Event.current.mousePosition)){
				if(Input.GetMouseButtonDown(0)){
					downTime += Time.deltaTime;	
				}
				if(Input.GetMouseButtonUp(0)){
					if(downTime > ScreenInfo.touchTapTime){
						CalendarSaveLocal.addTaskSaveBool = true;
						addTaskBool = false;
						showAddTaskIndexMatrixBool[currentSelectedAddTaskIndexMatrix] = true;
						CycleMonths.calendarMonthsArrayShow [currentMonth] = true;
						CycleMonths.showCycleMonths = true;
						downTime = 0;
					}					
				}
			}
		}
	}

	/// <summary>
	/// Draws the form over the whole screen; only the title and note are edited here, and all
	/// button taps are handled in OnGUI.
	/// </summary>
	private void DisplayAddTask () {
		//Add New Task BackGround
		GUI.DrawTexture(new Rect(0,0,ScreenInfo.screenWidth, ScreenInfo.screenHeight), AddTaskTex.addTaskBackground);
		GUI.DrawTexture(addTaskAddNewLabelConfirm, AddTaskTex.addTaskAddNewButtonConfirm);
		if(DateTimeChange.enableDateTimeChange == false){
			// Title is capped at 56 characters and the note at 256; while DateTimeChange is active
			// the fields are skipped, so they neither draw nor take typing.
			taskTitleString = GUI.TextField(addTitle , taskTitleString, 56, GUIStyles.addTaskTitleStyle);
			taskDescriptionString = GUI.TextArea (addNote, taskDescriptionString, 256, GUIStyles.addTaskDescriptionStyle);
		}
		// Button 3 draws the texture for currentPriority in place of the plain background, so the
		// chosen level shows on the button.
		for(int a = 1; a <= 5; a++){
			if(a != 3) {
				GUI.DrawTexture(addTaskChangeTaskInfo[a], AddTaskTex.addTaskChangeInfoBackground);
			}
			if(a == 3) {
				GUI.DrawTexture(addTaskChangeTaskInfo[a], AddTaskTex.addTaskAddNewLabelPriority[currentPriority]);
			}
		}			
		// Strings come from Update's padding; a from time of 9 and 5, for example, shows as
		// "09:05".
		GUI.Label(addTaskChangeTaskInfoLabels[1], newCurrentFromHourString + ":" + newCurrentFromMinString, GUIStyles.addTaskChangeInfoStyle);
		GUI.Label(addTaskChangeTaskInfoLabels[2], newCurrentToHourString + ":" + newCurrentToMinString, GUIStyles.addTaskChangeInfoStyle);
		if(addTaskChangeTaskInfoBool[3] == true){
			for(int a = 1; a <= 3; a++){
				GUI.DrawTexture(addTaskAddNewLabelPrioritySubRect[a], AddTaskTex.addTaskAddNewLabelPrioritySub[a]);
			}
		}
	}

	/// <summary>
	/// int.Parse throws FormatException on non-numeric text and ArgumentNullException on null, so
	/// every FR field must hold a whole number when the read finishes.
	/// </summary>
	private void SetValuesOfSaveFile(){
		//Converting String To Correct Value Format, To Create New Event Data
		taskTitleString = taskTitleStringFR;
		taskDescriptionString = taskDescriptionStringFR;
		newCurrentFromHour = int.Parse(newCurrentFromHourFR);
		newCurrentFromMin = int.Parse(newCurrentFromMinFR);
		newCurrentToHour = int.Parse(newCurrentToHourFR);
		newCurrentToMin = int.Parse(newCurrentToMinFR);
		currentPriority = int.Parse(currentPriorityFR);
		currentEventType = int.Parse(currentEventTypeFR);
		// Filters 1 to 6 are parsed; index 0 keeps its value.
		for(int a = 1; a <= 6; a++){
			currentFilters[a] = int.Parse(currentFiltersFR[a]);
		}
	}

	//For Reset On Files being created
	private void ResetValues(){
		// A new day's form shows the placeholders, 00:00 to 00:00, priority 1 and event type 0;
		// the FR strings are left as they are.
		taskTitleString = "Tap to enter title";
		taskDescriptionString = "Tap to add note";
		newCurrentFromHour = 0;
		newCurrentFromMin = 0;
		newCurrentToHour = 0;
		newCurrentToMin = 0;
		currentPriority = 1;
		currentEventType = 0;
		// A new zeroed array replaces currentFilters, so anything still holding the old array
		// keeps its old values.
		currentFilters = new int[7];

	}
}

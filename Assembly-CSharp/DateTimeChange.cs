using UnityEngine;

/// <summary>
/// The time picker of the add-task screen. CalendarAddTask sets enableDateTimeChange when its
/// from-time box (addTaskChangeTaskInfoBool[1]) or to-time box ([2]) is tapped. Confirm writes the
/// time back to that box's values; confirm and cancel both close the picker.
/// </summary>
public class DateTimeChange : MonoBehaviour 
{
	public static bool enableDateTimeChange = false;

	int hour;
	int min;
	bool timeLoaded = false;
	float downTime;

	Rect backgroundRec;
	/// <summary>
	/// 0 = the two-digit label, 1 = up arrow, 2 = down arrow.
	/// </summary>
	Rect[] hourRec = new Rect[3];
	Rect[] minRec = new Rect[3];
	/// <summary>
	/// 1 = confirm, 2 = cancel; slot 0 is unused, as in DateTimeTex.
	/// </summary>
	Rect[] conCanRec = new Rect[3];

	void Start () 
	{
		// Left of the add-task boxes and above its Confirm button, so a tap on the picker is not
		// also a tap on the add-task screen.
		backgroundRec = new Rect(ScreenInfo.screenWidth * 0.05f, ScreenInfo.screenHeight * 0.5f, ScreenInfo.screenWidth * 0.6f, ScreenInfo.screenHeight * 0.38f);

		float[] rowStartY = {0.62f, 0.53f, 0.71f};
		for (int index = 0; index <= 2; index++) 
		{
			hourRec[index] = new Rect(ScreenInfo.screenWidth * 0.12f, ScreenInfo.screenHeight * rowStartY[index], ScreenInfo.screenWidth * 0.16f, ScreenInfo.screenHeight * 0.07f);
			minRec[index] = new Rect(ScreenInfo.screenWidth * 0.4f, ScreenInfo.screenHeight * rowStartY[index], ScreenInfo.screenWidth * 0.16f, ScreenInfo.screenHeight * 0.07f);
		}
		conCanRec[1] = new Rect(ScreenInfo.screenWidth * 0.08f, ScreenInfo.screenHeight * 0.8f, ScreenInfo.screenWidth * 0.25f, ScreenInfo.screenHeight * 0.06f);
		conCanRec[2] = new Rect(ScreenInfo.screenWidth * 0.36f, ScreenInfo.screenHeight * 0.8f, ScreenInfo.screenWidth * 0.25f, ScreenInfo.screenHeight * 0.06f);
	}

	void OnGUI () 
	{
		if (enableDateTimeChange == false) 
		{
			return;
		}
		// The picker starts from the current time of the box that opened it.
		if (timeLoaded == false) 
		{
			hour = CalendarAddTask.addTaskChangeTaskInfoBool[1] ? CalendarAddTask.newCurrentFromHour : CalendarAddTask.newCurrentToHour;
			min = CalendarAddTask.addTaskChangeTaskInfoBool[1] ? CalendarAddTask.newCurrentFromMin : CalendarAddTask.newCurrentToMin;
			timeLoaded = true;
		}

		GUI.DrawTexture(backgroundRec, DateTimeTex.dateTimeBackgroundTex);
		GUI.Label(hourRec[0], hour.ToString("00"), GUIStyles.addTaskChangeInfoStyle);
		GUI.Label(minRec[0], min.ToString("00"), GUIStyles.addTaskChangeInfoStyle);
		for (int a = 1; a <= 2; a++) 
		{
			GUI.DrawTexture(hourRec[a], DateTimeTex.dateTimeArrowsLightGrey[a]);
			GUI.DrawTexture(minRec[a], DateTimeTex.dateTimeArrowsLightGrey[a]);
			GUI.DrawTexture(conCanRec[a], DateTimeTex.dateTimeLabelConCan[a]);
		}

		// Up adds one and down takes one; hours wrap 0 to 23 and minutes 0 to 59.
		for (int a = 1; a <= 2; a++) 
		{
			int step = (a == 1) ? 1 : -1;
			if (Tapped(hourRec[a])) 
			{
				hour = (hour + step + 24) % 24;
			}
			if (Tapped(minRec[a])) 
			{
				min = (min + step + 60) % 60;
			}
		}

		if (Tapped(conCanRec[1])) 
		{
			if (CalendarAddTask.addTaskChangeTaskInfoBool[1]) 
			{
				CalendarAddTask.newCurrentFromHour = hour;
				CalendarAddTask.newCurrentFromMin = min;
			}
			else 
			{
				CalendarAddTask.newCurrentToHour = hour;
				CalendarAddTask.newCurrentToMin = min;
			}
			Close();
		}
		if (Tapped(conCanRec[2])) 
		{
			Close();
		}
	}

	/// <summary>
	/// A tap counts when the press lasted longer than ScreenInfo.touchTapTime, as in the other
	/// screens.
	/// </summary>
	bool Tapped (Rect rect) 
	{
		if (rect.Contains(Event.current.mousePosition) == false) 
		{
			return false;
		}
		if (Input.GetMouseButtonDown(0)) 
		{
			downTime += Time.deltaTime;
		}
		if (Input.GetMouseButtonUp(0) && downTime > ScreenInfo.touchTapTime) 
		{
			downTime = 0;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Closing clears both time boxes' flags, so title, note and priority work again.
	/// </summary>
	void Close () 
	{
		enableDateTimeChange = false;
		CalendarAddTask.addTaskChangeTaskInfoBool[1] = false;
		CalendarAddTask.addTaskChangeTaskInfoBool[2] = false;
		timeLoaded = false;
	}
}

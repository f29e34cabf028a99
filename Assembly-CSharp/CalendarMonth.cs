using UnityEngine;

/// <summary>
/// One month of the 2016 calendar, on each of StartUp's month objects. While CycleMonths shows this
/// month it draws the grid of days, and a tap on a day opens CalendarAddTask's popup for its row.
/// </summary>
public class CalendarMonth : MonoBehaviour 
{
	/// <summary>
	/// 1 to 12, set on each month object.
	/// </summary>
	public int month;

	int firstDayOfWeek;
	int daysInMonth;
	float downTime;

	Rect backgroundRec;
	Rect[] dayLabelRec = new Rect[8];
	Rect[] dayRec = new Rect[32];
	int[] dayRow = new int[32];

	void Start () 
	{
		float[] monthsDayOfWeek = {0, Startup_DateTime.januaryDayOfWeek, Startup_DateTime.februaryDayOfWeek, Startup_DateTime.marchDayOfWeek, Startup_DateTime.aprilDayOfWeek, Startup_DateTime.mayDayOfWeek, Startup_DateTime.juneDayOfWeek,
			Startup_DateTime.julyDayOfWeek, Startup_DateTime.augustDayOfWeek, Startup_DateTime.septemberDayOfWeek, Startup_DateTime.octoberDayOfWeek, Startup_DateTime.novemberDayOfWeek, Startup_DateTime.decemberDayOfWeek};
		float[] monthsDaysInMonth = {0, Startup_DateTime.januaryDaysInMonth, Startup_DateTime.februaryDaysInMonth, Startup_DateTime.marchDaysInMonth, Startup_DateTime.aprilDaysInMonth, Startup_DateTime.mayDaysInMonth, Startup_DateTime.juneDaysInMonth,
			Startup_DateTime.julyDaysInMonth, Startup_DateTime.augustDaysInMonth, Startup_DateTime.septemberDaysInMonth, Startup_DateTime.octoberDaysInMonth, Startup_DateTime.novemberDaysInMonth, Startup_DateTime.decemberDaysInMonth};
		firstDayOfWeek = (int)monthsDayOfWeek[month];
		daysInMonth = (int)monthsDaysInMonth[month];

		float columnWidth = ScreenInfo.screenWidth / 7f;
		float rowHeight = ScreenInfo.screenHeight * 0.0839f;
		backgroundRec = new Rect(0, 0, ScreenInfo.screenWidth, ScreenInfo.screenHeight);

		// Weekday labels over the columns, Sunday first.
		for (int index = 1; index <= 7; index++) 
		{
			dayLabelRec[index] = new Rect((index - 1) * columnWidth, ScreenInfo.screenHeight * 0.2109f, columnWidth, ScreenInfo.screenHeight * 0.05f);
		}

		// Six rows of seven from 0.2709 of the height, so that CalendarAddTask's popup for rows 1
		// to 4 opens just under the row and for rows 5 and 6 just over it. Day 1 sits in the
		// column of its weekday.
		for (int day = 1; day <= daysInMonth; day++) 
		{
			int cell = firstDayOfWeek + day - 1;
			dayRow[day] = cell / 7 + 1;
			dayRec[day] = new Rect((cell % 7) * columnWidth, ScreenInfo.screenHeight * 0.2709f + (dayRow[day] - 1) * rowHeight, columnWidth, rowHeight);
		}
	}

	void OnGUI () 
	{
		if (CycleMonths.calendarMonthsArrayShow[month] == false) 
		{
			return;
		}
		GUI.DrawTexture(backgroundRec, CalendarMonthsTex.backgroundWithBoxes);
		for (int index = 1; index <= 7; index++) 
		{
			GUI.DrawTexture(dayLabelRec[index], CalendarMonthsTex.dateDayLabelWhite[index]);
		}

		for (int day = 1; day <= daysInMonth; day++) 
		{
			if (month == (int)Startup_DateTime.monthOfYear && day == (int)Startup_DateTime.dayOfMonth) 
			{
				GUI.DrawTexture(dayRec[day], CalendarMonthsTex.dateIconBlueFilledCircle[day]);
			}
			else 
			{
				GUI.DrawTexture(dayRec[day], CalendarMonthsTex.dateIconWhite[day]);
			}

			// A tap on the row that an open popup covers is the popup's, not a day's.
			if (dayRec[day].Contains(Event.current.mousePosition) && PopupCoversRow(dayRow[day]) == false) 
			{
				if (Input.GetMouseButtonDown(0)) 
				{
					downTime += Time.deltaTime;
				}
				if (Input.GetMouseButtonUp(0) && downTime > ScreenInfo.touchTapTime) 
				{
					CalendarAddTask.currentMonth = month;
					CalendarAddTask.currentDay = day;
					// Only the popup of the day's row shows.
					for (int row = 1; row <= 6; row++) 
					{
						CalendarAddTask.showAddTaskIndexMatrixBool[row] = (row == dayRow[day]);
					}
					downTime = 0;
				}
			}
		}
	}

	/// <summary>
	/// Popup r covers the next row for rows 1 to 4, and the row above for rows 5 and 6.
	/// </summary>
	bool PopupCoversRow (int row) 
	{
		for (int popup = 1; popup <= 6; popup++) 
		{
			if (CalendarAddTask.showAddTaskIndexMatrixBool[popup] && row == (popup <= 4 ? popup + 1 : popup - 1)) 
			{
				return true;
			}
		}
		return false;
	}
}

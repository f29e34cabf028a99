using UnityEngine;

/// <summary>
/// Shows one month of the year at a time: the month's label, and arrows to the previous and next
/// month. A month view draws while its flag in calendarMonthsArrayShow is true.
/// </summary>
public class CycleMonths : MonoBehaviour 
{
	/// <summary>
	/// One flag per month, 1 to 12; slot 0 is unused.
	/// </summary>
	public static bool[] calendarMonthsArrayShow = new bool[13];
	public static bool showCycleMonths = true;

	int shownMonth;
	float downTime;

	Rect monthLabelRec;
	Rect[] arrowRec = new Rect[2];

	void Start () 
	{
		// The current month shows first.
		shownMonth = (int)Startup_DateTime.monthOfYear;
		for (int index = 1; index <= 12; index++) 
		{
			calendarMonthsArrayShow[index] = (index == shownMonth);
		}
		showCycleMonths = true;

		monthLabelRec = new Rect(ScreenInfo.screenWidth * 0.25f, ScreenInfo.screenHeight * 0.1f, ScreenInfo.screenWidth * 0.5f, ScreenInfo.screenHeight * 0.07f);
		arrowRec[0] = new Rect(ScreenInfo.screenWidth * 0.05f, ScreenInfo.screenHeight * 0.1f, ScreenInfo.screenWidth * 0.12f, ScreenInfo.screenHeight * 0.07f);
		arrowRec[1] = new Rect(ScreenInfo.screenWidth * 0.83f, ScreenInfo.screenHeight * 0.1f, ScreenInfo.screenWidth * 0.12f, ScreenInfo.screenHeight * 0.07f);
	}

	void OnGUI () 
	{
		if (showCycleMonths == false) 
		{
			return;
		}
		GUI.DrawTexture(monthLabelRec, CalendarMonthsTex.dateMonthLabelWhite[shownMonth]);

		// Arrow 0 goes back a month and arrow 1 forward. The year is 2016 throughout, so an arrow
		// is grey where no month lies further.
		for (int a = 0; a <= 1; a++) 
		{
			int nextMonth = shownMonth + (a == 0 ? -1 : 1);
			if (nextMonth < 1 || nextMonth > 12) 
			{
				GUI.DrawTexture(arrowRec[a], IneractiveTex.arrowGrey[a]);
				continue;
			}
			GUI.DrawTexture(arrowRec[a], IneractiveTex.arrowWhite[a]);
			if (arrowRec[a].Contains(Event.current.mousePosition)) 
			{
				if (Input.GetMouseButtonDown(0)) 
				{
					downTime += Time.deltaTime;
				}
				if (Input.GetMouseButtonUp(0) && downTime > ScreenInfo.touchTapTime) 
				{
					calendarMonthsArrayShow[shownMonth] = false;
					shownMonth = nextMonth;
					calendarMonthsArrayShow[shownMonth] = true;
					downTime = 0;
				}
			}
		}
	}
}

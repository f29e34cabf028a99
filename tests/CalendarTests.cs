/*
 * Drives the calendar scene on a 480 by 800 screen with taps at fixed points, then checks the
 * drawn texture names, the saved task file and the statics of CalendarAddTask, CycleMonths and
 * DateTimeChange. Row finds a day's grid row and centre point for the current month as laid out in
 * 2016. AddNew uses Row to open that day's popup and press its add-new button. Each test starts
 * the scene afresh, so the scripts' statics begin at their initial values.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class CalendarTests
{
	/// <summary>
	/// Read from the clock once per run, so every test works on this month of 2016, and the grid
	/// rows the days fall in change from month to month.
	/// </summary>
	static readonly int month = DateTime.Now.Month;
	/// <summary>
	/// Y of the popup's add-new button, indexed by the 1-based row that Row returns, so index 0 is
	/// never read.
	/// </summary>
	static readonly float[] addNewCentreY = { 0, 325, 397, 459, 526, 438, 505 };
	const string fromTime = "tap 400 450", toTime = "tap 400 510", hourUp = "tap 90 450", hourDown = "tap 90 590", minDown = "tap 230 590", confirmTime = "tap 90 660", cancelTime = "tap 230 660", priority = "tap 400 565", confirmTask = "tap 380 755";

	/// <summary>The day's cell in the 2016 grid: its row, and a tap at its centre.</summary>
	static int Row(int day, out string tap)
	{
		// Sunday is 0, so the 1st sits in its weekday's column; for August 2016, whose 1st is a
		// Monday, day 15 gives cell 1 + 14 = 15.
		int cell = (int)new DateTime(2016, month, 1).DayOfWeek + day - 1;
		// Cells are 480/7 wide and 67.12 high below a top of 216.7, and the 34 and 33 add roughly
		// half a cell; cell 15 is column 1 and row 2, so x ≈ 102.6 and y ≈ 384.9.
		tap = "tap " + (cell % 7 * 480 / 7f + 34) + " " + (216.7f + cell / 7 * 67.12f + 33);
		return cell / 7 + 1;
	}

	static void AddNew(int day)
	{
		int row = Row(day, out string tap);
		Play.Run(tap, "tap 400 " + addNewCentreY[row], "wait 2");
	}

	[Fact]
	public void CurrentMonthGridMarksTodayAndADayOpensItsRowsPopup()
	{
		Play.Start("calendar");
		int today = DateTime.Now.Day;
		Assert.True(Play.Drew("dateMonthLabelWhitePublic[" + month + "]") && Play.Drew("backgroundWithBoxesPublic"));
		Assert.True(Play.Drew("dateIconBlueFilledCirclePublic[" + today + "]") && !Play.Drew("dateIconWhitePublic[" + today + "]"));
		Assert.Equal(DateTime.DaysInMonth(2016, month), Host.drawn.Count(d => d.what.StartsWith("dateIcon")));
		Assert.Equal((int)new DateTime(2016, month, 1).DayOfWeek * 480 / 7f, Play.RectOf("dateIconWhitePublic[1]").x, 1);

		Play.Run("wait 1");
		Row(1, out string tap);
		Play.Run(tap, "wait 1");
		Assert.Equal(new[] { false, true, false, false, false, false, false }, CalendarAddTask.showAddTaskIndexMatrixBool);
		Assert.Equal(month, CalendarAddTask.currentMonth);
		Assert.Equal(1, CalendarAddTask.currentDay);
		Assert.True(Play.Drew("addTaskPOLabelPublic[3]"));

		// The lambda sets tap for each day it tries, but First stops at the first match, so tap is
		// left on that day. Days 1 to 28 always hold rows 2 and 3, since row 2 starts by the 8th
		// and row 3 by the 15th. A day in row 2 lies under the open popup, so tapping it keeps day
		// 1.
		int covered = Enumerable.Range(1, 28).First(day => Row(day, out tap) == 2);
		Play.Run(tap);
		Assert.Equal(1, CalendarAddTask.currentDay);
		int below = Enumerable.Range(1, 28).First(day => Row(day, out tap) == 3);
		Play.Run(tap);
		Assert.Equal(below, CalendarAddTask.currentDay);
	}

	[Fact]
	public void AddedTaskIsSavedAndReadBackInANewRun()
	{
		string data = Play.Start("calendar");
		AddNew(15);
		Assert.True(Play.Drew("Tap to enter title") && Play.Drew("Tap to add note"));
		Play.Run("tap 250 135", "type Staff meeting", "tap 200 300", "type Bring the reports");
		// Two hour-ups take the start to 02:00. One hour-down and one minute-down wrap the end to
		// 23:59. The tap at 400 440 picks priority 3.
		Play.Run(fromTime, hourUp, hourUp, confirmTime, toTime, hourDown, minDown, confirmTime, priority, "tap 400 440", confirmTask, "wait 1");

		string file = Path.Combine(data, "Assets/SaveFiles/Local/Calendar/Task_2016-" + month + "-15.txt");
		Assert.Equal(new[] { "0", "" + month, "" + month, "Staff meeting", "Bring the reports", "2", "0", "23", "59", "3", "0", "0", "0", "0", "0", "0", "0" }, File.ReadAllLines(file));
		Assert.True(Play.Drew("dateMonthLabelWhitePublic[" + month + "]"));

		// Passing the same folder skips NewFolder, so the working folder stays the one the first
		// start set, and the scene reads the file back after the statics reset.
		Play.Start("calendar", null, data);
		AddNew(15);
		Assert.True(Play.Drew("Staff meeting") && Play.Drew("Bring the reports") && Play.Drew("02:00") && Play.Drew("23:59") && Play.Drew("addTaskAddNewLabelPriorityPublic[3]"));
	}

	[Fact]
	public void TimePickerWrapsAndCancelKeepsTheOldTime()
	{
		Play.Start("calendar");
		AddNew(3);
		Play.Run(fromTime, hourDown, minDown, "wait 1");
		Assert.True(Play.Drew("23") && Play.Drew("59") && !Play.Drew("Tap to enter title"));
		// The second edit raises the hour and is then cancelled, so the 23:59 set before must
		// survive.
		Play.Run(confirmTime, fromTime, hourUp, cancelTime, "wait 2");

		Assert.True(Play.Drew("23:59") && Play.Drew("Tap to enter title"));
		Assert.False(DateTimeChange.enableDateTimeChange || CalendarAddTask.addTaskChangeTaskInfoBool[1]);
	}

	[Fact]
	public void PriorityChoiceSetsThePriority()
	{
		Play.Start("calendar");
		AddNew(3);
		Play.Run(priority, "wait 1");
		Assert.True(Play.Drew("addTaskAddNewLabelPrioritySubPublic[2]"));
		Play.Run("tap 400 485", "wait 1");

		Assert.Equal(2, CalendarAddTask.currentPriority);
		Assert.True(Play.Drew("addTaskAddNewLabelPriorityPublic[2]") && !Play.Drew("addTaskAddNewLabelPrioritySubPublic[2]"));
	}

	[Fact]
	public void ArrowsStopAtJanuaryAndDecember()
	{
		Play.Start("calendar");
		// Twelve taps are more than the eleven steps any month needs to reach January, so the
		// extra taps check that the arrow stops there.
		for (int i = 0; i < 12; i++)
			Play.Run("tap 50 108");
		Play.Run("wait 1");
		Assert.True(Play.Drew("dateMonthLabelWhitePublic[1]") && Play.Drew("arrowGreyPublic[0]") && Play.Drew("arrowWhitePublic[1]"));
		Assert.True(CycleMonths.calendarMonthsArrayShow[1] && CycleMonths.calendarMonthsArrayShow.Count(shown => shown) == 1);

		for (int i = 0; i < 12; i++)
			Play.Run("tap 430 108");
		Play.Run("wait 1");
		Assert.True(Play.Drew("dateMonthLabelWhitePublic[12]") && Play.Drew("arrowGreyPublic[1]") && Play.Drew("arrowWhitePublic[0]"));
		// December has 31 days, so the grid shows 31 icons.
		Assert.Equal(31, Host.drawn.Count(d => d.what.StartsWith("dateIcon")));
	}
}

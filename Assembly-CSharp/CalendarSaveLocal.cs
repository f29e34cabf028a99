/*
 * Saves and loads one task record as a text file named from CalendarAddTask's current month and
 * day. Other code asks for work by setting the static request flags. Update then runs each
 * requested action once and clears its flag. AddTaskRead writes into the matching FR fields on
 * CalendarAddTask and sets addTaskReadDoneBool when it finishes.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

// This script saves all wanted files to the local storage when tapped on the save button

public class CalendarSaveLocal : MonoBehaviour
{
	/// <summary>
	/// Request flags that are set by other code and cleared by Update after the action has run.
	/// </summary>
	public static bool addTaskSaveBool = false;
	public static bool addTaskReadBool = false;
	public static bool addTaskReadDoneBool = false;
	public static bool addTaskFileExists = false;

	/// <summary>
	/// When set, Update rebuilds currentFilePath from the current month and day on its next frame.
	/// </summary>
	public static bool getCurrentFilePath = false;
	public static string currentFilePath;

	StreamWriter writeCalendarAddTask;
	StreamReader readCalendarAddTask;


	void Start()
	{
	}

	void Update()
	{
		if (getCurrentFilePath == true) 
		{
			currentFilePath = "Assets/SaveFiles/Local/Calendar/Task_2016-" + CalendarAddTask.currentMonth.ToString() + "-" + CalendarAddTask.currentDay.ToString() + ".txt";
			getCurrentFilePath = false;
		}


		// The save is checked before the read. If both flags are set in the same frame, the read
		// loads the file that was just written.
		if (addTaskSaveBool == true) 
		{
			AddTaskSave ();
			addTaskSaveBool = false;
		}

		if (addTaskReadBool == true) 
		{
			AddTaskRead ();
			// Cleared only after AddTaskRead returns. If the read throws, the flag stays set and
			// the read is tried again on the next frame.
			addTaskReadBool = false;
		}
	}

	void AddTaskSave()
	{
		// A relative path, resolved against the process's working directory. StreamWriter creates
		// the file or overwrites an existing one.
		writeCalendarAddTask = new StreamWriter ("Assets/SaveFiles/Local/Calendar/Task_2016-" + CalendarAddTask.currentMonth.ToString() + "-" + CalendarAddTask.currentDay.ToString() + ".txt");

		// Writes one value per line, 11 fields and then 6 filters, for 17 lines in all.
		// AddTaskRead depends on this exact order.
		writeCalendarAddTask.WriteLine (CalendarAddTask.currentAddTaskIndexMatrix);
		writeCalendarAddTask.WriteLine (CalendarAddTask.currentMonth);
		writeCalendarAddTask.WriteLine (CalendarAddTask.currentMonth);
		writeCalendarAddTask.WriteLine (CalendarAddTask.taskTitleString);
		writeCalendarAddTask.WriteLine (CalendarAddTask.taskDescriptionString);
		writeCalendarAddTask.WriteLine (CalendarAddTask.newCurrentFromHour);
		writeCalendarAddTask.WriteLine (CalendarAddTask.newCurrentFromMin);
		writeCalendarAddTask.WriteLine (CalendarAddTask.newCurrentToHour);
		print (CalendarAddTask.newCurrentToHour);
		writeCalendarAddTask.WriteLine (CalendarAddTask.newCurrentToMin);
		writeCalendarAddTask.WriteLine (CalendarAddTask.currentPriority);
		writeCalendarAddTask.WriteLine (CalendarAddTask.currentEventType);

		// Filters use indices 1 to 6, so currentFilters needs at least 7 elements.
		for (int index = 1; index <= 6; index++) 
		{
			writeCalendarAddTask.WriteLine (CalendarAddTask.currentFilters[index]);
		}

		writeCalendarAddTask.Close();
	}

	void AddTaskRead()
	{
		// Throws FileNotFoundException if no file exists for this day. CheckIfFileExist can be
		// called first to test for the file.
		readCalendarAddTask = new StreamReader ("Assets/SaveFiles/Local/Calendar/Task_2016-" + CalendarAddTask.currentMonth.ToString() + "-" + CalendarAddTask.currentDay.ToString() + ".txt");

		// Reads back in the same order AddTaskSave wrote. ReadLine returns null once the file runs
		// out, so a shorter file leaves the later FR fields null.
		CalendarAddTask.currentAddTaskIndexMatrixFR = readCalendarAddTask.ReadLine ();

		CalendarAddTask.currentMonthFR = readCalendarAddTask.ReadLine ();

		CalendarAddTask.currentMonthFR = readCalendarAddTask.ReadLine ();

		CalendarAddTask.taskTitleStringFR = readCalendarAddTask.ReadLine ();

		CalendarAddTask.taskDescriptionStringFR = readCalendarAddTask.ReadLine ();

		CalendarAddTask.newCurrentFromHourFR = readCalendarAddTask.ReadLine ();
		CalendarAddTask.newCurrentFromMinFR = readCalendarAddTask.ReadLine ();

		CalendarAddTask.newCurrentToHourFR = readCalendarAddTask.ReadLine ();
		print (CalendarAddTask.newCurrentToHour);
		CalendarAddTask.newCurrentToMinFR = readCalendarAddTask.ReadLine ();

		CalendarAddTask.currentPriorityFR = readCalendarAddTask.ReadLine ();
		CalendarAddTask.currentEventTypeFR = readCalendarAddTask.ReadLine ();

		for (int index = 1; index <= 6; index++) 
		{
			CalendarAddTask.currentFiltersFR[index] = readCalendarAddTask.ReadLine ();
		}

		readCalendarAddTask.Close();
		// Set only after every line has been read and the reader closed.
		addTaskReadDoneBool = true;
		print ("Successfuly read files!");
	}

	/// <summary>
	/// Static, so it can run without an instance. The result is left in addTaskFileExists instead
	/// of being returned.
	/// </summary>
	public static void CheckIfFileExist(string filePath)
	{
		if (File.Exists (filePath) == true) 
		{
			addTaskFileExists = true;
		}

		if (File.Exists (filePath) == false) 
		{
			addTaskFileExists = false;
		}

		print (addTaskFileExists);
	}


}

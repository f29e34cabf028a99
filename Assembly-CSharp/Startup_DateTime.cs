// This script gets the current date and time and puts the UI in the right place according to the time of day and such. 

using UnityEngine;
using System;


/// <summary>
/// Start fills static fields with today's date values and with the same four values for the first
/// day of each month. The first days are held as fixed DateTime fields. Other scripts read 0 from
/// every field until Start has run.
/// </summary>
public class Startup_DateTime : MonoBehaviour 
{
	/// <summary>
	/// Whole-number results are stored as floats, for example a day of 15 is stored as 15.0f.
	/// </summary>
	public static float dayOfMonth;
	/// <summary>
	/// Uses the DayOfWeek numbering, where Sunday is 0 and Saturday is 6.
	/// </summary>
	public static float dayOfWeek;
	public static float monthOfYear;
	/// <summary>
	/// Counts the days of the month that is current on the device, taking leap years into account.
	/// </summary>
	public static float daysInMonth;

	/// <summary>
	/// Each month's DayOfMonth is always 1, because it is read from that month's first day. Its
	/// MonthOfYear is that month's number, from 1 for January to 12 for December.
	/// </summary>
	public static float januaryDayOfMonth;
	public static float januaryDayOfWeek;
	public static float januaryMonthOfYear;
	public static float januaryDaysInMonth; 

	/// <summary>
	/// Follows the same four-field pattern as January. Only DayOfWeek and DaysInMonth vary between
	/// months.
	/// </summary>
	public static float februaryDayOfMonth;
	public static float februaryDayOfWeek;
	public static float februaryMonthOfYear;
	public static float februaryDaysInMonth;

	public static float marchDayOfMonth;
	public static float marchDayOfWeek;
	public static float marchMonthOfYear;
	public static float marchDaysInMonth;

	public static float aprilDayOfMonth;
	public static float aprilDayOfWeek;
	public static float aprilMonthOfYear;
	public static float aprilDaysInMonth;

	public static float mayDayOfMonth;
	public static float mayDayOfWeek;
	public static float mayMonthOfYear;
	public static float mayDaysInMonth;

	public static float juneDayOfMonth;
	public static float juneDayOfWeek;
	public static float juneMonthOfYear;
	public static float juneDaysInMonth;

	public static float julyDayOfMonth;
	public static float julyDayOfWeek;
	public static float julyMonthOfYear;
	public static float julyDaysInMonth;

	public static float augustDayOfMonth;
	public static float augustDayOfWeek;
	public static float augustMonthOfYear;
	public static float augustDaysInMonth;

	public static float septemberDayOfMonth;
	public static float septemberDayOfWeek;
	public static float septemberMonthOfYear;
	public static float septemberDaysInMonth;

	public static float octoberDayOfMonth;
	public static float octoberDayOfWeek;
	public static float octoberMonthOfYear;
	public static float octoberDaysInMonth;

	public static float novemberDayOfMonth;
	public static float novemberDayOfWeek;
	public static float novemberMonthOfYear;
	public static float novemberDaysInMonth;

	public static float decemberDayOfMonth;
	public static float decemberDayOfWeek;
	public static float decemberMonthOfYear;
	public static float decemberDaysInMonth;

	/// <summary>
	/// Every month uses one fixed year that does not follow the device clock. The month fields and
	/// today's fields can therefore refer to different years.
	/// </summary>
	DateTime januaryFirstDateTime = new DateTime (2016, 1, 1);
	DateTime februaryFirstDateTime = new DateTime (2016, 2, 1);
	DateTime marchFirstDateTime = new DateTime (2016, 3, 1);
	DateTime aprilFirstDateTime = new DateTime (2016, 4, 1);
	DateTime mayFirstDateTime = new DateTime (2016, 5, 1);
	DateTime juneFirstDateTime = new DateTime (2016, 6, 1);
	DateTime julyFirstDateTime = new DateTime (2016, 7, 1);
	DateTime augustFirstDateTime = new DateTime (2016, 8, 1);
	DateTime septemberFirstDateTime = new DateTime (2016, 9, 1);
	DateTime octoberFirstDateTime = new DateTime (2016, 10, 1);
	DateTime novemberFirstDateTime = new DateTime (2016, 11, 1);
	DateTime decemberFirstDateTime = new DateTime (2016, 12, 1);

	// Use this for initialization
	void Start ()
	{
		// Get current info
		dayOfMonth = DateTime.Now.Day;
		// The cast turns the enum into its number, so a Wednesday becomes 3.
		dayOfWeek = (int)DateTime.Now.DayOfWeek;
		monthOfYear = DateTime.Now.Month;
		// DaysInMonth looks at both year and month, so February gives 29 in a leap year and 28
		// otherwise.
		daysInMonth = DateTime.DaysInMonth (DateTime.Now.Year, DateTime.Now.Month);

		// Get january info
		januaryDayOfMonth =	 	januaryFirstDateTime.Day;
		// The weekday on which this month's first day falls. For example, if the first day is a
		// Tuesday the value is 2.
		januaryDayOfWeek = 		(int)januaryFirstDateTime.DayOfWeek;
		januaryMonthOfYear =	januaryFirstDateTime.Month;
		januaryDaysInMonth = 	DateTime.DaysInMonth (januaryFirstDateTime.Year, januaryFirstDateTime.Month);

		// Get february info
		februaryDayOfMonth =	 	februaryFirstDateTime.Day;
		februaryDayOfWeek = 		(int)februaryFirstDateTime.DayOfWeek;
		februaryMonthOfYear =		februaryFirstDateTime.Month;
		// Comes from the fixed year's February, so it is 29 or 28 whatever the current year is.
		februaryDaysInMonth = 		DateTime.DaysInMonth (februaryFirstDateTime.Year, februaryFirstDateTime.Month);

		// Get march info
		marchDayOfMonth =	 	marchFirstDateTime.Day;
		marchDayOfWeek = 		(int)marchFirstDateTime.DayOfWeek;
		marchMonthOfYear =		marchFirstDateTime.Month;
		marchDaysInMonth = 		DateTime.DaysInMonth (marchFirstDateTime.Year, marchFirstDateTime.Month);

		// Get april info
		aprilDayOfMonth =	 	aprilFirstDateTime.Day;
		aprilDayOfWeek = 		(int)aprilFirstDateTime.DayOfWeek;
		aprilMonthOfYear =		aprilFirstDateTime.Month;
		aprilDaysInMonth = 		DateTime.DaysInMonth (aprilFirstDateTime.Year, aprilFirstDateTime.Month);

		// Get may info
		mayDayOfMonth =	 	mayFirstDateTime.Day;
		mayDayOfWeek = 		(int)mayFirstDateTime.DayOfWeek;
		mayMonthOfYear =		mayFirstDateTime.Month;
		mayDaysInMonth = 		DateTime.DaysInMonth (mayFirstDateTime.Year, mayFirstDateTime.Month);

		// Get june info
		juneDayOfMonth =	 	juneFirstDateTime.Day;
		juneDayOfWeek = 		(int)juneFirstDateTime.DayOfWeek;
		juneMonthOfYear =		juneFirstDateTime.Month;
		juneDaysInMonth = 		DateTime.DaysInMonth (juneFirstDateTime.Year, juneFirstDateTime.Month);

		// Get july info
		julyDayOfMonth =	 	julyFirstDateTime.Day;
		julyDayOfWeek = 		(int)julyFirstDateTime.DayOfWeek;
		julyMonthOfYear =		julyFirstDateTime.Month;
		julyDaysInMonth = 		DateTime.DaysInMonth (julyFirstDateTime.Year, julyFirstDateTime.Month);

		// Get august info
		augustDayOfMonth =	 	augustFirstDateTime.Day;
		augustDayOfWeek = 		(int)augustFirstDateTime.DayOfWeek;
		augustMonthOfYear =		augustFirstDateTime.Month;
		augustDaysInMonth = 		DateTime.DaysInMonth (augustFirstDateTime.Year, augustFirstDateTime.Month);

		// Get september info
		septemberDayOfMonth =	 	septemberFirstDateTime.Day;
		septemberDayOfWeek = 		(int)septemberFirstDateTime.DayOfWeek;
		septemberMonthOfYear =		septemberFirstDateTime.Month;
		septemberDaysInMonth = 		DateTime.DaysInMonth (septemberFirstDateTime.Year, septemberFirstDateTime.Month);

		// Get october info
		octoberDayOfMonth =	 	octoberFirstDateTime.Day;
		octoberDayOfWeek = 		(int)octoberFirstDateTime.DayOfWeek;
		octoberMonthOfYear =		octoberFirstDateTime.Month;
		octoberDaysInMonth = 		DateTime.DaysInMonth (octoberFirstDateTime.Year, octoberFirstDateTime.Month);

		// Get november info
		novemberDayOfMonth =	 	novemberFirstDateTime.Day;
		novemberDayOfWeek = 		(int)novemberFirstDateTime.DayOfWeek;
		novemberMonthOfYear =		novemberFirstDateTime.Month;
		novemberDaysInMonth = 		DateTime.DaysInMonth (novemberFirstDateTime.Year, novemberFirstDateTime.Month);

		// Get december info
		decemberDayOfMonth =	 	decemberFirstDateTime.Day;
		decemberDayOfWeek = 		(int)decemberFirstDateTime.DayOfWeek;
		decemberMonthOfYear =		decemberFirstDateTime.Month;
		// December's last assignment finishes Start. After this all 52 static fields hold their
		// values.
		decemberDaysInMonth = 		DateTime.DaysInMonth (decemberFirstDateTime.Year, decemberFirstDateTime.Month);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}

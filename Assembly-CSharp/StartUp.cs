// This script sets the right UI according to the date and time.

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hides the calendar objects in Awake and shows them again in Start.
/// </summary>
public class StartUp : MonoBehaviour 
{
	// Game objects
	public GameObject calendarOBJ;								// CALENDAR
	public GameObject calendarMonthsOBJ;
	public GameObject cycleMonths;

	public GameObject startupOBJ;								// STARTUP

	public GameObject dateTimeOBJ;								// DATE TIME

	public GameObject screenInfoOBJ;
	public static bool screenInfo = false;

	// Monthly game objects
	public GameObject[] calendarMonthsArrayOBJ = new GameObject[12];

	public static bool create_txt = false;

	public static bool startup_DateTime = false;

	// Awake
	void Awake ()
	{
		// DISABLE UI
		// CALENDAR
		for (int index = 0; index <= 11; index++) 
		{
			calendarMonthsArrayOBJ[index].SetActive(false);
		}

		calendarMonthsOBJ.SetActive(false);
		calendarOBJ.SetActive(false);
		cycleMonths.SetActive(false);

		// The date-time and screen-info objects stay active through startup, so their Awake code
		// runs.
		dateTimeOBJ.SetActive (true);

		screenInfoOBJ.SetActive (true);
	}



	// Use this for initialization
	void Start () 
	{
		// ENABLE UI
		// CALENDAR
		calendarOBJ.SetActive(true);
		calendarMonthsOBJ.SetActive(true);
		cycleMonths.SetActive(true);

		for (int index = 0; index <= 11; index++) 
		{
			calendarMonthsArrayOBJ[index].SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}

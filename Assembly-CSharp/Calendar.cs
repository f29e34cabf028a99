/*
 * Draws a one-month calendar with IMGUI. Awake sizes a grid of 42 screen-relative cells, six rows
 * of seven, and works out which cell each day of one fixed month falls in. OnGUI then draws a
 * full-screen background and a date icon in each cell of that month's range. Day d of the month
 * sits in the slot numbered by the month's first weekday plus d minus one.
 */
using UnityEngine;

public class Calendar : MonoBehaviour {
	public Texture2D backgroundMCal;

	float x1;
	float x2;
	float x3;
	float y1;
	float y2;
	float y3;
	float y4;
	float y5;
	float y6;
	float screenWidth;
	float screenHeight;
	float currentDayOfMonth;
	float currentDayOfWeek;
	float currentMonthOfYear;
	float currentDaysInMonth;
	float augustFirstDayDayOfWeek;
	float augustLastDayDayOfMonth;
	public Texture2D[] dateIcon = new Texture2D[32];
	/// <summary>
	/// Cells are stored in slots 1 to 42, and Awake never fills slot 0.
	/// </summary>
	Rect[] dateIndexMatrix = new Rect[43];
	Rect[] dateIndexRow1Matrix = new Rect[8]; 
	Rect[] dateIndexRow2Matrix = new Rect[8];
	Rect[] dateIndexRow3Matrix = new Rect[8];
	Rect[] dateIndexRow4Matrix = new Rect[8];
	Rect[] dateIndexRow5Matrix = new Rect[8];
	Rect[] dateIndexRow6Matrix = new Rect[8];

	System.DateTime augustFirst = new System.DateTime (2015, 8, 1);
	int[] dayOfMonthToDateIndex = new int[32];

	void Awake(){
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		// Layout is in fractions of the screen: a 5% left margin and cells 11.5% wide with 1%
		// gaps, so the seventh cell ends at 91.5% of the width.
		x1 = screenWidth*0.05f;
		x2 = screenWidth*0.01f;
		x3 = screenWidth * 0.115f;
		y1 = screenHeight*0.032f;
		y2 = screenHeight*0.032f;
		y3 = screenHeight*0.065f;
		y4 = screenHeight*0.666f;
		y5 = screenHeight*0.333f;
		y6 = screenHeight * 0.365f;
		currentDayOfMonth = System.DateTime.Now.Day;
		currentDayOfWeek = (int)System.DateTime.Now.DayOfWeek;
		currentMonthOfYear = System.DateTime.Now.Month;
		currentDaysInMonth = System.DateTime.DaysInMonth(System.DateTime.Now.Year,System.DateTime.Now.Month);

		augustFirstDayDayOfWeek = (int)augustFirst.DayOfWeek;
		// Last slot is start weekday plus August's 31 days minus one; weekday 6 (a Saturday)
		// gives slots 6 to 36.
		augustLastDayDayOfMonth = augustFirstDayDayOfWeek + System.DateTime.DaysInMonth(augustFirst.Year, augustFirst.Month) - 1;
		// Each row steps x1 across by one cell plus one gap and resets it to the margin after its
		// seventh cell. Row k, counting from 0, has its top at 36.5% plus k times 9.7% of the
		// screen height, so the sixth row spans 85% to 91.5%.
		for (int n = 1; n <= 42; n++) {
			if(n<=7){
				dateIndexMatrix[n]= new Rect(x1,y6,x3,y3);
				x1 = x1+x3+x2;
				if(n==7){
					x1 = screenWidth*0.05f;
				}
			}
			if(n>7&&n<=14){
				dateIndexMatrix[n]= new Rect(x1,y6+y3+y2,x3,y3);
				x1 = x1+x3+x2;
				if(n==14){
					x1 = screenWidth*0.05f;
				}
			}
			if(n>14 && n<=21){
				dateIndexMatrix[n]= new Rect(x1,y6+2*(y3+y2),x3,y3);
				x1 = x1+x3+x2;
				if(n==21){
					x1 = screenWidth*0.05f;
				}
			}
			if(n>21&&n<=28){
				dateIndexMatrix[n]= new Rect(x1,y6+3*(y3+y2),x3,y3);
				x1 = x1+x3+x2;
				if(n==28){
					x1 = screenWidth*0.05f;
				}
			}
			if(n>28&&n<=35){
				dateIndexMatrix[n]= new Rect(x1,y6+4*(y3+y2),x3,y3);
				x1 = x1+x3+x2;
				if(n==35){
					x1 = screenWidth*0.05f;
				}
			}
			if(n>35&&n<=42){
				dateIndexMatrix[n]= new Rect(x1,y6+5*(y3+y2),x3,y3);
				x1 = x1+x3+x2;
				if(n==42){
					x1 = screenWidth*0.05f;
				}
			}
		}
		// Uses the weekday field as a running counter, so day d maps to the start weekday plus d
		// minus one.
		for (int n = 1; n <=31; n++) {
			dayOfMonthToDateIndex[n]= (int)augustFirstDayDayOfWeek;
			augustFirstDayDayOfWeek++;
			// Restores the start weekday after day 31, because OnGUI begins its drawing loop from
			// this field.
			if(n>=31){
				augustFirstDayDayOfWeek = (int)augustFirst.DayOfWeek;
			}
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}




	void OnGUI(){
		GUI.DrawTexture(new Rect(0,0,screenWidth,screenHeight),backgroundMCal); 
		for(int n = (int)augustFirstDayDayOfWeek; n <= augustLastDayDayOfMonth; n++){

			GUI.DrawTexture(dateIndexMatrix[n],dateIcon[n-5]);
		}
	}
}

/*
 * Draws, with IMGUI, a scrolling list of staff cards from DataSorting.teacherData, a detail page
 * for one row and an app-info page, and opens a mailto link for a chosen row. Start, and GetSetVar
 * after a reload, compute every rectangle as a fraction of the screen size and size the per-row
 * arrays from DataSorting.fileLenght, so the data must be parsed before Start and the arrays
 * rebuilt whenever the row count changes. OnGUI shows the page chosen by displayInformation and
 * displayAppInformation and accepts a tap only on button release once downTime exceeds
 * ScreenInfo.touchTapTime. The refresh button sets DataSorting.refresh, and DataSorting later sets
 * reloadDat, which Update turns into a GetSetVar call.
 */
using UnityEngine;
using System;
public class MainUI : MonoBehaviour {

	bool doneSwipe = true;

	/// <summary>
	/// Vertical travel, in pixels, that a touch must exceed between Began and Ended to count as a
	/// swipe.
	/// </summary>
	public float minSwipeDistY;
	public float minSwipeDistX;
	private Vector2 startPos;
	/// <summary>
	/// Set when a touch ends after a long vertical move; it blocks card and quick-mail taps for the
	/// rest of that pass and is cleared after the card loop.
	/// </summary>
	bool swiped = false;

/// <summary>
/// Set by DataSorting after a new file is parsed.
/// </summary>
public static bool reloadDat = false;

	Touch touch;

	Rect backgroundRec;

	Rect topBarRec;

	Rect backButRec;

	Rect refreshButRec;

	Rect infoButRec;

	Rect mailButRec;

	/// <summary>
	/// One entry per data row, indexed like teacherData, in scroll-view content coordinates because
	/// they are drawn between BeginScrollView and EndScrollView.
	/// </summary>
	Rect[] mailQuickButRec;

	Rect[] staffListBoxRec;


	
	/// <summary>
	/// Three text lines per card, each starting at its own offset and stepping down by its gap per
	/// row.
	/// </summary>
	Rect[] m01Rec;

	Rect[] m02Rec;

	Rect[] m03Rec;

	Rect i01Rec;

	/// <summary>
	/// Fixed three and eight detail-page lines; the eight i03 lines show columns 3 to 10.
	/// </summary>
	Rect[] i02Rec = new Rect[3];

	Rect[] i03Rec = new Rect[8];
		
		
	
	

	
		
		
		Rect selectedRect;

	Texture2D selectedTexture;

	bool displayInformation = false;
	bool displayAppInformation = false;
	/// <summary>
	/// tapTopBar and tapQuickMail last one OnGUI pass: they stop a card from opening under a tap
	/// that hit the top bar or a mail button, and are cleared when the list has been drawn.
	/// </summary>
	bool tapTopBar = false;
	bool tapQuickMail = false;
	/// <summary>
	/// Gates opening the detail page; cleared when a card opens and restored by each way of closing
	/// it.
	/// </summary>
	bool canOpenInformation = true;
	
	float screenWidth;
	float screenHeight;
	
	/// <summary>
	/// Total height of the scroll content, built up in the card loop.
	/// </summary>
	float scrollRectHeight;

	float staffListBoxWidth;
	float staffListBoxHeight;
	float staffListBoxStartX;
	float staffListBoxStartY;
	float staffListBoxGapY;	

	float backButBoxWidth;
	float backButBoxHeight;
	float backButBoxStartX;
	float backButBoxStartY;
	
	//Axis Start Alignment

	float mailQuickButStartY;

float topBarWidth,topBarHeight;

float	m01Width;
float	m01Height;
float	m01StartX;
float	m01StartY;
float	m01GapY;

float	m02Width;
float	m02Height;
float	m02StartX;
float	m02StartY;
float	m02GapY;

float	m03Width;
float	m03Height;
float	m03StartX;
float	m03StartY;
float	m03GapY;

float	i01Width;
float	i01Height;
float	i01StartX;
float	i01StartY;

float	i02Width;
float	i02Height;
float	i02StartX;
float	i02StartY;
float	i02GapY;

float	i03Width;
float	i03Height;
float	i03StartX;
float	i03StartY;
float	i03GapY;
	
	/// <summary>
	/// Row shown on the detail page.
	/// </summary>
	int dataIndex;

	/// <summary>
	/// Changed both by GUI.BeginScrollView and by touch dragging at the end of OnGUI.
	/// </summary>
	Vector2 scrollPos;

	Rect scrollRect;

	Rect scrollViewRect;

	string selectedMailAddress;

		/// <summary>
		/// Summed over OnGUI passes while the mouse button goes down, then compared with
		/// ScreenInfo.touchTapTime on release.
		/// </summary>
		float downTime = 0;

	/// <summary>
	/// The frame in which Escape closed a page. OnGUI runs several times a frame with the key still
	/// down, so that frame's later passes must not take it for Escape on the list.
	/// </summary>
	int escapeClosedFrame = -1;
	
	void Start ()
	{

				screenWidth = Screen.width;
				screenHeight = Screen.height;

				scrollRectHeight = staffListBoxStartY+staffListBoxHeight;

				// Each size is a fraction of the screen: at 1080x1920 a card is about 1036 wide
				// and 436 high, with a 49.5 gap.
				staffListBoxWidth = screenWidth * .95951f;
				staffListBoxHeight = screenHeight * .22727f;
				staffListBoxStartX = screenWidth * .02173f;
				staffListBoxStartY = screenHeight * .0258f;
				staffListBoxGapY = screenHeight * .0258f;	

				backButBoxWidth = screenWidth * .06976f;
				backButBoxHeight = screenHeight * .0387f;
				backButBoxStartX = screenWidth * .06976f;
				backButBoxStartY = screenHeight * .0258f;

				mailQuickButStartY = .03896f * screenHeight;


topBarWidth = screenWidth;
topBarHeight = screenHeight * .09032f;

m01Width = screenWidth * 1f;
m01Height = screenHeight * .10246f;
m01StartX = screenWidth * .36781f;
m01StartY = screenHeight * .07142f;
m01GapY = screenHeight * .25315f;

m02Width = screenWidth * 1f;
m02Height = screenHeight * .10246f;
m02StartX = screenWidth * .36781f;
m02StartY = screenHeight * .11688f;
m02GapY = screenHeight * .25315f;

m03Width = screenWidth * 1f;
m03Height = screenHeight * .10246f;
m03StartX = screenWidth * .36781f;
m03StartY = screenHeight * .14935f;
m03GapY = screenHeight * .25315f;

i01Width = screenWidth * 1f;
i01Height = screenHeight * .10246f;
i01StartX = screenWidth * .41379f;
i01StartY = screenHeight * .14285f;

i02Width = screenWidth * 1f;
i02Height = screenHeight * .02298f;
i02StartX = screenWidth * .5862f;
i02StartY = screenHeight * .20454f;
i02GapY = screenHeight * .02272f;

i03Width = screenWidth * 1f;
i03Height = screenHeight * .02948f;
i03StartX = screenWidth * .40229f;
i03StartY = screenHeight * .37142f;
i03GapY = screenHeight * .05064f;


				backgroundRec = new Rect(0f,0f,screenWidth,screenHeight);

topBarRec = new Rect(0,0,topBarWidth,topBarHeight);
				backButRec = new Rect(backButBoxStartX,backButBoxStartY, backButBoxWidth, backButBoxHeight);

			refreshButRec = new Rect(.80459f*screenWidth,.02597f *screenHeight,.05172f*screenWidth,.02922f *screenHeight);	
			infoButRec = new Rect(.88505f*screenWidth,.02597f*screenHeight,.05172f*screenWidth,.02922f*screenHeight);
			mailButRec = new Rect(.82758f * screenWidth,.02597f *screenHeight,.10344f *screenWidth,.03896f*screenHeight);

				// Sized from fileLenght as it is now; with no parsed file it is 0, the arrays are
				// empty and no cards are drawn until GetSetVar runs again.
				mailQuickButRec = new Rect[DataSorting.fileLenght];


				staffListBoxRec = new Rect[DataSorting.fileLenght];

				m01Rec = new Rect[DataSorting.fileLenght];

				m02Rec = new Rect[DataSorting.fileLenght];

				m03Rec = new Rect[DataSorting.fileLenght];


		

			for(int a=0;a<DataSorting.fileLenght;a++)
			{
				// The quick-mail button steps by card height plus gap, so each one lines up with
				// its card.
				mailQuickButRec[a] = new Rect(.87205f*screenWidth,mailQuickButStartY,.09195f*screenWidth,.03246f*screenHeight);		
				mailQuickButStartY += staffListBoxGapY + staffListBoxHeight;

			}
			
			for(int a=0;a<DataSorting.fileLenght;a++)
			{
				staffListBoxRec[a] = new Rect(staffListBoxStartX,staffListBoxStartY,staffListBoxWidth,staffListBoxHeight);
				staffListBoxStartY += staffListBoxGapY + staffListBoxHeight;	
				// Every card adds height plus gap and the last adds one more gap: three rows at
				// 1920 high give 3 × 485.9 + 49.5, about 1507.
				scrollRectHeight += staffListBoxGapY + staffListBoxHeight;
				if(a == DataSorting.fileLenght-1)
				{
					scrollRectHeight += staffListBoxGapY;
				}
			}
			
			
			for(int a=0;a<DataSorting.fileLenght;a++)
			{
				// The stride .25315 of height is close to the card stride of .25307 (gap plus
				// height).
				m01Rec[a] = new Rect(m01StartX,m01StartY,m01Width,m01Height);
				m01StartY += m01GapY;
			}
			
			for(int a=0;a<DataSorting.fileLenght;a++)
			{
				m02Rec[a] = new Rect(m02StartX,m02StartY,m02Width,m02Height);
				m02StartY += m02GapY;
			}
			
			for(int a=0;a<DataSorting.fileLenght;a++)
			{
				m03Rec[a] = new Rect(m03StartX,m03StartY,m03Width,m03Height);
				m03StartY += m03GapY;
			}

		for(int a=0;a<=2;a++)
		{
			i02Rec[a] = new Rect(i02StartX,i02StartY,i02Width,i02Height);
			i02StartY += i02GapY;
		}

		for(int a=0;a<=7;a++)
		{
			i03Rec[a] = new Rect(i03StartX,i03StartY,i03Width,i03Height);
			i03StartY += i03GapY;
		}
		
		i01Rec = new Rect(i01StartX,i01StartY,i01Width,i01Height);
		

		scrollPos = new Vector2(0f, 0f);

				// The viewport starts below the top bar, and GUIStyle.none hides both scrollbars.
				scrollRect = new Rect(0f,topBarHeight,screenWidth,screenHeight-topBarHeight);
				scrollViewRect = new Rect (0, 0, screenWidth, scrollRectHeight);

	}

	void Update()
	{
		if (reloadDat)
		{
			GetSetVar();
			reloadDat = false;
		}
	}
	
	void OnGUI()
	{
		// On the list page Escape quits; the frame test skips the frame in which Escape has just
		// closed a page.
		if(Input.GetKeyDown(KeyCode.Escape) && escapeClosedFrame != Time.frameCount)
		{
			if(!displayInformation)
			{
				if(!displayAppInformation)
				{
				Application.Quit();
				}
			}
		}


			if (!displayInformation)
			{
			if (!displayAppInformation)
			{
				GUI.DrawTexture(backgroundRec,UITex.mainBack,ScaleMode.StretchToFill,true);

				GUI.DrawTexture(topBarRec,UITex.topBar,ScaleMode.StretchToFill,true);

				GUI.DrawTexture(refreshButRec,UITex. refreshBut,ScaleMode.StretchToFill,true);
				GUI.DrawTexture(infoButRec,UITex.infoBut,ScaleMode.StretchToFill,true);

				// The shared tap pattern: downTime grows in the button-down frame, and a release
				// counts only if it has passed touchTapTime, after which it is reset. A release
				// that fails the threshold leaves downTime as it is, so it carries into the next
				// press.
				if(refreshButRec.Contains(Event.current.mousePosition))
				{
					if(Input.GetMouseButtonDown(0))
					{
						downTime += Time.deltaTime;
					}
					
					if(Input.GetMouseButtonUp(0)  && downTime > ScreenInfo.touchTapTime)
					{
						// DataSorting.Update sees this and calls RetrieveData.
						DataSorting.refresh = true;
						downTime = 0;
					}
				}

				if(infoButRec.Contains(Event.current.mousePosition))
				{
					if(Input.GetMouseButtonDown(0))
					{
						downTime += Time.deltaTime;
					}
					
					if(Input.GetMouseButtonUp(0)  && downTime > ScreenInfo.touchTapTime)
					{
						displayAppInformation = true;
						downTime = 0;
					}
				}

				if(topBarRec.Contains(Event.current.mousePosition))
				{
					if(Input.GetMouseButtonDown(0))
					{
						downTime += Time.deltaTime;
					}
					
					if(Input.GetMouseButtonUp(0)  && downTime > ScreenInfo.touchTapTime)
					{
						if (canOpenInformation)
						{
							tapTopBar = true;
						}
									downTime = 0;
					}
				}




				// Inside the scroll view, GUI coordinates become content coordinates, so the
				// mousePosition tests below compare directly with the card rectangles.
				scrollPos = GUI.BeginScrollView(scrollRect,scrollPos, scrollViewRect, GUIStyle.none,GUIStyle.none);
				
				for(int a=0;a<DataSorting.fileLenght;a++)
				{
					GUI.DrawTexture(staffListBoxRec[a],UITex.mainSubBack, ScaleMode.StretchToFill, true);
					GUI.DrawTexture(mailQuickButRec[a],UITex. mailQuickbut,ScaleMode.StretchToFill,true);	

					// Columns 0 and 1 form the title line and columns 3 and 5 the lines below it;
					// SortData pads every row so these indices exist.
					GUI.Label(m01Rec[a], DataSorting.teacherData[a][0] + " "+DataSorting.teacherData[a][1],Style.m01);
					GUI.Label(m02Rec[a], DataSorting.teacherData[a][3],Style.m02);
					GUI.Label(m03Rec[a], DataSorting.teacherData[a][5],Style.m03);
				}
				
				
				if(Input.touchCount > 0)
				{
					Touch currentTouch = Input.touches[0];
					switch(currentTouch.phase)
					{
					case TouchPhase.Began:
						startPos = currentTouch.position;
						
						break;
						
					case TouchPhase.Ended:
						
						// Only the y component is used, so sideways movement never counts as a
						// swipe.
						float swipeDist = (
							new Vector3(0,currentTouch.position.y,0) -
								new Vector3(0,startPos.y,0)).magnitude;
						
						if(swipeDist > minSwipeDistY)
						{
							// Either direction sets swiped; only its length matters.
							float swipeValue = Mathf.Sign(currentTouch.position.y - startPos.y);
							
							if(swipeValue > 0)
							{
								swiped = true;
							}
							else if (swipeValue < 0)
							{
								swiped = true;
							}
						}
						
						break;
					}
				}
				
				for(int a=0;a<DataSorting.fileLenght;a++)
				{
					// The quick-mail button sits on its card and is tested first, so tapQuickMail
					// stops the card test below from opening the same tap.
					if(mailQuickButRec[a].Contains(Event.current.mousePosition))
					{
						if(!swiped && !tapTopBar)
						{
							if(Input.GetMouseButtonDown(0))
							{
								downTime += Time.deltaTime;
							}
							
							if(Input.GetMouseButtonUp(0)  && downTime > ScreenInfo.touchTapTime)
							{
								// Column 3 is used as the mail address.
								selectedMailAddress = DataSorting.teacherData[a][3];
								SendMail();
								tapQuickMail = true;
								downTime = 0;
							}
						}
					}
					
					if(staffListBoxRec[a].Contains(Event.current.mousePosition))
					{
						if(!swiped && !tapTopBar && !tapQuickMail)
						{
							// Grey overlay drawn over the card under the pointer.
							GUI.DrawTexture(staffListBoxRec[a], UITex.overDrawGrey, ScaleMode.StretchToFill, true);
							
							if(Input.GetMouseButtonDown(0))
							{
								downTime += Time.deltaTime;
							}
							
							if(Input.GetMouseButtonUp(0)  && downTime > ScreenInfo.touchTapTime)
							{
								if (canOpenInformation)
								{
									selectedRect = backgroundRec;
									dataIndex = a;
									displayInformation = true;
									canOpenInformation = false;
								}

									downTime = 0;
							}
						}
					}
				}

				if(swiped)
				{
					swiped = false;
				}
	
				GUI.EndScrollView();	
		


				tapTopBar = false;
		tapQuickMail = false;
			}
			}
			
			if(displayInformation)
			{
				
				
				// selectedMailAddress is taken again on every pass from dataIndex, so the mail
				// button always uses the row shown.
				GUI.DrawTexture(selectedRect,UITex.infoBack, ScaleMode.StretchToFill, true);
				
				GUI.DrawTexture(backButRec,UITex. backBut,ScaleMode.StretchToFill, true);	
				
				GUI.DrawTexture(mailButRec,UITex. mailBut,ScaleMode.StretchToFill,true);
				
				selectedMailAddress = DataSorting.teacherData[dataIndex][3];
				
				if(Input.GetKeyDown(KeyCode.Escape))
				{
					displayInformation = false;
					canOpenInformation = true;
					downTime = 0;
					// Recorded so that a later pass in this frame, with the key still down, does
					// not quit from the list page.
					escapeClosedFrame = Time.frameCount;
				}
				
				if (backButRec.Contains(Event.current.mousePosition))
				{
					if(Input.GetMouseButtonDown(0))
					{
						downTime += Time.deltaTime;
					}
					
					if(Input.GetMouseButtonUp(0)  && downTime > ScreenInfo.touchTapTime)
					{
						displayInformation = false;
						canOpenInformation = true;
						downTime = 0;
					}
				}
				
				if (mailButRec.Contains(Event.current.mousePosition))
				{
					if(Input.GetMouseButtonDown(0))
					{
						downTime += Time.deltaTime;
					}
					
					if(Input.GetMouseButtonUp(0)  && downTime > ScreenInfo.touchTapTime)
					{
						SendMail();
						downTime = 0;
					}
				}
				
				
				
				
				
				
				if(Input.GetKeyDown(KeyCode.Escape))
				{
					displayAppInformation = false;
					canOpenInformation = true;
				}
				
				
				// The heading joins columns 1 and 0 in that order; the i02 lines show columns 2, 1
				// and 0, and the i03 lines columns 3 to 10, which is why SortData pads rows to 11
				// fields.
				GUI.Label(i01Rec, DataSorting.teacherData[dataIndex][1]+ " "+ DataSorting.teacherData[dataIndex][0],Style.i01);
				GUI.Label(i02Rec[0],DataSorting.teacherData[dataIndex][2],Style.i02);
				GUI.Label(i02Rec[1],DataSorting.teacherData[dataIndex][1],Style.i02);
				GUI.Label(i02Rec[2],DataSorting.teacherData[dataIndex][0],Style.i02);
				GUI.Label(i03Rec[0],DataSorting.teacherData[dataIndex][3],Style.i03);
				GUI.Label(i03Rec[1],DataSorting.teacherData[dataIndex][4],Style.i03);
				GUI.Label(i03Rec[2],DataSorting.teacherData[dataIndex][5],Style.i03);
				GUI.Label(i03Rec[3],DataSorting.teacherData[dataIndex][6],Style.i03);
				GUI.Label(i03Rec[4],DataSorting.teacherData[dataIndex][7],Style.i03);
				GUI.Label(i03Rec[5],DataSorting.teacherData[dataIndex][8],Style.i03);
				GUI.Label(i03Rec[6],DataSorting.teacherData[dataIndex][9],Style.i03);
				GUI.Label(i03Rec[7],DataSorting.teacherData[dataIndex][10],Style.i03);
				
			}
			
			if(displayAppInformation)
			{
				
				GUI.DrawTexture(backgroundRec,UITex.appInfoPage,ScaleMode.StretchToFill,true);
				
				GUI.DrawTexture(backButRec,UITex. backBut,ScaleMode.StretchToFill,true);	
				
				if(Input.GetKeyDown(KeyCode.Escape))
				{
					displayInformation = false;
					canOpenInformation = true;
					downTime = 0;
				}
				
				if (backButRec.Contains(Event.current.mousePosition))
				{
					if(Input.GetMouseButtonDown(0))
					{
						downTime += Time.deltaTime;
					}
					
					if(Input.GetMouseButtonUp(0)  && downTime > ScreenInfo.touchTapTime)
					{
						displayAppInformation = false;
						canOpenInformation = true;
						downTime = 0;
					}
				}
				
				
				
				
				
				
				
				// Closes the app-info page and records the frame for the same reason as on the
				// detail page.
				if(Input.GetKeyDown(KeyCode.Escape))
				{
					displayAppInformation = false;
					canOpenInformation = true;
					escapeClosedFrame = Time.frameCount;
				}


			}


		if(Input.touchCount > 0)
		{
			if(!displayInformation)
			{
				if(!displayAppInformation)
				{
		touch = Input.GetTouch(0);
		
		// Adds 0.9 of the finger's y movement to the scroll offset, so a drag of 20 pixels moves
		// it 18; screen y grows upward, so the content follows the finger.
		if(touch.phase == TouchPhase.Moved)
		{
				canOpenInformation = false;
				scrollPos.y += (touch.deltaPosition.y*.9f);
				canOpenInformation = true;
		}
				}
			}
		}

	}
	/// <summary>
	/// Builds a mailto link with the escaped address, an empty subject and a default body, and
	/// hands it to the platform.
	/// </summary>
	void SendMail ()
	{
		var email = MyEscapeURL (selectedMailAddress ?? string.Empty);
		var body = MyEscapeURL ("Please enter message...");

		Application.OpenURL ("mailto:" + email + "?subject=&body=" + body);
	}

	string MyEscapeURL (string url)
	{
		return WWW.EscapeURL(url).Replace("+","%20");
	}

	/// <summary>
	/// Recomputes every size and rectangle exactly as Start does and returns the scroll offset to
	/// the top; any change to one must be made to the other.
	/// </summary>
	void GetSetVar()
	{
		
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		
		// Starts from 0, as in Start, where the card fields are still unset; the loop below adds
		// each card and the margins.
		scrollRectHeight = 0;
		
		staffListBoxWidth = screenWidth * .95951f;
		staffListBoxHeight = screenHeight * .22727f;
		staffListBoxStartX = screenWidth * .02173f;
		staffListBoxStartY = screenHeight * .0258f;
		staffListBoxGapY = screenHeight * .0258f;	
		
		backButBoxWidth = screenWidth * .06976f;
		backButBoxHeight = screenHeight * .0387f;
		backButBoxStartX = screenWidth * .06976f;
		backButBoxStartY = screenHeight * .0258f;
		
		mailQuickButStartY = .03896f * screenHeight;
		
		
		topBarWidth = screenWidth;
		topBarHeight = screenHeight * .09032f;
		
		m01Width = screenWidth * 1f;
		m01Height = screenHeight * .10246f;
		m01StartX = screenWidth * .36781f;
		m01StartY = screenHeight * .07142f;
		m01GapY = screenHeight * .25315f;
		
		m02Width = screenWidth * 1f;
		m02Height = screenHeight * .10246f;
		m02StartX = screenWidth * .36781f;
		m02StartY = screenHeight * .11688f;
		m02GapY = screenHeight * .25315f;
		
		m03Width = screenWidth * 1f;
		m03Height = screenHeight * .10246f;
		m03StartX = screenWidth * .36781f;
		m03StartY = screenHeight * .14935f;
		m03GapY = screenHeight * .25315f;
		
		i01Width = screenWidth * 1f;
		i01Height = screenHeight * .10246f;
		i01StartX = screenWidth * .41379f;
		i01StartY = screenHeight * .14285f;
		
		i02Width = screenWidth * 1f;
		i02Height = screenHeight * .02298f;
		i02StartX = screenWidth * .5862f;
		i02StartY = screenHeight * .20454f;
		i02GapY = screenHeight * .02272f;
		
		i03Width = screenWidth * 1f;
		i03Height = screenHeight * .02948f;
		i03StartX = screenWidth * .40229f;
		i03StartY = screenHeight * .37142f;
		i03GapY = screenHeight * .05064f;
		
		
		backgroundRec = new Rect(0f,0f,screenWidth,screenHeight);
		
		topBarRec = new Rect(0,0,topBarWidth,topBarHeight);
		backButRec = new Rect(backButBoxStartX,backButBoxStartY, backButBoxWidth, backButBoxHeight);
		
		refreshButRec = new Rect(.80459f*screenWidth,.02597f *screenHeight,.05172f*screenWidth,.02922f *screenHeight);	
		infoButRec = new Rect(.88505f*screenWidth,.02597f*screenHeight,.05172f*screenWidth,.02922f*screenHeight);
		mailButRec = new Rect(.82758f * screenWidth,.02597f *screenHeight,.10344f *screenWidth,.03896f*screenHeight);
		
		mailQuickButRec = new Rect[DataSorting.fileLenght];
		
		
		staffListBoxRec = new Rect[DataSorting.fileLenght];

		m01Rec = new Rect[DataSorting.fileLenght];
		
		m02Rec = new Rect[DataSorting.fileLenght];
		
		m03Rec = new Rect[DataSorting.fileLenght];
		
		
		
		
		for(int a=0;a<DataSorting.fileLenght;a++)
		{
			mailQuickButRec[a] = new Rect(.87205f*screenWidth,mailQuickButStartY,.09195f*screenWidth,.03246f*screenHeight);		
			mailQuickButStartY += staffListBoxGapY + staffListBoxHeight;
			
		}
		
		for(int a=0;a<DataSorting.fileLenght;a++)
		{
			staffListBoxRec[a] = new Rect(staffListBoxStartX,staffListBoxStartY,staffListBoxWidth,staffListBoxHeight);
			staffListBoxStartY += staffListBoxGapY + staffListBoxHeight;	
			scrollRectHeight += staffListBoxGapY + staffListBoxHeight;
			if(a == DataSorting.fileLenght-1)
			{
				scrollRectHeight += staffListBoxGapY;
			}
		}
		
		
		for(int a=0;a<DataSorting.fileLenght;a++)
		{
			m01Rec[a] = new Rect(m01StartX,m01StartY,m01Width,m01Height);
			m01StartY += m01GapY;
		}
		
		for(int a=0;a<DataSorting.fileLenght;a++)
		{
			m02Rec[a] = new Rect(m02StartX,m02StartY,m02Width,m02Height);
			m02StartY += m02GapY;
		}
		
		for(int a=0;a<DataSorting.fileLenght;a++)
		{
			m03Rec[a] = new Rect(m03StartX,m03StartY,m03Width,m03Height);
			m03StartY += m03GapY;
		}
		
		for(int a=0;a<=2;a++)
		{
			i02Rec[a] = new Rect(i02StartX,i02StartY,i02Width,i02Height);
			i02StartY += i02GapY;
		}
		
		for(int a=0;a<=7;a++)
		{
			i03Rec[a] = new Rect(i03StartX,i03StartY,i03Width,i03Height);
			i03StartY += i03GapY;
		}
		
		i01Rec = new Rect(i01StartX,i01StartY,i01Width,i01Height);
		
		
		scrollPos = new Vector2(0f, 0f);
		
		scrollRect = new Rect(0f,topBarHeight,screenWidth,screenHeight-topBarHeight);
		scrollViewRect = new Rect (0, 0, screenWidth, scrollRectHeight);		
		
	}

}

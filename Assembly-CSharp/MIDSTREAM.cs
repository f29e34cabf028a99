using UnityEngine;

 /// <summary>
 /// Edit-button handler for the subject-codes card. Its open flag is checked by the other menus
 /// before they open.
 /// </summary>
 public class MIDSTREAM : MonoBehaviour 
{
	bool canOpenMenu = false;
	public static bool mIDSTREAMIsOpen = false;
	float downTime = 0;

	void Start () 
	{
		
	}
	
	void Update () 
	{
		
	}
	void OnGUI()  
	{
		if(FullSetup.mIDSTREAMEditButRec.Contains(Event.current.mousePosition + FullSetup.scrollPos))
		{
			if(Input.GetMouseButtonDown(0))
			{
				downTime += Time.deltaTime;
			}
			if(Input.GetMouseButtonUp(0))
			{
				if(downTime > ScreenInfo.touchTapTime)
				{
					// While set, the other menus refuse to open; a second tap clears it again.
					mIDSTREAMIsOpen = !mIDSTREAMIsOpen;
					IsOpenIsTrue();
					downTime = 0;
				}
			}
		}
		if(mIDSTREAMIsOpen)
		{
		}
	}
	public void IsOpenIsTrue()
	{
	}
}

/*
 * Toggles the shared classroomsIsOpen flag when a tap is released over FullSetup's classrooms edit
 * button, and logs on each GUI pass while the flag is set.
 */
using UnityEngine;

 public class ClassroomsSetup : MonoBehaviour 
{
	bool canOpenMenu = false;
	public static bool classroomsIsOpen = false;
	float downTime = 0;

	void Start () 
	{
		
	}
	
	void Update ()
	 {

	}
	void OnGUI()  
	{
		if(FullSetup.classroomsEditButRec.Contains(Event.current.mousePosition + FullSetup.scrollPos))
		{
			if(Input.GetMouseButtonDown(0))
			{
				// downTime is reset only after a toggle, so presses too short to toggle add up.
				downTime += Time.deltaTime;
			}
			if(Input.GetMouseButtonUp(0))
			{
				if(downTime > ScreenInfo.touchTapTime)
				{
					// A second tap clears the flag again, so the other menus can open.
					classroomsIsOpen = !classroomsIsOpen;
					IsOpenIsTrue();
					downTime = 0;
				}
			}
		}
		if(classroomsIsOpen)
		{
			print("Classroom is open");
		}
	}
	public void IsOpenIsTrue()
	{
	}
}

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Opens on a held tap of its edit button. There is no menu-exclusivity check here, and nothing is
/// drawn while it is open.
/// </summary>
public class SubstitutionSetup : MonoBehaviour 
{
	public static bool substitutionIsOpen = false;

	bool canOpenMenu = false;

	float downTime;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnGUI()
	{
		if(FullSetup.substitutionEditButRec.Contains(Event.current.mousePosition + FullSetup.scrollPos))
		{
			if(Input.GetMouseButtonDown(0))
			{
				downTime += Time.deltaTime;
			}
			if(Input.GetMouseButtonUp(0) && downTime > ScreenInfo.touchTapTime)
			{
				// A second tap clears this flag again.
				substitutionIsOpen = !substitutionIsOpen;
				IsOpenIsTrue();
				downTime = 0;
			}
		}

		if(substitutionIsOpen == true)
		{
		}
	}

	public void IsOpenIsTrue()
	{

	}
}

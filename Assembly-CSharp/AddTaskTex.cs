/*
 * Copies textures assigned in the Inspector on this component into static fields during Start, so
 * other scripts can draw them through the class without a reference to the instance. The static
 * fields stay null until Start has run, and slot 0 of each static array is never filled.
 */
using UnityEngine;

public class AddTaskTex : MonoBehaviour 
{
	public Texture2D addTaskPOBackroundPublic;
	public Texture2D addTaskPOTrianglePublic;
	public Texture2D addTaskBackgroundPublic;
	public Texture2D addTaskChangeInfoBackgroundPublic;
	public Texture2D addTaskAddNewButtonConfirmPublic; 
	/// <summary>
	/// Sized 4 so indices 1 to 3 exist. Only those three are copied, so the Inspector array needs
	/// at least 4 elements, or Start throws IndexOutOfRangeException.
	/// </summary>
	public Texture2D[] addTaskPOLabelPublic = new Texture2D[4]; 
	public Texture2D[] addTaskAddNewLabelPriorityPublic = new Texture2D[4];
	public Texture2D[] addTaskAddNewLabelPrioritySubPublic = new Texture2D[4];

	public static Texture2D addTaskPOBackround;
	public static Texture2D addTaskPOTriangle; 
	public static Texture2D addTaskBackground; 
	public static Texture2D addTaskChangeInfoBackground;
	public static Texture2D addTaskAddNewButtonConfirm; 
	public static Texture2D[] addTaskPOLabel = new Texture2D[4]; 
	public static Texture2D[] addTaskAddNewLabelPriority = new Texture2D[4];
	public static Texture2D[] addTaskAddNewLabelPrioritySub = new Texture2D[4];
	
	void Start () 
	{
		// UI
		addTaskPOBackround = addTaskPOBackroundPublic;
		addTaskPOTriangle = addTaskPOTrianglePublic;
		addTaskBackground = addTaskBackgroundPublic;
		addTaskChangeInfoBackground = addTaskChangeInfoBackgroundPublic;
		addTaskAddNewButtonConfirm = addTaskAddNewButtonConfirmPublic;

		// PRIORITY ORGANISER LABELS
		for (int index = 1; index <= 3; index++) 
		{
			// The loop starts at 1, so addTaskPOLabel[0] keeps its default of null.
			addTaskPOLabel [index] = addTaskPOLabelPublic [index];
		}

		// PRIORITY LABELS
		for (int index = 1; index <= 3; index++) 
		{
			addTaskAddNewLabelPriority[index] = addTaskAddNewLabelPriorityPublic[index];
			addTaskAddNewLabelPrioritySub[index] = addTaskAddNewLabelPrioritySubPublic[index];
		}
	}
}

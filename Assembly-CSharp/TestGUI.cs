/*
 * Draws one button. Each click creates an Android Java object by class name and calls its static
 * sendNotification with three strings and 5.
 */
using UnityEngine;

public class TestGUI : MonoBehaviour
{
	void OnGUI ()
	{
		if (GUI.Button (new Rect (5, 5, 300, 100), "Send Notification in 5 seconds"))
		{
			AndroidJavaObject notifier = new AndroidJavaObject("com.zeljkosassets.notifications.Notifier");
			
			notifier.CallStatic("sendNotification", new object[] {"Test Name", "Test Title", "Test Label", 5});
		}
	}
}

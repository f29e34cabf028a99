/*
 * Unity component whose Start and Update hooks do nothing.
 */
using UnityEngine;

public class AppManager : MonoBehaviour 
{
	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
}

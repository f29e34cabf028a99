/*
 * Switches console output to UTF-8 on start and prints a string with a non-ASCII character.
 */
using UnityEngine;

using System;
using System.Text;

public class EncodingTest : MonoBehaviour {

	void Start () {

		System.Console.OutputEncoding = System.Text.Encoding.UTF8;

		print ("√+234");
		
	}



	void Update () {
		
	}

	void OnGUI () {

	
	}
}

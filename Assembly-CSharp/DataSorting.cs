/*
 * Loads staff records from a comma-separated text file in persistentDataPath into the static
 * teacherData table that MainUI reads. Awake parses a cached file at once; when none exists,
 * Update asks the UploadAndDownload component to fetch one, and the saved-to-disk callback parses
 * it, sets MainUI.reloadDat and reloads scene 0. ReadData must run before SortData, because it
 * fills unsortedData and allocates one teacherData slot per line.
 */
using UnityEngine;
using System.IO;
using System;
using System.Collections.Generic;

public class DataSorting : MonoBehaviour
{

	public string url = "http://staffdata.example/StaffData.txt";

	string fileName = "StaffData.txt";
	string filePath = string.Empty;

	public static bool refresh = false;
	public static bool refreshDone = false;

	public UploadAndDownload downloader;

	public static bool refreshEx;
	public static bool refreshNo;

	public static int fileLenght;

	string[] unsortedData;

	public static string[] newDat = new string[12];

	StreamReader dataReader;

	public static List<string>[] teacherData;

	void ReadData()
	{
	// The file is read once to count lines and then again line by line; an empty file gives
	// fileLenght 0 and no rows.
	fileLenght = System.IO.File.ReadAllLines(filePath).Length;

	dataReader = new StreamReader(filePath);

	unsortedData = new string[fileLenght];

		{
			for(int a = 0;a < fileLenght; a++)
			{
				unsortedData[a] = dataReader.ReadLine();
			}
		dataReader.Close();

		teacherData = new List<string>[fileLenght];
		}
	}

	void SortData()
	{
		{
			for(int a=0;a<fileLenght;a++)
			{
				// A plain comma split with no quoting, so fields past index 10 are dropped and
				// padded slots hold null: for "a,b,c", indices 3 to 10 are null.
				newDat = unsortedData[a].Split(',');
				// A blank or short line gets empty fields up to the eleven read below.
				Array.Resize(ref newDat, Math.Max(newDat.Length, 11));
				teacherData[a] = new List<string>();
				teacherData[a].Add(newDat[0]);
				teacherData[a].Add(newDat[1]);
				teacherData[a].Add(newDat[2]);
				teacherData[a].Add(newDat[3]);
				teacherData[a].Add(newDat[4]);
				teacherData[a].Add(newDat[5]);
				teacherData[a].Add(newDat[6]);
				teacherData[a].Add(newDat[7]);
				teacherData[a].Add(newDat[8]);
				teacherData[a].Add(newDat[9]);
				teacherData[a].Add(newDat[10]);
			}
		}
	}

	void RetrieveData()
	{

			downloader.downloadDirectory = Application.persistentDataPath;
			downloader.Download(url, true, false);

	}


	// Use this for initialization
	void Awake ()
	{
			// Assigned, not added: the events are static and outlive a reloaded scene.
			UploadAndDownload.onDownloadCompleteInvoker = OnDownloadComplete;
			UploadAndDownload.onSavedInvoker = OnSavedToDisk;

			filePath = Application.persistentDataPath + "/" +fileName;

			if (!File.Exists(filePath))
			{
			refreshNo = true;
			refreshEx = false;
			}

			if (File.Exists(filePath))
			{
			refreshNo = false;
			refreshEx = true;
			}

		if (refreshEx)
		{
			ReadData();
			SortData();
			refreshEx = false;
		}



	}

	void OnDownloadComplete(UploadAndDownload.Data data)
	{
		refreshEx = true;
	}
	

	void OnSavedToDisk(string path)
	{


		filePath = path;
		ReadData();
		SortData();
		// MainUI's Update sees this flag and rebuilds its per-row layout from the new fileLenght.
		MainUI.reloadDat = true;
		Application.LoadLevel(0);
	}

	// Update is called once per frame
	void Update ()
	{
		if (refreshNo)
		{
			RetrieveData();
			refreshNo = false;
		}

		if (refresh)
		{
			RetrieveData();
			refresh = false;
		}
	}
}

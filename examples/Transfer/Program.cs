// One short example of the UploadAndDownload component:
//   dotnet run --project examples/Transfer -- DOWNLOAD_URL SAVE_DIR UPLOAD_URL FILE
// downloads DOWNLOAD_URL with auto-save into SAVE_DIR, then uploads FILE to UPLOAD_URL, running
// frames until each ends and printing each event.
using System;
using System.Threading;
using UnityEngine;

public static class Program
{
	static UploadAndDownload transfer;

	public static int Main(string[] args)
	{
		if (args.Length < 4)
		{
			Console.Error.WriteLine("usage: Transfer DOWNLOAD_URL SAVE_DIR UPLOAD_URL FILE");
			return 2;
		}
		Host.Load(index => transfer = new GameObject("Transfer").AddComponent<UploadAndDownload>(), 0);
		UploadAndDownload.onProgress += progress => Console.WriteLine("progress " + progress);
		UploadAndDownload.onDownloadComplete += data => Console.WriteLine("complete " + data.url + " (" + data.bytes.Length + " bytes)");
		UploadAndDownload.onSaved += path => Console.WriteLine("saved " + path);
		UploadAndDownload.onUploadProgress += progress => Console.WriteLine("upload progress " + progress);
		UploadAndDownload.onUploadComplete += message => Console.WriteLine("upload complete " + message.Trim());
		UploadAndDownload.onError += error => Console.WriteLine("error " + error);

		transfer.downloadDirectory = args[1];
		transfer.Download(args[0], true, false);
		RunWhile(() => transfer.IsDownloading);
		transfer.UploadFile(args[2], "uploads", args[3]);
		RunWhile(() => transfer.IsUploading);
		return 0;
	}

	static void RunWhile(Func<bool> busy)
	{
		do
		{
			Thread.Sleep(1000 / 60);
			Host.RunFrame();
		} while (busy());
	}
}

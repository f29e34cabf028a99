/*
 * Runs UploadAndDownload against the class's shared stub server, in a scene that holds only that
 * component, and records each of its static events as a line in events. xUnit builds a new
 * instance for every test, so each test starts the scene afresh, loads the transfer object and
 * subscribes again. The tests then start a transfer and run frames until neither a download nor an
 * upload is running.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

public class TransferTests : IClassFixture<Server>
{
	readonly Server server;
	UploadAndDownload transfer;
	readonly List<string> events = new List<string>();

	public TransferTests(Server server)
	{
		this.server = server;
		Play.Start("notify");
		// Load runs Awake on the new component, since its object is active, and keeps this builder
		// for any later level load.
		Host.Load(index => transfer = new GameObject("Transfer").AddComponent<UploadAndDownload>(), 0);
		UploadAndDownload.onProgress += progress => events.Add("progress");
		UploadAndDownload.onDownloadComplete += data => events.Add("complete " + data.text.Split('\n')[0]);
		UploadAndDownload.onSaved += path => events.Add("saved " + path);
		UploadAndDownload.onUploadProgress += progress => events.Add("upload progress");
		UploadAndDownload.onUploadComplete += message => events.Add("upload complete " + message.Trim());
		UploadAndDownload.onError += error => events.Add("error " + error.Split('\n')[0]);
	}

	void RunUntilIdle()
	{
		Play.Until(() => !transfer.IsDownloading && !transfer.IsUploading);
	}

	[Fact]
	public void DownloadWithAutoSaveRaisesProgressCompleteAndSaved()
	{
		string folder = Play.NewFolder();
		transfer.downloadDirectory = folder;
		transfer.Download(server.url + "/StaffData.txt", true, false);
		Host.RunFrame();
		RunUntilIdle();

		string saved = Path.Combine(folder, "StaffData.txt");
		// With progress lines dropped, the rest must be exactly the file's first line and then the
		// saved path, in that order.
		Assert.Equal(new[] { "complete Smith,John,Mr,john.smith@school.example,Mathematics,Head of Mathematics,Room 12,Grade 12,Mon-Fri 07:30-15:00,012 345 6789,Chess club", "saved " + saved }, events.Where(e => e != "progress"));
		Assert.Contains("progress", events);
		Assert.Equal(File.ReadAllBytes(Path.Combine(server.root, "StaffData.txt")), File.ReadAllBytes(saved));
		Assert.Null(transfer.DownloadedData.texture);

		transfer.Download(saved, false, true);
		RunUntilIdle();
		Assert.Equal(File.ReadAllBytes(saved), transfer.DownloadedData.bytes);
	}

	[Fact]
	public void UploadOfAFileAndOfBytesReachTheServer()
	{
		string file = Path.Combine(Play.NewFolder(), "notes.txt");
		File.WriteAllText(file, "file body");
		transfer.UploadFile(server.url + "/upload", "uploads", file);
		Host.RunFrame();
		RunUntilIdle();
		transfer.UploadBytes(server.url + "/upload", "uploads/bytes", "raw.bin", Encoding.UTF8.GetBytes("byte body"));
		RunUntilIdle();

		Assert.Equal("file body", File.ReadAllText(Path.Combine(server.root, "uploads", "notes.txt")));
		Assert.Equal("byte body", File.ReadAllText(Path.Combine(server.root, "uploads", "bytes", "raw.bin")));
		// The server answers with Saved and the path under its root, such as Saved
		// uploads/notes.txt for the file. Both paths begin with uploads, so the prefix matches
		// whatever separator the system uses.
		Assert.Equal(2, events.Count(e => e.StartsWith("upload complete Saved uploads")));
		Assert.Contains("upload progress", events);
	}

	[Fact]
	public void ASecondTransferWhileOneRunsIsRefused()
	{
		transfer.downloadDirectory = Play.NewFolder();
		transfer.Download(server.url + "/StaffData.txt", true, false);
		// The second Download and the UploadBytes both come while the first download runs, so each
		// is refused with the same message, the upload included, and only one file is saved.
		transfer.Download(server.url + "/StaffData.txt", true, false);
		transfer.UploadBytes(server.url + "/upload", "uploads", "raw.bin", new byte[1]);
		RunUntilIdle();

		Assert.Equal(2, events.Count(e => e == "error Another downloading is in progress."));
		Assert.Single(events, e => e.StartsWith("saved "));
	}

	[Fact]
	public void AMissingFileToUploadIsAnError()
	{
		transfer.UploadFile(server.url + "/upload", "uploads", Path.Combine(Play.NewFolder(), "missing.txt"));

		// The error comes within UploadFile itself, before any frame runs, and no upload starts.
		Assert.Equal(new[] { "error Error in file reading" }, events);
		Assert.False(transfer.IsUploading);
	}

	[Fact]
	public void ANotFoundIsRaisedOnceAndARetrySucceeds()
	{
		transfer.downloadDirectory = Play.NewFolder();
		transfer.Download(server.url + "/Missing.txt", true, false);
		RunUntilIdle();
		// Extra frames after the failure must not raise the error again.
		Play.Run("wait 2");
		Assert.Equal(new[] { "error 404 Not Found" }, events.Where(e => e != "progress"));

		// A retry after the 404 is accepted, so the failure left no transfer marked as running.
		transfer.Download(server.url + "/StaffData.txt", true, false);
		RunUntilIdle();
		Assert.Contains(events, e => e.StartsWith("saved "));
	}
}

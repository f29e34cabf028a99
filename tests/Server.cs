using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;

/// <summary>The stub web server on a free loopback port, serving a copy of its StaffData.txt.</summary>
public class Server : IDisposable
{
	public readonly string root = Path.Combine(Path.GetTempPath(), "stub-server", Guid.NewGuid().ToString("N"));
	public readonly string url;
	readonly WebApplication app;

	public Server()
	{
		Directory.CreateDirectory(root);
		File.Copy(Path.Combine(AppContext.BaseDirectory, "data", "StaffData.txt"), Path.Combine(root, "StaffData.txt"));
		app = StubServer.Build(new[] { "--urls", "http://127.0.0.1:0", "--root", root, "--Logging:LogLevel:Default=Warning" });
		app.StartAsync().Wait();
		url = app.Urls.First();
	}

	public void Dispose()
	{
		app.StopAsync().Wait();
	}
}

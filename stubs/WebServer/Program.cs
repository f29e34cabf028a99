// Stand-in for the staff data server and for an upload server, on loopback:
//   dotnet run --project stubs/WebServer -- --urls http://127.0.0.1:PORT --root DIR
// A GET serves the files under DIR (by default the data folder beside this file, which holds
// StaffData.txt). A POST of the form UploadAndDownload sends (fields path and frameCount, file part
// file) saves the file as DIR/path/filename and answers a line naming what it saved.
using Microsoft.Extensions.FileProviders;

StubServer.Build(args).Run();

public static class StubServer
{
	public static WebApplication Build(string[] args)
	{
		WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
		string root = Path.GetFullPath(builder.Configuration["root"] ?? Path.Combine(AppContext.BaseDirectory, "data"));
		Directory.CreateDirectory(root);
		WebApplication app = builder.Build();
		app.UseStaticFiles(new StaticFileOptions
		{
			FileProvider = new PhysicalFileProvider(root),
			ServeUnknownFileTypes = true
		});
		// What no file answers: a POST is an upload, anything else is not found.
		app.Run(async context =>
		{
			if (context.Request.Method != "POST")
			{
				context.Response.StatusCode = 404;
				return;
			}
			IFormCollection form = await context.Request.ReadFormAsync();
			IFormFile file = form.Files["file"];
			if (file == null)
			{
				context.Response.StatusCode = 400;
				await context.Response.WriteAsync("No file part named file.\n");
				return;
			}
			string folder = Path.Combine(root, form["path"].ToString());
			Directory.CreateDirectory(folder);
			string saved = Path.Combine(folder, Path.GetFileName(file.FileName));
			using (FileStream stream = File.Create(saved))
				await file.CopyToAsync(stream);
			await context.Response.WriteAsync("Saved " + Path.GetRelativePath(root, saved) + " (" + file.Length + " bytes, frame " + form["frameCount"] + ")\n");
		});
		return app;
	}
}

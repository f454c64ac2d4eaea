// Stand-in for the game's house-ad server (not the server itself): serves a folder over HTTP on
// 127.0.0.1 at a free port. Its Adverts folder holds blank placeholder images and the ad's link.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

public sealed class AdServer : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	readonly string root;

	/// <summary>Serves the folder, by default the one beside this assembly that holds Adverts/.</summary>
	public AdServer(string folder = null)
	{
		root = Path.GetFullPath(folder ?? AppContext.BaseDirectory);
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		Address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
		listener.Prefixes.Add(Address);
		listener.Start();
		Task.Run(Serve);
	}

	/// <summary>The server's address, ending in '/'.</summary>
	public string Address { get; }

	async Task Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try { context = await listener.GetContextAsync(); }
			catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException) { return; }
			var path = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/')));
			if (path.StartsWith(root) && File.Exists(path))
			{
				var body = File.ReadAllBytes(path);
				context.Response.ContentLength64 = body.Length;
				await context.Response.OutputStream.WriteAsync(body);
			}
			else context.Response.StatusCode = 404;
			context.Response.Close();
		}
	}

	public void Dispose() => listener.Close();
}

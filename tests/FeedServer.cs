namespace MinecraftModule.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;
	using System.Text;
	using System.Threading.Tasks;

	/// <summary>
	/// Serves the example's feed files on 127.0.0.1 as python's http.server does in the README, a
	/// folder's index.html for its path, except that a replaced path gives its own body, or not
	/// found where that body is null.
	/// </summary>
	public sealed class FeedServer : IDisposable
	{
		public readonly string Address;
		private readonly HttpListener listener = new HttpListener();
		private readonly Dictionary<string, string> replaced;

		public FeedServer(Dictionary<string, string> replaced)
		{
			this.replaced = replaced;
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Address = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
			probe.Stop();
			listener.Prefixes.Add(Address);
			listener.Start();
			Task.Run(Serve);
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}

				string path = context.Request.Url.AbsolutePath;
				string file = Path.Combine(AppContext.BaseDirectory, "feeds", path.TrimStart('/'), path.EndsWith("/") ? "index.html" : "");
				string body = replaced.ContainsKey(path) ? replaced[path] : File.Exists(file) ? File.ReadAllText(file) : null;
				if (body == null)
				{
					context.Response.StatusCode = 404;
				}
				else
				{
					byte[] bytes = Encoding.UTF8.GetBytes(body);
					context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				}
				context.Response.Close();
			}
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}

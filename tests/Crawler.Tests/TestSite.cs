using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Crawler.Tests
{
	/// <summary>
	/// A small web site on 127.0.0.1 for the tests: each path answers with the status, content
	/// type, headers and body given for it; any other path answers 404. Requests are recorded.
	/// </summary>
	public sealed class TestSite : IDisposable
	{
		public class Page
		{
			public int Status = 200;
			public string ContentType = "text/html";
			public byte[] Body = new byte[0];
			public Dictionary<string, string> Headers = new Dictionary<string, string>();
			/// <summary>Milliseconds to wait before answering.</summary>
			public int Delay;
		}

		private readonly HttpListener listener = new HttpListener();
		private readonly Dictionary<string, Page> pages = new Dictionary<string, Page>();
		public readonly List<string> Requests = new List<string>();
		public readonly string Root;

		public TestSite()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			this.Root = "http://127.0.0.1:" + port + "/";
			this.listener.Prefixes.Add(this.Root);
			this.listener.Start();
			new Thread(this.Serve) { IsBackground = true }.Start();
		}

		public Page Add(string path, string body, string contentType = "text/html", int status = 200)
		{
			Page page = new Page { Status = status, ContentType = contentType, Body = Encoding.UTF8.GetBytes(body) };
			lock (this.pages)
			{
				this.pages[path] = page;
			}
			return page;
		}

		public Page Redirect(string path, string target, int status = 302)
		{
			Page page = this.Add(path, "", "text/html", status);
			page.Headers["Location"] = target;
			return page;
		}

		private void Serve()
		{
			while (this.listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = this.listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				string path = context.Request.Url.AbsolutePath;
				Page page;
				lock (this.pages)
				{
					this.Requests.Add(path);
					this.pages.TryGetValue(path, out page);
				}
				if (page != null && page.Delay > 0)
				{
					Thread.Sleep(page.Delay);
				}
				try
				{
					if (page == null)
					{
						context.Response.StatusCode = 404;
					}
					else
					{
						context.Response.StatusCode = page.Status;
						context.Response.ContentType = page.ContentType;
						foreach (KeyValuePair<string, string> header in page.Headers)
						{
							context.Response.Headers[header.Key] = header.Value;
						}
						context.Response.ContentLength64 = page.Body.Length;
						context.Response.OutputStream.Write(page.Body, 0, page.Body.Length);
					}
					context.Response.Close();
				}
				catch (Exception)
				{
				}
			}
		}

		public void Dispose()
		{
			this.listener.Close();
		}
	}
}

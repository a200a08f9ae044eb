using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Crawler
{
	/// <summary>
	/// FTP request: logs in on a control connection, asks the size of the file, opens a passive
	/// data connection and starts the retrieval. The returned SpiderResponse reads the data socket.
	/// </summary>
	public class SpiderConnection : WebRequest
	{
		protected Uri requestUri;
		protected ICredentials credentials;
		protected IWebProxy proxy;
		protected int timeout = 100000;
		protected long contentLength = -1L;
		protected TcpClient controlClient;
		protected StreamReader controlReader;
		protected NetworkStream controlStream;
		protected Socket dataSocket;

		public SpiderConnection(Uri uri)
		{
			this.requestUri = uri;
		}

		public override Uri RequestUri
		{
			get { return requestUri; }
		}

		/// <summary>
		/// The size the server reports for the file, or -1 when it gives none.
		/// </summary>
		public override long ContentLength
		{
			get { return contentLength; }
			set { contentLength = value; }
		}

		public override ICredentials Credentials
		{
			get { return credentials; }
			set { credentials = value; }
		}

		/// <summary>
		/// Kept for callers that set it; the FTP connection is made directly.
		/// </summary>
		public override IWebProxy Proxy
		{
			get { return proxy; }
			set { proxy = value; }
		}

		/// <summary>
		/// Send and receive timeout of both connections, in milliseconds.
		/// </summary>
		public override int Timeout
		{
			get { return timeout; }
			set { timeout = value; }
		}

		public override WebResponse GetResponse()
		{
			try
			{
				controlClient = new TcpClient(requestUri.Host, requestUri.Port);
				controlClient.ReceiveTimeout = timeout;
				controlClient.SendTimeout = timeout;
				controlStream = controlClient.GetStream();
				controlReader = new StreamReader(controlStream, Encoding.ASCII);
				ExpectReply(220);

				NetworkCredential credential = credentials as NetworkCredential;
				string user = (credential == null || credential.UserName.Length == 0) ? "anonymous" : credential.UserName;
				string password = (credential == null || credential.UserName.Length == 0) ? "anonymous@" : credential.Password;
				int code = SendCommand("USER " + user);
				if (code == 331)
				{
					code = SendCommand("PASS " + password);
				}
				if (code != 230 && code != 202)
				{
					throw new WebException(lastReply);
				}

				if (SendCommand("TYPE I") != 200)
				{
					throw new WebException(lastReply);
				}

				string path = Uri.UnescapeDataString(requestUri.AbsolutePath);
				// 213 carries the size; a server without SIZE leaves the length unknown.
				if (SendCommand("SIZE " + path) == 213)
				{
					contentLength = long.Parse(lastReply.Substring(4).Trim());
				}

				OpenDataConnection();

				code = SendCommand("RETR " + path);
				if (code != 150 && code != 125)
				{
					throw new WebException(lastReply);
				}
				return new SpiderResponse(this);
			}
			catch
			{
				CloseConnection();
				throw;
			}
		}

		/// <summary>
		/// PASV answers "227 ... (h1,h2,h3,h4,p1,p2)"; the data socket connects to that address.
		/// </summary>
		protected void OpenDataConnection()
		{
			if (SendCommand("PASV") != 227)
			{
				throw new WebException(lastReply);
			}
			int start = lastReply.IndexOf('(');
			int end = lastReply.IndexOf(')', start + 1);
			string[] parts = lastReply.Substring(start + 1, end - start - 1).Split(',');
			IPAddress address = IPAddress.Parse(parts[0] + "." + parts[1] + "." + parts[2] + "." + parts[3]);
			int port = int.Parse(parts[4]) * 256 + int.Parse(parts[5]);

			dataSocket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			dataSocket.ReceiveTimeout = timeout;
			dataSocket.SendTimeout = timeout;
			SystemHelpers.ConnectSocket(dataSocket, new IPEndPoint(address, port), 0, 0);
		}

		protected string lastReply;

		protected int SendCommand(string command)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(command + "\r\n");
			controlStream.Write(bytes, 0, bytes.Length);
			return ReadReply();
		}

		protected void ExpectReply(int expected)
		{
			if (ReadReply() != expected)
			{
				throw new WebException(lastReply);
			}
		}

		/// <summary>
		/// Reads one reply; a multi-line reply "nnn-" ends at the line that starts with "nnn ".
		/// </summary>
		protected int ReadReply()
		{
			string line = controlReader.ReadLine();
			if (line == null || line.Length < 3)
			{
				throw new WebException(line);
			}
			if (line.Length > 3 && line[3] == '-')
			{
				string end = line.Substring(0, 3) + " ";
				while (!line.StartsWith(end))
				{
					line = controlReader.ReadLine();
					if (line == null)
					{
						throw new WebException(lastReply);
					}
				}
			}
			lastReply = line;
			return int.Parse(line.Substring(0, 3));
		}

		public Socket GetSocket()
		{
			return dataSocket;
		}

		public override void Abort()
		{
			CloseConnection();
		}

		/// <summary>
		/// Closes the data connection and then the control connection; either may already be
		/// closed.
		/// </summary>
		public void CloseConnection()
		{
			if (dataSocket != null)
			{
				try
				{
					dataSocket.Close();
				}
				catch
				{
				}
				dataSocket = null;
			}
			if (controlClient != null)
			{
				try
				{
					controlClient.Close();
				}
				catch
				{
				}
				controlClient = null;
			}
		}
	}
}

using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Crawler
{
	public class StringTable
	{
		// Stand-in for the hidden-string decoder: the texts are not in the tree.
		public static string DecodeString(int id, int key)
		{
			return "#" + (id ^ key);
		}

		public static void ExecuteAndSignal(object state, bool timedOut)
		{
			AsyncRequestState requestState = state as AsyncRequestState;

			if (timedOut)
			{
				// -1 marks a timeout, apart from EndRead's 0 at end of stream.
				requestState.ResultCode = -1;
			}
			else
			{
				try
				{
					// If EndRead throws, ResultCode keeps its earlier value.
					requestState.ResultCode = requestState.InputStream.EndRead(requestState.AsyncResult);
				}
				catch
				{
				}
			}

			// Set runs on every path, so the waiting thread always wakes.
			requestState.Completed.Set();
		}

		public class AsyncRequestState
		{
			public Stream InputStream = null;
			public int ResultCode = 0;
			public ManualResetEvent Completed = new ManualResetEvent(false);
			public IAsyncResult AsyncResult = null;

			public AsyncRequestState(Stream stream, IAsyncResult asyncResult)
			{
				this.InputStream = stream;
				this.AsyncResult = asyncResult;
			}

			internal static string ConcatStrings(string first, object second, string third, int key1, int key2)
			{
				return string.Concat(first, second, third);
			}

			internal static object GetManagementProperty(System.Management.ManagementBaseObject managementObject, string propertyName, int key1, int key2)
			{
				return managementObject[propertyName];
			}

			internal static Microsoft.Win32.RegistryKey OpenRegistrySubKey(Microsoft.Win32.RegistryKey key, string name, int key1, int key2)
			{
				return key.OpenSubKey(name);
			}

			/// <summary>
			/// The state of the page parser: the page being read, its read buffer, the queues and
			/// rules it feeds, and what the tags of the page have set so far.
			/// </summary>
			public struct JobState
			{
				public bool IsSecure;
				// The folder address of the page (or of its base tag) and the page name, against
				// which relative links are resolved.
				public string Url;
				public string Referer;
				// Reusable buffers handed out by GetTextBuffer and GetTagBuffer.
				public StringBuilder ResponseText;
				public StringBuilder HeaderText;
				public string ContentType;
				public string CharsetName;
				public Encoding TextEncoding;
				public ArrayList Links;
				// Index in the kept page bytes just after the head tag, or -1 while none was seen.
				public int ByteCount;
				// The content type of the page, written into the saved copy after the head tag.
				public string ErrorMessage;
				public byte[] ResponseBytes;
				public int StartOffset;
				public int EndOffset;
				public NetworkCredential Credential;
				public Velrinia.WebSpider.MainJobAdapter Adapter;
				public Velrinia.WebSpider.JobQueue Queue;
				public Velrinia.WebSpider.JobQueue RetryQueue;
				public Velrinia.WebSpider.ParsingConstrains ParsingRules;
				public Velrinia.WebSpider.DownloadConstrains DownloadRules;
				public bool IsRunning;
				public bool IsDone;
				// The charset and language given by the meta tags of the page.
				public string Charset;
				public string Language;
			}
		}

		public class SpiderException : Exception
		{
			public SpiderException()
			{
			}
		}

		/// <summary>
		/// Thrown when a read of the response stream times out after all its retries.
		/// </summary>
		public class ReadTimeoutException : Exception
		{
			public ReadTimeoutException()
			{
			}

			internal static Stream GetResponseStream(WebResponse response, int key1, int key2)
			{
				return response.GetResponseStream();
			}
		}

		public class CookieReader
		{
			internal static string GetDomain(Cookie cookie, int key1, int key2)
			{
				return cookie.Domain;
			}
		}

		internal static int GetListCount(ArrayList list, int key1, int key2)
		{
			return list.Count;
		}

		internal static Encoding PickEncoding(int key1, int key2)
		{
			// The XOR of the keys picks the encoding: 45 gives ASCII, and any other value gives the
			// system's default code page.
			if ((key1 ^ key2) == 45)
				return Encoding.ASCII;
			return Encoding.Default;
		}
	}
}

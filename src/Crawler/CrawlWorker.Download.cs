/*
 * Downloads one crawl job's address and routes the response by content type. Pages of one kind are
 * scanned byte by byte for tags, while other types go through the download rules in
 * ProcessResponse, which may save them to disk through SaveResponseToFile or record the link.
 * Download fills the shared state (Url, Referer, ResponseStream, counters) that ReadNextByte and
 * the tag parsing then consume. ReadNextByte refills state.ResponseBytes through a timed
 * asynchronous read. When Aborted is set, both ReadNextByte and WriteTextBytes append to
 * ContentBytes. Start prepares the shared cookie container from the project's job addresses.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using Velrinia.WebSpider;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Crawler
{
	public partial class CrawlWorker : IPausable
	{
		/// <summary>
		/// Clears the shared Cookies and loads stored cookies for each job address. The try spans
		/// the whole loop, so an address that fails to parse as a Uri ends loading for the
		/// addresses after it, and the exception is dropped.
		/// </summary>
		public static void Start(ProjectContext project)
		{
			try
			{
				TimeSpanAccumulator.ClearCookies(Cookies);

				string[] urls = project.mainJobAdapter.GetJobUrls();

				foreach (string url in urls)
				{
					TimeSpanAccumulator.LoadCookies(new Uri(url), Cookies);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Empties the read buffer: with StartOffset equal to EndOffset, the next ReadNextByte call
		/// starts a fresh read from ResponseStream.
		/// </summary>
		private void ResetCounters()
		{
			state.StartOffset = 0;
			state.EndOffset = 0;
		}

		/// <summary>
		/// Returns the next nonzero byte of the response, or -1 at the end of the stream; zero
		/// bytes are counted and skipped.
		/// </summary>
		private int ReadNextByte()
		{
			// A byte put back by the tag reader was counted and kept when it was first read, so it
			// is only returned again.
			if (PendingByte != -1)
			{
				int pending = PendingByte;
				PendingByte = -1;
				return pending;
			}

			while (true)
			{
				// Once the buffer is used up, up to BufferSize bytes are read, waiting at most
				// RequestTimeout per attempt through ExecuteAndSignal.
				if (state.StartOffset == state.EndOffset)
				{
					StringTable.AsyncRequestState request = null;
					ushort retries = MaxRetries;
					bool retry;

					do
					{
						IAsyncResult result = ResponseStream.BeginRead(state.ResponseBytes, 0, BufferSize, null, null);

						request = new StringTable.AsyncRequestState(ResponseStream, result);
						ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, new WaitOrTimerCallback(StringTable.ExecuteAndSignal), request, RequestTimeout, true);

						// ResultCode -1 marks a timed-out read and 0 the end of the stream; any
						// other value is the number of bytes read.
						request.Completed.WaitOne();

						// retry only while the read timed out and retries are left
						retry = !IsAborted && request.ResultCode == -1 && retries-- > 0;

						// retries-- > 0 tests before decrementing, so a MaxRetries of 3 allows
						// three retries and four reads in all; a set IsAborted stops retrying, and
						// the timeout below is thrown.
						if (retry)
							Thread.Sleep(ReadTimeout);
					}
					while (retry);

					if (request.ResultCode == -1)
						throw new StringTable.ReadTimeoutException();

					if (request.ResultCode == 0)
						return -1;

					state.EndOffset = request.ResultCode;
					state.StartOffset = 0;
				}

				byte value = state.ResponseBytes[state.StartOffset++];

				// These counters grow for every byte taken from the buffer, including zero bytes
				// that are skipped below.
				Attempts++;
				JobCount++;

				// With Aborted set, every byte read, zero bytes too, is also kept in ContentBytes.
				if (Aborted)
				{
					ContentBytes.Add(value);
				}

				if (value != 0)
					return value;
			}
		}

		/// <summary>
		/// Returns false without touching the response unless Aborted is set; otherwise it copies
		/// the body to its local path in 1024-byte chunks and returns true. The finally block
		/// closes the response stream, the file and any native handle even when the copy throws,
		/// and the exception then propagates.
		/// </summary>
		private bool SaveResponseToFile(WebResponse response)
		{
			if (!Aborted)
				return false;

			string fileName = GetLocalPath();

			// The name is normalized before the directory is created, so the directory matches the
			// path actually opened.
			if (IsDeepSearch)
				NormalizeName(ref fileName);

			StreamHelper.ControlCollections.EnsureDirectory(fileName);

			// open stream file for write
			IntPtr handle = IntPtr.Zero;
			// OpenFile may change fileName and hand back a native handle, which is released in the
			// finally block when nonzero.
			FileStream file = StreamHelper.ControlCollections.OpenFile(ref fileName, ref handle, FileAccess.Write, FileMode.Create);

			Stream stream = null;

			try
			{
				stream = response.GetResponseStream();

				int size = 1024;
				byte[] buffer = new byte[size];

				int count = 0;
				while ((count = stream.Read(buffer, 0, size)) > 0)
				{
					file.Write(buffer, 0, count);
				}
			}
			finally
			{
				if (stream != null)
					stream.Close();
				file.Close();

				if (handle != IntPtr.Zero)
				{
					StreamHelper.ControlCollections.CloseHandle(handle);
				}
			}

			return true;
		}

		/// <summary>
		/// With CategoryKey2, any type not starting with 'i' is saved. Otherwise a type starting
		/// with 'i' needs CategoryKey3 and is saved. Other types need CategoryKey5, CategoryKey4
		/// or, for a 'v' type, any one of five keys, and return false without them. A successful
		/// save returns true; anything else goes on to the link check.
		/// </summary>
		protected bool ProcessResponse(WebResponse response)
		{
			string contentType = response.ContentType;

			if (state.DownloadRules.HasCategory(DownloadConstrains.ResourceStrings.CategoryKey2))
			{
				if (response.ContentType[0] != 'i' && SaveResponseToFile(response))
					return true;
			}
			else if (contentType[0] == 'i')
			{
				if (!state.DownloadRules.HasCategory(DownloadConstrains.ResourceStrings.CategoryKey3))
					return false;

				if (SaveResponseToFile(response))
					return true;
			}
			else if (contentType.StartsWith(ProxyServerOptions.DecryptString(600300528, 2)))
			{
				if (!state.DownloadRules.HasCategory(DownloadConstrains.ResourceStrings.CategoryKey5))
					return false;
			}
			else if (contentType[0] != 'v')
			{
				if (!state.DownloadRules.HasCategory(DownloadConstrains.ResourceStrings.CategoryKey4))
					return false;
			}
			else if (!state.DownloadRules.HasCategory(DownloadConstrains.ResourceStrings.CategoryKey8)
				&& !state.DownloadRules.HasCategory(DownloadConstrains.ResourceStrings.CategoryKey10)
				&& !state.DownloadRules.HasCategory(DownloadConstrains.ResourceStrings.CategoryKey7)
				&& !state.DownloadRules.HasCategory(DownloadConstrains.ResourceStrings.CategoryKey6)
				&& !state.DownloadRules.HasCategory(DownloadConstrains.ResourceStrings.CategoryKey9))
			{
				return false;
			}

			// The qualifier is the extension in the response address when it has one, otherwise
			// the content subtype.
			string qualifier = LinkFilter.ExtractExtension(SizeRange.GetUriHost(response.ResponseUri, 759, 754));

			if (qualifier == null)
			{
				// use the content sub type unless it is a composite one
				int slash = contentType.IndexOf('/');
				// Example: text/html gives html, while application/xhtml+xml, or any subtype with
				// '-', gives null.
				qualifier = slash != -1 ? contentType.Substring(slash + 1) : null;

				if (qualifier != null && (qualifier.IndexOf('-') != -1 || qualifier.IndexOf('+') != -1))
					qualifier = null;
			}

			CollectionHelpers link = new CollectionHelpers(SizeRange.GetUriHost(response.ResponseUri, 720, 725), Job.description, qualifier);

			bool visited = false;
			// Only when the response address equals Job.url is the job processed in the job tree
			// and later marked visited.
			bool redirected = !SizeRange.GetUriHost(response.ResponseUri, 1000, 1005).Equals(Job.url);

			if (!redirected)
				Project.ProcessJobTreeLocked(Job);

			// result is true when ShouldCrawl returns false; then a redirected response writes its
			// final address through WriteTextBytes. Otherwise the job's own address is marked
			// visited.
			bool result = !LinkParser.ShouldCrawl(ref link, AllowedPatterns, BlockedPatterns, ref visited);

			if (result)
			{
				if (redirected)
					WriteTextBytes(Response.ResponseUri.AbsoluteUri);
			}
			else if (!redirected)
			{
				LinkParser.MarkVisited(Job.url);
			}

			return result;
		}

		/// <summary>
		/// When Aborted is set, appends the resolved address between two decoded strings to
		/// ContentBytes; each char is cast to byte, so only its low 8 bits are kept.
		/// </summary>
		protected void WriteTextBytes(string url)
		{
			if (!Aborted)
				return;

			CharEnumerator chars = PrivacyPreference.DecodeString(540450711, 7).GetEnumerator();
			while (chars.MoveNext())
			{
				ContentBytes.Add((byte)chars.Current);
			}

			chars = ResolveRelativeUrl(url, false).GetEnumerator();
			while (chars.MoveNext())
			{
				ContentBytes.Add((byte)chars.Current);
			}

			chars = SpiderResponse.DecodeString(1548445638, 5).GetEnumerator();
			while (chars.MoveNext())
			{
				ContentBytes.Add((byte)chars.Current);
			}
		}

		/// <summary>
		/// Fetches url, hands the body to a handler chosen by content type, then closes the
		/// streams.
		/// </summary>
		protected void Download(string url)
		{
			while (true)
			{
				Attempts = 0;
				ContentLength = -1L;
				Response = WebRequestHelper.SendWithRetries(ref Request, url, state.Credential, Proxy, 0L, 0L, RequestTimeout, (int)MaxRetries, ReadTimeout, AcceptCookies, Cookies);

				if ((object)Response != null)
					break;

				// retry a start address without its trailing slash
				if (url[url.Length - 1] != '/' || !Project.mainJobAdapter.HasJob(Job))
				{
					// The loop ends because each pass drops one slash: "a//" is tried as "a/" and
					// then "a", whose next failure throws.
					throw new WebException(StringTable.DecodeString(1548161183, 3) + url);
				}

				url = url.Substring(0, url.Length - 1);
			}

			ContentLength = Response.ContentLength;
			// A length of -1 is carried into Job.size unchanged.
			Job.size = (int)ContentLength;

			if (Job is Job2)
			{
				Job2 job = (Job2)Job;

				try
				{
					job.type = Response.ContentType;
				}
				catch { }

				// The first download records the header; later ones compare it and, when
				// unchanged, stop before any parsing.
				if (job.lastModified == null)
				{
					job.lastModified = Response.Headers[PrivacyPreference.DecodeString(540448840, 3)];
				}
				else
				{
					string lastModified = Response.Headers[PrivacyPreference.DecodeString(540448844, 7)];

					// file not changed since last download
					if (job.lastModified == lastModified)
					{
						CloseStreams();
						return;
					}

					job.lastModified = lastModified;
				}
			}

			// Base directory and referer come from the final response address, which can differ
			// from url after a redirect.
			state.Url = UrlHelper.GetBaseDirectory(SizeRange.GetUriHost(Response.ResponseUri, 24, 29));
			state.Referer = UrlHelper.ExtractAfterDelimiter(SizeRange.GetUriHost(Response.ResponseUri, 338, 343), '/');

			SetPathSegments(url);
			ResponseStream = Response.GetResponseStream();

			// A null content type skips every handler and only closes the streams.
			if (Response.ContentType != null)
			{
				if (Response.ContentType.IndexOf(LoginForm.DecodeString(1304427820, 1)) != -1)
				{
					ProcessJobUrl();
				}
				else if (Response.ContentType.LastIndexOf(MainPresenter.StatusWorker.LookupText(61049644, 5)) != -1)
				{
					ParseStartPage();
				}
				else if (!Response.ContentType.StartsWith(OptionsForm2.DecodeSecondString(338548576, 6)))
				{
					ProcessResponse(Response);
				}
				else
				{
					state.ErrorMessage = Response.ContentType;

					// scan the page byte by byte for tags
					int value;
					// Each '<' starts a tag, which ReadTagName and ParseLinks handle before the
					// byte scan resumes.
					while ((value = ReadNextByte()) != -1)
					{
						if (value == '<')
						{
							PathFlag tag = ReadTagName();
							ParseLinks(ref tag);
						}
					}
				}
			}

			CloseStreams();
		}

		/// <summary>
		/// Only in deep search: rewrites the save path of url and splits it on '/' into
		/// BaseSegments; a null result keeps the previous segments.
		/// </summary>
		private void SetPathSegments(string url)
		{
			if (!IsDeepSearch)
				return;

			string path = RewriteLink(ResolveSavePath(url, SaveMode),
				SpiderResponse.DecodeString(1548444463, 8), false, true, '/',
				Mirroring);

			if (path != null)
			{
				BaseSegments = path.Split(new char[] { '/' });
			}
		}
	}
}

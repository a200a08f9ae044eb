/*
 * Builds and sends crawler web requests, applying byte ranges, credentials, a proxy and cookies,
 * retrying on failure and following redirects by hand. SendWithRetries creates a fresh request on
 * each pass of its loop. For HTTP it turns off automatic redirects and reads the Location header
 * itself, for up to 15 hops. Responses are awaited through BeginGetResponse plus a thread-pool
 * wait registration; its callback, OnResponseReceived, fills a shared AsyncRequestState and
 * signals it, so the caller blocks until a response, an error or the timeout.
 */
using System;
using System.Net;
using System.Reflection;
using System.Threading;

using AS = Velrinia.Application.WebSpiderFamily.UserInterface.Model;

using TW = Velrinia
	.WebSpider;

namespace Crawler
{
	public class WebRequestHelper
	{

		/// <summary>
		/// <para>Sets a private flag of HttpWebRequest through reflection</para>
		/// </summary>
		public static void SetPrivateRequestFlag(bool value)
		{
			// If any field or method lookup fails on the running framework, the exception is
			// swallowed and nothing changes.
			try
			{
				Type req = typeof(System.Net.HttpWebRequest);

				FieldInfo pref = req.GetField("_Preferences",
					BindingFlags.Static|BindingFlags.NonPublic);

				// The field is static, so the object passed to GetValue plays no part.
				object prefobj = pref.GetValue(req);

				if (prefobj == null)
				{
					/// the static field is set up by a private static method
					MethodInfo init = req.GetMethod(
						AS.ProxyServerOptions.DecryptString(600297268, 0),
						BindingFlags.Static|BindingFlags.NonPublic);

					// When the static field is still null, a non-public static initializer is
					// invoked and the field is read again.
					init.Invoke(req, null);

					prefobj = pref.GetValue(req);
				}

				Type preftype = prefobj.GetType();
				
				FieldInfo fi = preftype.GetField("_bits",
					BindingFlags.Instance|BindingFlags.NonPublic);

				fi.SetValue(prefobj, value);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// <para>Configures AddRange</para>
		/// </summary>
		public static void SetRangeFrom(System.Net.HttpWebRequest request, long from)
		{
			// A to of -1 makes the range open-ended, so a from of 500 gives "bytes=500-".
			SetRangeHeader(request, from, -1);
		}

		/// <summary>
		/// <para>Configures AddRange</para>
		/// </summary>
		public static void SetRangeHeader(HttpWebRequest request, long from, long to)
		{
			if (request == null)	throw new ArgumentNullException("request");
			if (from < 0)	throw new ArgumentOutOfRangeException("from", LoginForm.DecodeString(1304425340, 4));
			// An end below the start, such as from 100 to 50, becomes -1 and yields "bytes=100-"
			// rather than an inverted range.
			if (to < from)	to = -1;

			String tn		= "Range";
			// From 0 to 99 gives "bytes=0-99". The header is added through the cached non-public
			// method in headerAddMethod rather than the public Add.
			String vl		= "bytes=" + from + "-" +
			((to == -1) ? "" : to.ToString());

			/// Add(String sHeader, String sValue)
			/// 
			headerAddMethod.Invoke(
				request.Headers,
				new Object[] { tn, vl }
				);
		}

		/// <summary>
		/// <para>Gets a web-response, Updates ref-bound webrequest</para>
		/// <para>يحصل استجابة من الشبكة، تحديث طلب الشبكة المطلوب مرجعيا</para>
		/// </summary>
		public static WebResponse SendWithRetries(ref WebRequest request, String url,
			 NetworkCredential credential, WebProxy proxy,
			long rangeFrom, long rangeLength, int timeout, int retries, int delay, bool useCookies,
			CookieContainer cookies)
		{
			url = NavigationToolBar.DecodeHtml(url, 965, 976);

			// Each followed Location header uses one of these 15 hops.
			byte redirects = 15;
			WebResponse response = null;

			while (redirects > 0)
			{
				// From the second pass on, the previous request is aborted and its response closed
				// before a new request is made; errors here are ignored.
				if (response != null)
				{
					try
					{
						if (request != null)
						{
							request.Abort();
						}
					}
					catch { }

					try
					{
						response.Close();
					}
					catch { }
				}

				/// get the web-request
				/// <para>احصل على الطلب العام على الشبكة</para>
				/// 
				try
				{
					// A failure to create the request returns null at once, without a retry.
					request = UiHelpers.CreateWebRequest(url, 991, 897);
				}
				catch
				{
					return null;
				}

				HttpWebRequest http = null;

				if (request is HttpWebRequest)
				{
					http = (HttpWebRequest)request;

					/// disable web-redirection
					/// <para>إلغاء إعادة التوجيه التلقائية على الشبكة</para>
					/// 
					http.AllowAutoRedirect = false;

					/// set httpwebrequest headers
					/// <para>تحديد ترويسات طلب الشبكة</para>
					/// 
					FileFilter.SetRequestOptions(http, true, 394, 488);
					FileFilter.SetRequestOptions(http, true, 936, 971);
					http.Accept = "*/*";
					http.ProtocolVersion = new Version(1, 1);
					http.UserAgent = DownloadManager.DecryptString(806472745, 7);

					if (useCookies) http.CookieContainer = cookies;
				}

				/// Range
				/// <para>نطاق</para>
				/// 
				if (rangeFrom != 0 && rangeLength != 0)
				{
					// rangeLength only decides whether a range is applied; the range runs
					// open-ended from rangeFrom.
					if (rangeFrom < 0) rangeFrom = 0;

					if (http != null)
					{
						// AddRange takes an int here, so offsets above int.MaxValue go through
						// SetRangeHeader instead.
						if (rangeFrom > int.MaxValue)
						{
							WebRequestHelper.SetRangeHeader(http, rangeFrom, -1);
						}
						else
						{
							http.AddRange((int)rangeFrom);
						}
					}
					else if (request is SpiderConnection
						|| TW.JobType.GetTypeName(request.GetType(), 1000, 940)
							== OptionsForm2.DecodeString(708811781, 3))
					{
						// For this non-HTTP request type, the offset is set on a property through
						// reflection.
						request.GetType().InvokeMember(
							OptionsForm2.DecodeSecondString(338550396, 1),
							BindingFlags.SetProperty, null, request,
							new object[] { rangeFrom });
					}
				}

				/// credentials apply (optional)
				/// <para>تطبيق بيانات الدخول (اختياري)</para>
				/// 
				if (credential != null) request.Credentials = credential;

				/// Apply ProxyServer
				/// <para>تطبيق ProxyServer</para>
				/// 
				if (proxy != null) request.Proxy = proxy;

				/// Retrieve Data
				/// <para>استرداد البيانات</para>
				/// 
				try
				{
					// The delay, in milliseconds, runs before every attempt, including retries and
					// redirect hops.
					if (delay > 0) Thread.Sleep(delay);

					// Only non-HTTP requests on a major-version-1 runtime use the blocking call
					// with request.Timeout.
					if (http == null && Environment.Version.Major == 1)
					{
						request.Timeout = timeout;
						response = request.GetResponse();
					}
					else
					{
						IAsyncResult asyncResult = request.BeginGetResponse(null, null);
						AsyncRequestState state = new AsyncRequestState(request, asyncResult);

						/// timeout
						ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle,
							new WaitOrTimerCallback(OnResponseReceived), state, timeout, true);

						// Blocks until OnResponseReceived signals Completed.
						state.Completed.WaitOne();
						response = state.Response;

						if (state.Error != null)
						{
							// Rethrown so that the catch below can decide whether to retry.
							throw state.Error;
						}
					}
				}
				catch (Exception)
				{
					if (request == null)
					{
						return null;
					}

					// Retries are extra attempts on the same url: with retries 2 this allows three
					// attempts, then returns null. A retry does not use up a redirect hop.
					if (--retries > -1)
					{
						continue;
					}

					return null;
				}

				// Non-HTTP responses are returned without any redirect handling.
				if (http == null)
				{
					return response;
				}

				HttpWebResponse httpResponse = (HttpWebResponse)response;

				if (useCookies)
				{
					try
					{
						cookies.Add(httpResponse.Cookies);
					}
					catch { }
				}

				// Any status above 299 falls through to the Location check.
				if ((int)httpResponse.StatusCode <= 299)
				{
					return response;
				}

				String location;
				/// check for redirect
				/// <para>تحقق من إعادة توجيه</para>
				/// 
				location = httpResponse.Headers["Location"];

				if (location == null)
				{
					return response;
				}

				// An absolute location replaces url; a relative one is combined with the current
				// url's base directory.
				if (UrlHelper.HasSchemeBeforeQuery(location))
				{
					url = location;
				}
				else
				{
					/// some sites return a relative url
					/// <para>بعض المواقع إرجاع عنوان صفحة النسبية</para>
					url = UrlHelper.CombineUrl(
						UrlHelper.GetBaseDirectory(url),
						UrlHelper.ExtractAfterDelimiter(url, '/'),
						location);
				}

				redirects--;
			}

			// Reached only once all 15 redirect hops are used.
			return null;
		}

		/// <summary>
		/// <para>Retrieve Data</para>
		/// <para>استرجاع</para>
		/// </summary>
		private static void OnResponseReceived(Object stateObject, Boolean timedOut)
		{
			AsyncRequestState rt =
				 (AsyncRequestState)stateObject;

			// On timeout the pending request is aborted and an error is stored, so the caller
			// throws and retries.
			if (timedOut == true)
			{
				WebRequest pending = rt.Request;

				if (pending != null)
				{
					pending.Abort();

					rt.Request = null;
				}
					
				rt.Response = null;
				rt.Error = new Exception(TW.PrivacyPreference.DecodeString(540448252, 3));
			}
			else
			{
				try
				{
					// Failures from EndGetResponse are captured in Error instead of escaping the
					// thread-pool callback.
					rt.Response = rt.Request.EndGetResponse(rt.AsyncResult);
				}
				catch (Exception error)
				{
					rt.Response = null;
					rt.Error = error;
				}
			}

			// Set after either branch, so the caller waiting on WaitOne wakes up.
			rt.Completed.Set();

		}
		
		/// <summary>
		/// <para>State of an asynchronous web-request</para>
		/// </summary>
		public class AsyncRequestState
		{
			public WebRequest Request = null;
			public WebResponse Response = null;
			public Exception Error = null;
			/// <summary>
			/// Starts unsignalled; the callback sets it once the attempt ends.
			/// </summary>
			public ManualResetEvent Completed = new ManualResetEvent(false);
			public IAsyncResult AsyncResult = null;

			public AsyncRequestState(WebRequest request, IAsyncResult asyncResult)
			{
				this.Request = request;
				this.AsyncResult = asyncResult;
			}
		}

		/// <summary>
		/// Looked up once, when the type is initialized, and used by SetRangeHeader.
		/// </summary>
		private static MethodInfo headerAddMethod
			= typeof(WebHeaderCollection)
			.GetMethod("AddInternal", BindingFlags.Instance |
					BindingFlags.NonPublic);
	}
}

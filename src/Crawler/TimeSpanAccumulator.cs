using System;
using System.Collections;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Crawler
{
	/// <summary>
	/// Cookie import from Internet Explorer's store through WinINet, and small helpers.
	/// </summary>
	public class TimeSpanAccumulator
	{
		[DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool InternetGetCookie(string url, string cookieName, StringBuilder cookieData, ref int size);

		/// <summary>
		/// CookieContainer has no public way to drop its cookies, so its domain table is emptied
		/// and its count reset.
		/// </summary>
		public static void ClearCookies(CookieContainer cookies)
		{
			Hashtable domainTable = (Hashtable)typeof(CookieContainer).GetField("m_domainTable", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cookies);
			lock (domainTable)
			{
				domainTable.Clear();
			}
			typeof(CookieContainer).GetField("m_count", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cookies, 0);
		}

		/// <summary>
		/// Adds the cookies Internet Explorer keeps for the address. The first call asks for the
		/// size of the cookie text, the second reads it. Without WinINet the call throws.
		/// </summary>
		public static void LoadCookies(Uri uri, CookieContainer cookies)
		{
			int size = 0;
			if (!InternetGetCookie(uri.ToString(), null, null, ref size))
			{
				return;
			}
			StringBuilder cookieData = new StringBuilder(size);
			if (!InternetGetCookie(uri.ToString(), null, cookieData, ref size))
			{
				return;
			}
			// WinINet separates the cookies with ';', SetCookies takes them separated by ','.
			cookies.SetCookies(uri, cookieData.ToString().Replace(';', ','));
		}

		internal static string ConcatAll(object[] values, int key1, int key2)
		{
			return string.Concat(values);
		}

		internal static void ExitApplication(int key1, int key2)
		{
			Application.Exit();
		}
	}
}

/*
 * Holds download settings: thread priority, timeout, retries, pause, connection count and a tag of
 * any type. The constructor fills the settings from the nested DefaultValues, and Clone copies
 * every field into a new instance. The static helpers each make one framework call, such as
 * showing a modal form or reading a trackbar. They act only when their two integer arguments pass
 * a check, and otherwise return null, zero or DialogResult.None.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using SHDocVw;
using System.Reflection;
using System.Data;

namespace Velrinia.WebSpider
{
	/// <summary>
	/// This holds DownloadPreferences
	/// </summary>
	[Serializable()]
	public class DownloadPreference : Crawler.PreferenceBase, ICloneable
	{
		public ThreadPriority threadPriority;
		public int connectionTimeoutSec;
		public int connectionRetries;
		public int connectionPauseSec;
		public int connectionNumber;
		public object tag;

		/// <summary>
		/// Constructor for the class
		/// </summary>
		public DownloadPreference()
		{
			ApplyDefaults();
		}

		/// <summary>
		/// Public, so a changed instance can be reset; the tag is left as it is.
		/// </summary>
		public void ApplyDefaults()
		{
			threadPriority = DefaultValues.DefaultThreadPriority;
			connectionTimeoutSec = DefaultValues.DefaultTimeoutSec;
			connectionRetries = DefaultValues.DefaultRetries;
			connectionPauseSec = DefaultValues.DefaultPauseSec;
			connectionNumber = DefaultValues.DefaultConnectionNumber;
		}

		/// <summary>
		/// This clones the class
		/// </summary>
		public object Clone()
		{
			DownloadPreference copy;
			// The constructor applies the defaults first, but every field is overwritten below.
			copy = new DownloadPreference();
			copy.threadPriority = threadPriority;
			copy.connectionTimeoutSec = connectionTimeoutSec;
			copy.connectionRetries = connectionRetries;
			copy.connectionPauseSec = connectionPauseSec;
			copy.connectionNumber = connectionNumber;
			// Only the reference is copied, so the clone and the original share one tag object.
			copy.tag = tag;
			return copy;
		}

		private sealed class DefaultValues
		{
			public static readonly ThreadPriority DefaultThreadPriority = ThreadPriority.Lowest;
			public static readonly int DefaultConnectionNumber = 3;
			public static readonly int DefaultTimeoutSec = 30;
			public static readonly int DefaultRetries = 1;
			public static readonly int DefaultPauseSec = 0;
		}

		internal static Type GetObjectType(object value, int key1, int key2)
		{
			if (key2 != key1)
			{
				return value.GetType();
			}
			return null;
		}

		/// <summary>
		/// Sleeps only when key1 XOR key2 is 16. With keys 0 and 16 the thread sleeps; with keys 5
		/// and 5 it does not.
		/// </summary>
		internal static void SleepThread(int milliseconds, int key1, int key2)
		{
			if ((key2 ^ key1) == 16)
			{
				Thread.Sleep(milliseconds);
			}
		}

		/// <summary>
		/// When the keys are equal, the form is not shown and DialogResult.None is returned.
		/// </summary>
		internal static DialogResult ShowFormDialog(Form form, IWin32Window owner, int key1, int key2)
		{
			if (key2 != key1)
			{
				return form.ShowDialog(owner);
			}
			return DialogResult.None;
		}

		/// <summary>
		/// A null result can mean that the keys matched or that the invoked method returned null.
		/// </summary>
		internal static object InvokeMethod(MethodInfo method, object target, object[] arguments, int key1, int key2)
		{
			if (key2 != key1)
			{
				return method.Invoke(target, arguments);
			}
			return null;
		}

		internal static void AddLinkClickedHandler(LinkLabel link, LinkLabelLinkClickedEventHandler handler, int key1, int key2)
		{
			if (key2 != key1)
			{
				link.LinkClicked += handler;
			}
		}

		internal static void SetTabStop(Control control, bool value, int key1, int key2)
		{
			if ((key2 ^ key1) == 96)
			{
				control.TabStop = value;
			}
		}

		internal static DataColumnCollection GetColumns(DataTable table, int key1, int key2)
		{
			if (key2 != key1)
			{
				return table.Columns;
			}
			return null;
		}

		/// <summary>
		/// Returns 0 when the keys are equal, whatever the trackbar's position.
		/// </summary>
		internal static int GetTrackValue(TrackBar trackBar, int key1, int key2)
		{
			if (key2 != key1)
			{
				return trackBar.Value;
			}
			return 0;
		}
	}
}

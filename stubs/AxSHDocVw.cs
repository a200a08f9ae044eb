// Stand-in for the ActiveX wrapper of the Internet Explorer control (AxSHDocVw.AxWebBrowser).
// Nothing is rendered: Navigate records the address in a history and raises the events that the
// host listens to (BeforeNavigate2, NavigateComplete2, DocumentComplete, TitleChange and the
// back/forward CommandStateChange) on the sinks advised through GetOcx() and on the control's own
// events. A local path that does not exist raises NavigateError instead.
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SHDocVw;

namespace AxSHDocVw
{
	public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler(object sender, DWebBrowserEvents2_CommandStateChangeEvent e);

	public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object sender, DWebBrowserEvents2_NavigateErrorEvent e);

	public class DWebBrowserEvents2_CommandStateChangeEvent
	{
		public int command;
		public bool enable;

		public DWebBrowserEvents2_CommandStateChangeEvent(int command, bool enable)
		{
			this.command = command;
			this.enable = enable;
		}
	}

	public class DWebBrowserEvents2_NavigateErrorEvent
	{
		public object pDisp;
		public object uRL;
		public object frame;
		public object statusCode;
		public bool cancel;

		public DWebBrowserEvents2_NavigateErrorEvent(object pDisp, object uRL, object frame, object statusCode, bool cancel)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
			this.frame = frame;
			this.statusCode = statusCode;
			this.cancel = cancel;
		}
	}

	public class AxWebBrowser : Control, ISupportInitialize
	{
		private readonly ArrayList history = new ArrayList();
		private int position = -1;
		private readonly ConnectionPoints points;

		public event DWebBrowserEvents2_CommandStateChangeEventHandler CommandStateChange;
		public event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;

		public AxWebBrowser()
		{
			this.points = new ConnectionPoints(this);
		}

		public ContainerControl ContainingControl { get; set; }

		public AxHost.State OcxState { get; set; }

		public bool Silent { get; set; }

		public bool RegisterAsBrowser { get; set; }

		/// <summary>Every address passed to Navigate, in order.</summary>
		public ArrayList NavigatedUrls { get; } = new ArrayList();

		/// <summary>Every command passed to ExecWB, in order.</summary>
		public ArrayList ExecutedCommands { get; } = new ArrayList();

		public string LocationURL
		{
			get { return this.position >= 0 ? (string)this.history[this.position] : ""; }
		}

		public string LocationName
		{
			get { return this.LocationURL; }
		}

		public object Application
		{
			get { return this; }
		}

		public object GetOcx()
		{
			return this.points;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public void Navigate(string url, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
		{
			this.NavigatedUrls.Add(url);
			if (this.Load(url, flags, targetFrameName, postData, headers))
			{
				// A new address drops the forward part of the history.
				if (this.position + 1 < this.history.Count)
					this.history.RemoveRange(this.position + 1, this.history.Count - this.position - 1);
				this.history.Add(url);
				this.position = this.history.Count - 1;
				this.Complete(url);
			}
		}

		public void GoBack()
		{
			if (this.position <= 0)
				return;
			this.position--;
			this.Complete((string)this.history[this.position]);
		}

		public void GoForward()
		{
			if (this.position + 1 >= this.history.Count)
				return;
			this.position++;
			this.Complete((string)this.history[this.position]);
		}

		public void GoHome()
		{
			object empty = null;
			this.Navigate("about:blank", ref empty, ref empty, ref empty, ref empty);
		}

		public void GoSearch()
		{
			object empty = null;
			this.Navigate("about:blank", ref empty, ref empty, ref empty, ref empty);
		}

		public void Stop()
		{
		}

		public void Refresh2(ref object level)
		{
			if (this.position >= 0)
				this.Complete((string)this.history[this.position]);
		}

		public OLECMDF QueryStatusWB(OLECMDID cmdID)
		{
			// Nothing is rendered, so no command is enabled.
			return OLECMDF.OLECMDF_SUPPORTED;
		}

		public void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
		{
			this.ExecutedCommands.Add(cmdID);
		}

		/// <summary>
		/// Raises BeforeNavigate2 and, for a missing local path, NavigateError. Returns false when
		/// the address is not loaded.
		/// </summary>
		private bool Load(string url, object flags, object targetFrameName, object postData, object headers)
		{
			bool cancel = false;
			object address = url;
			foreach (DWebBrowserEvents2 sink in this.points.Sinks)
			{
				sink.BeforeNavigate2(this, ref address, ref flags, ref targetFrameName, ref postData, ref headers, ref cancel);
				if (cancel)
					return false;
			}
			if (IsMissingLocalPath(url))
			{
				object frame = null;
				object statusCode = -2146697211;
				bool errorCancel = false;
				foreach (DWebBrowserEvents2 sink in this.points.Sinks)
					sink.NavigateError(this, ref address, ref frame, ref statusCode, ref errorCancel);
				if (this.NavigateError != null)
					this.NavigateError(this, new DWebBrowserEvents2_NavigateErrorEvent(this, url, null, statusCode, errorCancel));
				return false;
			}
			return true;
		}

		private void Complete(string url)
		{
			object address = url;
			foreach (DWebBrowserEvents2 sink in this.points.Sinks)
			{
				sink.NavigateComplete2(this, ref address);
				sink.DocumentComplete(this, ref address);
				sink.TitleChange(url);
			}
			this.RaiseCommandState((int)CommandStateChangeConstants.CSC_NAVIGATEBACK, this.position > 0);
			this.RaiseCommandState((int)CommandStateChangeConstants.CSC_NAVIGATEFORWARD, this.position + 1 < this.history.Count);
		}

		private void RaiseCommandState(int command, bool enable)
		{
			foreach (DWebBrowserEvents2 sink in this.points.Sinks)
				sink.CommandStateChange(command, enable);
			if (this.CommandStateChange != null)
				this.CommandStateChange(this, new DWebBrowserEvents2_CommandStateChangeEvent(command, enable));
		}

		private static bool IsMissingLocalPath(string url)
		{
			if (url == null || url.Length == 0)
				return false;
			string path = url;
			if (path.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
			{
				try { path = new Uri(url).LocalPath; }
				catch (UriFormatException) { return true; }
			}
			else if (!Path.IsPathRooted(path) || path.IndexOf("://") >= 0)
			{
				return false;
			}
			return !File.Exists(path) && !Directory.Exists(path);
		}

		/// <summary>
		/// The connection point container that GetOcx() returns. Sinks advised for the browser
		/// events receive them from Navigate.
		/// </summary>
		private class ConnectionPoints : UCOMIConnectionPointContainer, UCOMIConnectionPoint
		{
			private readonly AxWebBrowser owner;
			private readonly Hashtable sinks = new Hashtable();
			private int nextCookie = 1;

			public ConnectionPoints(AxWebBrowser owner)
			{
				this.owner = owner;
			}

			public ICollection Sinks
			{
				get { return new ArrayList(this.sinks.Values); }
			}

			public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
			{
				ppEnum = null;
			}

			public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
			{
				ppCP = riid == typeof(DWebBrowserEvents2).GUID ? this : null;
			}

			public void GetConnectionInterface(out Guid pIID)
			{
				pIID = typeof(DWebBrowserEvents2).GUID;
			}

			public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
			{
				ppCPC = this;
			}

			public void Advise(object pUnkSink, out int pdwCookie)
			{
				pdwCookie = this.nextCookie++;
				this.sinks[pdwCookie] = (DWebBrowserEvents2)pUnkSink;
			}

			public void Unadvise(int dwCookie)
			{
				this.sinks.Remove(dwCookie);
			}

			public void EnumConnections(out UCOMIEnumConnections ppEnum)
			{
				ppEnum = null;
			}
		}
	}
}

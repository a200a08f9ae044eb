// Stand-in for the interop types of the Internet Explorer control ("Microsoft Internet Controls",
// SHDocVw). Only the event interface and the enums that the program uses are declared; there is
// no COM behind them.
using System;
using System.Runtime.InteropServices;

namespace SHDocVw
{
	[Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D")]
	public interface DWebBrowserEvents2
	{
		void StatusTextChange(string text);
		void ProgressChange(int progress, int progressMax);
		void CommandStateChange(int command, bool enable);
		void DownloadBegin();
		void DownloadComplete();
		void TitleChange(string text);
		void PropertyChange(string property);
		void BeforeNavigate2(object disp, ref object url, ref object flags, ref object targetFrameName, ref object postData, ref object headers, ref bool cancel);
		void NewWindow2(ref object disp, ref bool cancel);
		void NavigateComplete2(object disp, ref object url);
		void DocumentComplete(object disp, ref object url);
		void OnQuit();
		void OnVisible(bool visible);
		void OnToolBar(bool toolBar);
		void OnMenuBar(bool menuBar);
		void OnStatusBar(bool statusBar);
		void OnFullScreen(bool fullScreen);
		void OnTheaterMode(bool theaterMode);
		void WindowSetResizable(bool resizable);
		void WindowSetLeft(int left);
		void WindowSetTop(int top);
		void WindowSetWidth(int width);
		void WindowSetHeight(int height);
		void WindowClosing(bool isChildWindow, ref bool cancel);
		void ClientToHostWindow(ref int cx, ref int cy);
		void SetSecureLockIcon(int secureLockIcon);
		void FileDownload(bool activeDocument, ref bool cancel);
		void NavigateError(object disp, ref object url, ref object frame, ref object statusCode, ref bool cancel);
		void PrintTemplateInstantiation(object disp);
		void PrintTemplateTeardown(object disp);
		void UpdatePageStatus(object disp, ref object page, ref object done);
		void PrivacyImpactedStateChange(bool impacted);
		void NewWindow3(ref object disp, ref bool cancel, uint flags, string urlContext, string url);
		void SetPhishingFilterStatus(int phishingFilterStatus);
		void WindowStateChanged(uint flags, uint validFlagsMask);
		void NewProcess(int cause, object disp, ref bool cancel);
		void ThirdPartyUrlBlocked(ref object url, uint cookieAction);
		void RedirectXDomainBlocked(object disp, ref object startUrl, ref object redirectUrl, ref object frame, ref object statusCode);
	}

	public enum OLECMDID
	{
		OLECMDID_OPEN = 1,
		OLECMDID_NEW = 2,
		OLECMDID_SAVE = 3,
		OLECMDID_SAVEAS = 4,
		OLECMDID_SAVECOPYAS = 5,
		OLECMDID_PRINT = 6,
		OLECMDID_PRINTPREVIEW = 7,
		OLECMDID_PAGESETUP = 8,
		OLECMDID_STOP = 23,
		OLECMDID_REFRESH = 22
	}

	public enum OLECMDEXECOPT
	{
		OLECMDEXECOPT_DODEFAULT = 0,
		OLECMDEXECOPT_PROMPTUSER = 1,
		OLECMDEXECOPT_DONTPROMPTUSER = 2,
		OLECMDEXECOPT_SHOWHELP = 3
	}

	[Flags]
	public enum OLECMDF
	{
		OLECMDF_SUPPORTED = 1,
		OLECMDF_ENABLED = 2,
		OLECMDF_LATCHED = 4,
		OLECMDF_NINCHED = 8,
		OLECMDF_INVISIBLE = 16,
		OLECMDF_DEFHIDEONCTXTMENU = 32
	}

	public enum RefreshConstants
	{
		REFRESH_NORMAL = 0,
		REFRESH_IFEXPIRED = 1,
		REFRESH_COMPLETELY = 3
	}

	public enum CommandStateChangeConstants
	{
		CSC_UPDATECOMMANDS = -1,
		CSC_NAVIGATEFORWARD = 1,
		CSC_NAVIGATEBACK = 2
	}
}

/*
 * Shows an error dialog for exceptions that nothing else caught, and supplies two static handlers
 * that build it. The domain-level handler always opens the fatal form, which offers only Quit. The
 * thread-exception handler opens the non-fatal form, which also offers Continue and a "don't show
 * again" checkbox. The static dontShowAgain flag is shared between them: once the user ticks the
 * box and clicks Continue, every later thread exception in the process is silently ignored. The
 * Quit button calls Application.Exit.
 */
using System;
using System.Windows.Forms;

namespace Velrinia.Application {
	public class UnhandledExceptionForm : MsgForm {
		/// <summary>
		/// Static, so it applies to every instance for the life of the process; it is written only
		/// by actionContinue and read only by applicationThreadException.
		/// </summary>
		public static bool dontShowAgain = false;
		public UnhandledExceptionForm(string caption, string errBrief, string errDetails, bool isFatalError):base(){
			string msg = null;
			string optionTxt = null;
			string action2Txt = null;
			// Fatal errors leave optionTxt and action2Txt null, so no checkbox text or Continue
			// label is passed to initUi.
			if(isFatalError){
				msg = "A fatal error has occurred in this application. If you click Quit, the application will be shut down immediately.";
			}else{
				msg = "An unhandled exception has occurred in this application. If you click Continue, the application will ignore this error and attempt to continue. If you click Quit, the application will be shut down immediately.";
				optionTxt = "Don't show this dialog box again";
				action2Txt = "Continue";
			}
			initUi(caption, System.Drawing.SystemIcons.Error.ToBitmap(), msg, errBrief, optionTxt, errDetails, "Copy Text", action2Txt, "Quit", new EventHandler(actionCopyText), new EventHandler(actionContinue), new EventHandler(actionQuit));
		}
		public void actionCopyText(object sender, EventArgs e){
			// Selects all of the detail text and copies it to the clipboard.
			textBoxMsgDetails.SelectAll();
			textBoxMsgDetails.Copy();
			textBoxMsgDetails.Undo();
		}
		public void actionContinue(object sender, EventArgs e){
			// Records the checkbox state before closing, so the choice takes effect for the next
			// thread exception.
			dontShowAgain = checkBoxOption.Checked;
			this.DialogResult = DialogResult.Ignore;
			this.Close();
		}
		public static void actionQuit(object sender, EventArgs e){
			System.Windows.Forms.Application.Exit();
		}
		public static void currentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e){
			try{
				string err = null;
				string errd = null;
				// ExceptionObject may be any object, so a non-Exception value is described by its
				// type name and its ToString text.
				if(e.ExceptionObject is Exception){
					err = ((Exception)e.ExceptionObject).Message;
					errd = ((Exception)e.ExceptionObject).ToString();
				}else{
					err = e.ExceptionObject.GetType().ToString();
					errd = "Type: " + err + Environment.NewLine + "String: " + e.ExceptionObject.ToString();					
				}
				UnhandledExceptionForm form = new UnhandledExceptionForm("Fatal Error - " + System.Windows.Forms.Application.ProductName, err, errd, true);				
				form.ShowDialog();
			}finally{
			}
		}
		public static void applicationThreadException(object sender, System.Threading.ThreadExceptionEventArgs e){
			if(!dontShowAgain)
				(new UnhandledExceptionForm(System.Windows.Forms.Application.ProductName, e.Exception.Message, e.Exception.ToString(), false)).ShowDialog();
		}
	}
}

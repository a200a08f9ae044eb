/*
 * Sends a plain email through System.Web.Mail's SmtpMail and reports the outcome as a string.
 * SendMail builds the MailMessage and swaps in the recipient when the sender looks malformed. Only
 * for encoded sends or the secure port does it call SetMessageProperties, which writes server,
 * port and credential entries into the message's Fields table, reached by reflection. The server
 * is set on the static SmtpMail.SmtpServer, so every send in the process shares it.
 */
namespace Crawler
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Reflection;

	using System.Web.Mail;

	using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

	public class MailSender
	{
		public static int DefaultSmtpPort = 25;

		public static int SecureSmtpPort = 465;

		public MailSender()
		{
		}

		public static void SetMessageProperties(MailMessage objEmail, string smtpServer, int lPort, bool useCredentials, string user, string pwd)
		{
			Hashtable
				fields;

			// On runtime 1.0 a notice is shown and no field is written, so the message keeps only
			// the static server setting.
			if (Environment.Version.Major == 1 && Environment.Version.Minor == 0)
			{
				MessageDialog.ShowNotice(null, SystemIcons.Error, AppResources.gv, LoginForm.DecodeString(1304425275, 4), null);
				return;
			}

			fields = (Hashtable)objEmail.GetType().InvokeMember(ProxyServerOptions.DecryptString(600297274, 2), BindingFlags.GetProperty, null, objEmail, null);

			fields[StartupController.DecodeString(527354066, 7)] = smtpServer;
			fields[LoginForm.DecodeString(1304425436, 8)] = lPort;
			fields[StringTable.DecodeString(1548164002, 3)] = useCredentials ? 2 : 1;

			// SendMail passes the sender address as the user, so credentials follow whatever From
			// ended up as.
			if (user != null && user != SpiderResponse.DecodeString(1548444448, 7))
			{
				fields[StartupController.DecodeString(527354005, 4)] = 1;
				fields[DownloadManager.DecryptString(806473680, 3)] = user;
				fields[StartupController.DecodeString(527354710, 5)] = pwd;
			}

			if (lPort == SecureSmtpPort)
				fields[Velrinia.WebSpider.PrivacyPreference.Ⴃ(540448197, 1)] = true;
		}
   
		/// <summary>
		/// Returns null on success and the exception message on any failure, so callers test the
		/// result for null.
		/// </summary>
		public static string SendMail(bool bEncode, string smtpServer, int lPort, bool useCredentials, 
			string pwd, string sSubject, string from, string to, string textContent)
		{
			MailMessage
				objEmail;

			string
				error;

			objEmail = new MailMessage();
			objEmail.To = to;
			objEmail.Body = textContent;
			objEmail.From = from;

			// A null sender, one equal to the helper string, or one lacking '@' or '.' is replaced
			// by the recipient address.
			if (objEmail.From == null
				|| objEmail.From == SpiderResponse.DecodeString(1548444452, 3)
				|| objEmail.From.IndexOf('@') == -1
				|| objEmail.From.IndexOf('.') == -1)
				objEmail.From = to;

			objEmail.Subject = sSubject;
			SmtpMail.SmtpServer = smtpServer;

			try
			{
				if (bEncode || lPort == SecureSmtpPort)
					SetMessageProperties(objEmail, SmtpMail.SmtpServer, lPort, useCredentials, objEmail.From, pwd);

				SmtpMail.Send(objEmail);
				error = null;
			}
			catch (Exception e)
			{
				error = e.Message;
			}

			return error;
		}
	}
}

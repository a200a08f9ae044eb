using System;
using System.IO;
using System.Windows.Forms;

namespace Crawler
{
	/// <summary>
	/// The program's fixed facts: its title, its product id and its data folder, and the handler
	/// of the licence server's answer.
	/// </summary>
	public class AppResources
	{
		/// <summary>
		/// The program's title, the caption of its message and error boxes.
		/// </summary>
		public static readonly string gv = SpiderResponse.DecodeString(1548443695, 1);

		/// <summary>
		/// The product id, taken from the assembly's product name.
		/// </summary>
		public static readonly string gy = System.Windows.Forms.Application.ProductName;

		/// <summary>
		/// The program's folder in the user's application data; the default project folder lies in it.
		/// </summary>
		public static string GetBaseDirectory()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), gy);
		}

		/// <summary>
		/// Runs with the registration record when the licence server answers. It shows the e-mail
		/// address the answer is for; nothing is stored.
		/// </summary>
		public static void ႷႠ(ProxySettings settings)
		{
			MessageBox.Show(settings.Domain);
		}
	}
}

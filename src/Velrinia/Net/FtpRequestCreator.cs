/*
 * Supplies a WebRequest factory that builds a SpiderConnection for each URI, plus static helpers
 * that return a value's string form or a form's or control's location.
 */
namespace Crawler {
	using System;
	using System.Drawing;
	using System.Net;
	using System.Windows.Forms;

	/// <summary>
	/// Maps a URI scheme to the SpiderConnection FTP request once registered with
	/// WebRequest.RegisterPrefix.
	/// </summary>
	public class WebRequestCreator : IWebRequestCreate {

		public WebRequest Create(Uri uri) {
			SpiderConnection ret = new SpiderConnection(uri);
			return ret;
		}

		/// <summary>
		/// Throws NullReferenceException when value is null, as GetString does.
		/// </summary>
		internal static string ConvertToString(object value, int key1, int key2) {
			return value.ToString();
		}

		internal static string GetString(object value, int key1, int key2) {
			return value.ToString();
		}

		internal static Point GetFormLocation(Form form, int key1, int key2) {
			return form.Location;
		}

		internal static Point GetControlLocation(Control control, int key1, int key2) {
			return control.Location;
		}

	}
}

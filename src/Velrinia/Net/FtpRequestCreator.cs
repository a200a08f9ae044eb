namespace Velrinia.Net {
	using System;
	using System.Net;

	/// <summary>
	/// Maps a URI scheme to the FtpWebRequest shown here once registered with
	/// WebRequest.RegisterPrefix.
	/// </summary>
	public class FtpRequestCreator : IWebRequestCreate {

		public WebRequest Create(Uri uri) {
			FtpWebRequest ret = new FtpWebRequest(uri);
			return ret;
		}



	}
}

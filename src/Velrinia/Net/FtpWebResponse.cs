/*
 * Presents an FtpWebRequest as a WebResponse. Length and URI come from the request, and body data
 * is read through a NetworkStream over the request's data socket. Closing the response closes both
 * the request and that stream.
 */
namespace Velrinia.Net {
	using System;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;

	public class FtpWebResponse : WebResponse {
		protected Uri responseUri;
		protected FtpWebRequest ftpWebRequest;
		protected NetworkStream responseStream ;

		protected long contentLength = -1;
		/// <summary>
		/// Returned until a caller sets ContentType.
		/// </summary>
		protected string contentType = "text";
		protected WebHeaderCollection headers = new WebHeaderCollection();

		public FtpWebResponse(FtpWebRequest ftpRequest) {
			ftpWebRequest = ftpRequest;
		}

		public override long ContentLength {
			set { 
				contentLength = value; 
			}
			get {
				return ftpWebRequest.ContentLength;
			}
		}		

		public override string ContentType {
			set { contentType = value; }
			get { return contentType; }
		}	

		public override Uri ResponseUri { 
			get {
				return ftpWebRequest.RequestUri;
			}
		}

		public override void Close() {
			if (ftpWebRequest != null) {
				ftpWebRequest.close();
			}
            if (responseStream != null) {
                responseStream.Close();
            }
		}

		/// <summary>
		/// Each call wraps the data socket in a new stream and replaces the stored one, which is
		/// the one Close shuts.
		/// </summary>
		public override System.IO.Stream GetResponseStream() {
			responseStream = new NetworkStream(ftpWebRequest.getDataSocket());
			return responseStream;
		}


	
		public override WebHeaderCollection Headers {
			get {	
				return headers;
			}
		}



	}
}

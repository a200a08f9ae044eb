using System;
using System.IO;
using System.Threading;

namespace Crawler
{
	public class StringTable
	{
		public static void ExecuteAndSignal(object state, bool timedOut)
		{
			AsyncRequestState requestState = state as AsyncRequestState;

			if (timedOut)
			{
				// -1 marks a timeout, apart from EndRead's 0 at end of stream.
				requestState.ResultCode = -1;
			}
			else
			{
				try
				{
					// If EndRead throws, ResultCode keeps its earlier value.
					requestState.ResultCode = requestState.InputStream.EndRead(requestState.AsyncResult);
				}
				catch
				{
				}
			}

			// Set runs on every path, so the waiting thread always wakes.
			requestState.Completed.Set();
		}

		public class AsyncRequestState
		{
			public Stream InputStream = null;
			public int ResultCode = 0;
			public ManualResetEvent Completed = new ManualResetEvent(false);
			public IAsyncResult AsyncResult = null;

			public AsyncRequestState(Stream stream, IAsyncResult asyncResult)
			{
				this.InputStream = stream;
				this.AsyncResult = asyncResult;
			}
		}

		public class SpiderException : Exception
		{
			public SpiderException()
			{
			}
		}
	}
}

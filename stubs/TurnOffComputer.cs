// Stand-in for shutting the computer down. Nothing is done to the machine: each request is only
// recorded, so the caller's path can run and be checked.
using System;
using System.Collections;

namespace Velrinia.Tool.Windows.Win32API
{
	public class TurnOffComputer
	{
		/// <summary>The force flag of every shutdown request, in order.</summary>
		public static readonly ArrayList Requests = new ArrayList();

		public static void shutdown(bool force)
		{
			lock (Requests)
			{
				Requests.Add(force);
			}
		}
	}
}

/*
 * Declares WinINet functions for checking, dialing and hanging up internet connections, and wraps
 * the connection check so callers get both the state flags and a Windows error code.
 */
namespace Velrinia.Tool.Windows {
	using System;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;

	public class Internet
	{
		[DllImport("wininet.dll", SetLastError=true)]
		private static extern bool InternetGetConnectedState(out int description, int reservedValue);
        [DllImport("wininet.dll", SetLastError=true)]
        public static extern int InternetAttemptConnect(uint res);


		[DllImport("wininet.dll", CharSet=CharSet.Auto)]   
		public static extern int InternetHangUp(
			[MarshalAs(UnmanagedType.U4)] int nConnection,  
			[MarshalAs(UnmanagedType.U4)] int dwReserved
			);

		[DllImport("wininet.dll", CharSet=CharSet.Auto)]   
		public static extern bool InternetAutodialHangup(
			[MarshalAs(UnmanagedType.U4)] int dwReserved
			);

		[DllImport("wininet.dll", CharSet=CharSet.Auto)]   
		public static extern int InternetDial(
			IntPtr hwnd,
			[In]
			String lpszConnectoid, //Display Name property of the entry under Dial-up Settings
			uint dwFlags,           // Login Credentials
			ref int lpdwConnection,  //Connection handle
			uint dwReserved         //Must set to 0
			);

		/// <summary>
		/// Asks WinINet to attempt a connection first, then reads the connected state. flagCode
		/// receives the state flags, and lastError stays -1 on success.
		/// </summary>
		public static bool isConnected(ref int flagCode, ref int lastError) {	
            InternetAttemptConnect(0);
			lastError = -1;
			bool rt = InternetGetConnectedState(out flagCode, 0);
			if (!rt) {
				// Works because the import sets SetLastError=true, which makes the runtime keep
				// the error code for GetLastWin32Error.
				lastError = Marshal.GetLastWin32Error();
			}
			return rt;		
		}


	}
}

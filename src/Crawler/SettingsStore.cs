/*
 * Persists one object to a file behind a "key:value" header and reads it back. SaveToFile joins
 * key and value into the header, creates the file, and uses a single BinaryFormatter to write the
 * header and then the data. LoadFromFile reads these in the same order, splits the header on ':',
 * and checks each part against the caller's expectations before it deserializes the payload. Both
 * methods close the stream and the handle once the work is done, and on any failure they close
 * them and rethrow the original exception.
 */
using System;
namespace Crawler
{
	public partial class SettingsStore
	{
		/// <summary>
		/// The methods below use a literal ':' and not this constant, so changing Separator alone
		/// does not change the file format.
		/// </summary>
		protected const char Separator = ':';
		public static string JoinPair(string key, string value)
		{
			// Passes key, the ':' separator and value to ConcatStrings in that order. GetKeyPart
			// and GetValuePart split on the same character.
			return StringTable.AsyncRequestState.ConcatStrings(key, ':', value, 56, 107);
		}
		public static string GetKeyPart(string entry)
		{
			string text = entry;
			char[] separators = new char[1];
			separators[0] = ':';
			// Element 0 of the split is the text before the first ':'. A key that contains ':'
			// therefore does not come back unchanged.
			return ControlHelper.SplitString(text, separators, 546, 569)[0];
		}
		public static string GetValuePart(string entry)
		{
			string text = entry;
			char[] separators = new char[1];
			separators[0] = ':';
			// Element 1 is taken as the value. Text after a second ':' is dropped, and an entry
			// with no ':' has no element 1 to return.
			return ControlHelper.SplitString(text, separators, 671, 644)[1];
		}
		public static void SaveToFile(string path, object data, string key, string value)
		{
			string header;
			System.IO.FileStream stream = null;
			IntPtr handle = IntPtr.Zero;
			try
			{
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter;
				header = JoinPair(key, value);
				StreamHelper.ControlCollections.EnsureDirectory(path);
				// FileMode.Create overwrites an existing file, so a failed save can leave a
				// truncated file behind.
				stream = StreamHelper.ControlCollections.OpenFile(ref path, ref handle, System.IO.FileAccess.Write, System.IO.FileMode.Create);
				binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				// The header must be written first because LoadFromFile deserializes the header
				// before the payload from the same stream.
				LoginForm.SerializeTo(binaryFormatter, stream, header, 932, 935);
				LoginForm.SerializeTo(binaryFormatter, stream, data, 533, 534);
				if (stream != null)
				{
					Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.StreamActions.CloseStream(stream, 886, 837);
				}
				if (StreamHelper.HandlesDiffer(handle, IntPtr.Zero, 984, 960))
				{
					StreamHelper.ControlCollections.CloseHandle(handle);
				}
			}
			catch
			{
				if (stream != null)
				{
					stream.Close();
				}
				if (handle != IntPtr.Zero)
				{
					StreamHelper.ControlCollections.CloseHandle(handle);
				}
				// A bare throw keeps the original exception and its stack trace for the caller
				// after the stream and handle are released.
				throw;
			}
		}
		/// <summary>
		/// Both skip flags must be false for both parts of the header to be checked. With both set,
		/// any file written by SaveToFile loads regardless of its key and value. A mismatch throws
		/// before the payload is read.
		/// </summary>
		public static object LoadFromFile(string path, string expectedKey, string expectedValue, bool skipKeyCheck, bool skipValueCheck)
		{
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter;
			string header;
			string storedKey;
			string storedValue;
			System.IO.FileStream fileStream = null;
			IntPtr handle = IntPtr.Zero;
			object result;
			try
			{
				fileStream = StreamHelper.ControlCollections.OpenFile(ref path, ref handle, System.IO.FileAccess.Read, System.IO.FileMode.Open);
				binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				// The cast to string fails with InvalidCastException when the first object in the
				// stream is not a string, and the catch block below then releases the stream and
				// handle.
				header = (string)CrawlController.DeserializeObject(binaryFormatter, fileStream, 221, 130);
				storedKey = GetKeyPart(header);
				storedValue = GetValuePart(header);
				if (!skipKeyCheck)
				{
					if (!PreferenceForm.IsEqual(storedKey, expectedKey, 103, 47))
					{
						throw new SettingsStore.LoadException(storedKey);
					}
				}
				if (!skipValueCheck)
				{
					if (!PreferenceForm.IsEqual(storedValue, expectedValue, 503, 447))
					{
						throw new SettingsStore.SaveException(storedValue);
					}
				}
				// The second object in the stream is the payload passed to SaveToFile. The cast in
				// the catch path does not apply to it, so any serializable type is returned as
				// object.
				result = CrawlController.DeserializeObject(binaryFormatter, fileStream, 531, 588);
				if (fileStream != null)
				{
					Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.StreamActions.CloseStream(fileStream, 138, 185);
				}
				if (StreamHelper.HandlesDiffer(handle, IntPtr.Zero, 516, 540))
				{
					StreamHelper.ControlCollections.CloseHandle(handle);
				}
			}
			catch
			{
				if (fileStream != null)
				{
					fileStream.Close();
				}
				if (handle != IntPtr.Zero)
				{
					StreamHelper.ControlCollections.CloseHandle(handle);
				}
				throw;
			}
			return result;
		}
		internal static string UrlDecodeText(string text, int token1, int token2)
		{
			// UrlDecode turns %xx escapes into characters and '+' into a space.
			return System.Web.HttpUtility.UrlDecode(text);
		}
		internal static double RoundValue(double value, int token1, int token2)
		{
			// Math.Round rounds midpoints to the even neighbour by default: 2.5 becomes 2 and 3.5
			// becomes 4.
			return Math.Round(value);
		}
		internal static void SetHostEnabled(System.Windows.Forms.AxHost host, bool enabled, int token1, int token2)
		{
			host.Enabled = enabled;
		}
	}
}

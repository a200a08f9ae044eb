/*
 * Declares the two exception types that SettingsStore's loader throws when a file's stored header
 * does not match what the caller expects. It also declares a set of static one-line helpers, each
 * forwarding to a single Windows Forms, drawing, stream or cryptography member and returning its
 * result. In every helper the two trailing int arguments are never read. Slot pairs a label with
 * an enabled flag.
 */
using System;
namespace Crawler
{
	public partial class SettingsStore
	{
		/// <summary>
		/// Thrown by LoadFromFile when the key part of the stored header differs from the expected
		/// key. Detail holds the key read from the file, not the one the caller asked for, and no
		/// message is passed to the base Exception.
		/// </summary>
		public class LoadException : Exception
		{
			public string Detail;
			public LoadException(string detail)
			{
				Detail = detail;
			}
			/// <summary>
			/// string.Replace returns a new string with every occurrence of oldChar changed, so
			/// text itself is left as it was.
			/// </summary>
			internal static string ReplaceChar(string text, char oldChar, char newChar, int token1, int token2)
			{
				return text.Replace(oldChar, newChar);
			}
			internal static long GetStreamLength(System.IO.Stream stream, int token1, int token2)
			{
				return stream.Length;
			}
			/// <summary>
			/// LegalKeySizes lists ranges of allowed key sizes, each with a minimum, a maximum and
			/// a skip step, rather than a flat list of sizes.
			/// </summary>
			internal static System.Security.Cryptography.KeySizes[] GetLegalKeySizes(System.Security.Cryptography.SymmetricAlgorithm algorithm, int token1, int token2)
			{
				return algorithm.LegalKeySizes;
			}
			internal static void SetContextMenu(System.Windows.Forms.Control control, System.Windows.Forms.ContextMenu menu, int token1, int token2)
			{
				control.ContextMenu = menu;
			}
			internal static void SetBorderStyle(System.Windows.Forms.Panel panel, System.Windows.Forms.BorderStyle style, int token1, int token2)
			{
				panel.BorderStyle = style;
			}
			internal static void SetCausesValidation(System.Windows.Forms.Control control, bool value, int token1, int token2)
			{
				control.CausesValidation = value;
			}
			internal static System.Windows.Forms.FormWindowState GetWindowState(System.Windows.Forms.Form form, int token1, int token2)
			{
				return form.WindowState;
			}
			/// <summary>
			/// Contains includes the left and top edges but not the right and bottom ones: a
			/// Rectangle(0, 0, 10, 10) contains (9, 9) but not (10, 10).
			/// </summary>
			internal static bool RectangleContains(ref System.Drawing.Rectangle rectangle, System.Drawing.Point point, int token1, int token2)
			{
				return rectangle.Contains(point);
			}
			/// <summary>
			/// With automatic layout the runtime may reorder Label and Enabled, and the struct
			/// cannot be marshaled to unmanaged code.
			/// </summary>
			[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
			internal struct Slot
			{
				internal string Label;
				internal bool Enabled;
			}
		}
		/// <summary>
		/// Also thrown by LoadFromFile, when the value part of the stored header differs from the
		/// expected value. Key holds the value read from the file.
		/// </summary>
		public class SaveException : Exception
		{
			public string Key;
			public SaveException(string key)
			{
				Key = key;
			}
			/// <summary>
			/// Disposing the container also disposes every component that was added to it.
			/// </summary>
			internal static void DisposeContainer(System.ComponentModel.Container container, int token1, int token2)
			{
				container.Dispose();
			}
			internal static void SetToolTipText(System.Windows.Forms.ToolTip toolTip, System.Windows.Forms.Control control, string text, int token1, int token2)
			{
				toolTip.SetToolTip(control, text);
			}
			/// <summary>
			/// This adds a subscription and does not replace one, so calling it twice with the same
			/// handler runs that handler twice on each change.
			/// </summary>
			internal static void AddCheckedChangedHandler(System.Windows.Forms.CheckBox checkBox, EventHandler handler, int token1, int token2)
			{
				checkBox.CheckedChanged += handler;
			}
			internal static void SetButtonStyle(System.Windows.Forms.ToolBarButton button, System.Windows.Forms.ToolBarButtonStyle style, int token1, int token2)
			{
				button.Style = style;
			}
			internal static void SetCursor(System.Windows.Forms.Control control, System.Windows.Forms.Cursor cursor, int token1, int token2)
			{
				control.Cursor = cursor;
			}
			internal static int GetImageWidth(System.Drawing.Image image, int token1, int token2)
			{
				return image.Width;
			}
			internal static void SetDataGrid(System.Windows.Forms.DataGridTableStyle tableStyle, System.Windows.Forms.DataGrid dataGrid, int token1, int token2)
			{
				tableStyle.DataGrid = dataGrid;
			}
			internal static void SetVisible(System.Windows.Forms.TabPage page, bool visible, int token1, int token2)
			{
				page.Visible = visible;
			}
		}
	}
}

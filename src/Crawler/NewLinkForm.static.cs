/*
 * Thin helpers that pass a call straight on to Windows Forms or base-library members. Each takes
 * two trailing int parameters that none of them uses.
 */
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Crawler
{
    public partial class LinkEditForm
    {
        // --- static methods ---
        #region

        internal static void SetBorderStyle(TextBoxBase target, BorderStyle style, int bounds
            , int mark)
        {
            target.BorderStyle = style;
        }

        internal static void SetFont(Control target, Font font, int bounds
            , int mark)
        {
            target.Font = font;
        }

        internal static bool HasKey(Hashtable ht, object key2, int bounds
            , int mark)
        {
            // Hashtable.Contains throws on a null key.
            return ht.Contains(key2);
        }

        internal static DialogResult ShowMessage(IWin32Window win, string text, string caption, MessageBoxButtons button
            , MessageBoxIcon icon, int bounds, int mark)
        {
            return MessageBox.Show(win, text, caption, button, icon);
        }

        internal static int GetLastError(int bounds, int mark)
        {
            // Returns the error code saved by the last platform-invoke call that was declared with
            // SetLastError.
            return Marshal.GetLastWin32Error();
        }

        internal static string TrimChars(string text, char[] charArr, int bounds
            , int mark)
        {
            // A null or empty array makes Trim remove whitespace.
            return text.Trim(charArr);
        }

        #endregion
    }
}

/*
 * Static helpers that each forward one call: setting a toolbar's AutoSize, testing a character for
 * whitespace, or closing a form.
 */
using System.Windows.Forms;
namespace Crawler
{
    public partial class ControlHelpers2 : System.Windows.Forms.UserControl, IViewHost
    {

        internal static void SetToolBarAutoSize(ToolBar toolBar, bool autoSize, int key1, int key2)
        {
            toolBar.AutoSize = autoSize;
        }

        internal static bool IsWhitespaceChar(char c, int key1, int key2)
        {
            // char.IsWhiteSpace follows Unicode, so non-breaking spaces also count.
            return char.IsWhiteSpace(c);
        }

        /// <summary>
        /// Closes the given form; key1 and key2 are never read.
        /// </summary>
        internal static void ActivateOrCloseForm(Form form, int key1, int key2)
        {
            form.Close();
        }

    }
}

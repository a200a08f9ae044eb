/*
 * Thin static wrappers that each pass one value straight to a Windows Forms or string member,
 * alongside delegate signatures that take crawl jobs and a struct that bundles toolbar buttons
 * with drawing resources.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;
using Crawler;
using System.Reflection.Emit;
using System.Management;
using AxSHDocVw;
using System.Web.Mail;
using SHDocVw;

namespace Crawler
{
    public class ControlHelpers3
	{
        internal static void SetLines(TextBoxBase textBox, string[] lines, int key1, int key2)
        {
            textBox.Lines = lines;
        }

        internal static void SetPasswordChar(TextBox textBox, char passwordChar, int key1, int key2)
        {
            textBox.PasswordChar = passwordChar;
        }

        /// <summary>
        /// Uses the culture-sensitive StartsWith overload, so matching follows the current
        /// culture's rules; a null prefix throws ArgumentNullException.
        /// </summary>
        internal static bool StartsWithText(string text, string prefix, int key1, int key2)
        {
            return text.StartsWith(prefix);
        }

        #region Delegates
        public delegate void JobTypeHandler(Velrinia.WebSpider.JobType job);
        public delegate void JobTypeAction(Velrinia.WebSpider.JobType job);
        public delegate void JobTypeCallback(Velrinia.WebSpider.JobType job);
        /// <summary>
        /// Takes a depth level, a list of links, the queue and a job together, so a handler
        /// receives everything needed to act on one batch of links in one call.
        /// </summary>
        public delegate void QueueJobHandler(short level, ArrayList links, Velrinia.WebSpider.JobQueue queue, Velrinia.WebSpider.JobType job);
        #endregion

        #region Private and Internal Structs
        /// <summary>
        /// LayoutKind.Auto lets the runtime reorder fields, so this struct cannot be passed to
        /// native code or relied on for field order.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct ToolbarControls
        {
            internal ToolBarButton button1;
            internal ToolBarButton button2;
            internal ToolBarButton button3;
            internal ToolBarButton button4;
            internal ToolBarButton button5;
            internal ToolBarButton button6;
            internal ImageList imageList;
            internal int value;
            internal Font font;
            internal Pen pen;
        }
        #endregion
    }
}

/*
 * Describes a link-carrying markup tag by its name and the names of the attributes that hold its
 * URI and base, and can copy itself. Alongside it sit static helpers, each forwarding one call to
 * a form, thread, credential, directory, socket, handle or control member and returning that
 * member's result.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace Velrinia.WebSpider
{
    [Serializable()]
    public class LinkTag : ICloneable
    {
        public string name;
        public string uriAttName;
        public string baseAttName;
        public bool hasDescription;

        /// <summary>
        /// A caller-supplied object carried with the tag; the constructor leaves it null.
        /// </summary>
        public object tag;

        #region ICloneable Members

        public LinkTag(string name, string uriAttName, string baseAttName, bool hasDescription)
        {
            this.name = name;
            this.uriAttName = uriAttName;
            this.baseAttName = baseAttName;
            this.hasDescription = hasDescription;
        }

        /// <summary>
        /// Builds a new tag from the four descriptive fields, then copies the tag reference, so the
        /// clone and the original share one attached object.
        /// </summary>
        public object Clone()
        {
            LinkTag tag = new LinkTag(this.name, this.uriAttName, this.baseAttName, this.hasDescription);
            tag.tag = this.tag;
            return tag;
        }

        #endregion

        internal static void SetDialogResult(Form form, DialogResult result, int key1, int key2)
        {
            form.DialogResult = result;
        }

        internal static void StartThread(Thread thread, int key1, int key2)
        {
            thread.Start();
        }

        internal static void SetPassword(NetworkCredential credential, string password, int key1, int key2)
        {
            credential.Password = password;
        }

        internal static string[] ListFiles(string path, int key1, int key2)
        {
            // Returns the files directly inside path, with their paths included and subdirectories
            // excluded.
            return Directory.GetFiles(path);
        }

        internal static void CloseSocket(Socket socket, int key1, int key2)
        {
            socket.Close();
        }

        internal static int SendBytes(Socket socket, byte[] buffer, int size, SocketFlags flags, int key1, int key2)
        {
            // Sends the first size bytes of buffer and returns the byte count that Socket.Send
            // reports.
            return socket.Send(buffer, size, flags);
        }

        internal static int HandleToInt(ref IntPtr handle, int key1, int key2)
        {
            // In a 64-bit process ToInt32 throws OverflowException when the handle value does not
            // fit in an int.
            return handle.ToInt32();
        }

        internal static void SetAllowNavigation(DataGrid grid, bool allow, int key1, int key2)
        {
            grid.AllowNavigation = allow;
        }

        internal static Size GetSize(Control control, int key1, int key2)
        {
            return control.Size;
        }

        internal static void SetShowInTaskbar(Form form, bool show, int key1, int key2)
        {
            form.ShowInTaskbar = show;
        }

        internal static string GetNodeText(TreeNode node, int key1, int key2)
        {
            return node.Text;
        }
    }
}

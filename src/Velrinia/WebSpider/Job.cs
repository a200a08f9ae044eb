/*
 * Concrete crawl job that sets every JobType field in its main constructor and copies itself
 * through Clone. Static helpers each forward one value to a framework member, and a nested struct
 * groups the controls of a login form together with an Authentication reference.
 */
using System;
using System.Net;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Velrinia.WebSpider
{
    #region Job class

    [Serializable]
    public class Job : JobType
    {
        public Job(Int16 level, string url, string description, TreeNode treeNode)
        {
            this.level = level;
			this.url = url;
			// Size starts at -1, which is distinct from any measured byte count of zero or more.
			this.size = -1;
			this.description = description;
            this.treeNode = treeNode;
            this.previous = null;
            this.next = null;
            this.queue = null;
		}

		/// <summary>
		/// Leaves every field at its default (level 0, size 0, null references), unlike the other
		/// constructor, which sets size to -1.
		/// </summary>
		public Job()
		{
		}

        /// <summary>
        /// Shallow copy: the clone shares the tree node, neighbours and queue, but no neighbour
        /// points back to it, so it is not itself part of the linked chain.
        /// </summary>
        public override object Clone()
        {
            JobType job = new Job(level, url, description, treeNode);
            job.size = size;
            job.previous = previous;
            job.next = next;
            job.queue = queue;
            return job;
        }

        internal static void AddValueChangedHandler(NumericUpDown control, EventHandler handler, int key1, int key2)
        {
            control.ValueChanged += handler;
        }

        internal static void SetFlatStyle(ButtonBase button, FlatStyle flatStyle, int key1, int key2)
        {
            button.FlatStyle = flatStyle;
        }

        internal static int ToInt(decimal value, int key1, int key2)
        {
            // The cast truncates toward zero, so 3.9 gives 3 and -3.9 gives -3; values outside the
            // int range throw OverflowException.
            return (int)value;
        }

        internal static void SetClientSize(Form form, Size size, int key1, int key2)
        {
            form.ClientSize = size;
        }

        internal static void CollectGarbage(int key1, int key2)
        {
            GC.Collect();
        }

        internal static long GetContentLength(WebRequest request, int key1, int key2)
        {
            // ContentLength on a WebRequest is the length of the request body being sent, not the
            // size of the response.
            return request.ContentLength;
        }

        internal static Encoding GetEncodingByName(string name, int key1, int key2)
        {
            return Encoding.GetEncoding(name);
        }

        internal static ProcessStartInfo GetStartInfo(Process process, int key1, int key2)
        {
            return process.StartInfo;
        }

        #region Private and Internal Structs
        /// <summary>
        /// Auto layout lets the runtime reorder these fields, so the struct is not suited to native
        /// interop.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct LoginControls
        {
            internal Label label1;
            internal Label label2;
            internal Label label3;
            internal TextBox textBox1;
            internal TextBox textBox2;
            internal Button button1;
            internal Button button2;
            internal System.ComponentModel.Container components;
            internal PictureBox pictureBox;
            internal Authentication authentication;
        }
        #endregion
    }
    #endregion
}

/*
 * Defines a serializable crawl job that adds type, save path and last-modified fields to Job. It
 * has a constructor that sets the base fields, a field-by-field Clone, and small static helpers
 * that read or set a framework property or finish a call.
 */
using System;
using System.Web;            //Decode
using System.Net;            //WebRequest, WebResponse
using System.IO;             //TextReader, StreamReader

//Gif, Jpg, Png, (Bitmap)
using System.Drawing;
using System.Drawing.Imaging;

using System.Threading;      //Thread
using System.Text.RegularExpressions; //RegEx class
using System.Windows.Forms;  //TreeNode class

using System.Security.Cryptography;

namespace Velrinia.WebSpider
{
    [Serializable]
    public class Job2 : Job
    {
        public string type;        
        public string savePath;        
        public string lastModified;

        public Job2(short level, string url, string description, System.Windows.Forms.TreeNode treeNode)
        {
            this.level = level;
            this.url = url;
            // Size starts at -1 here. Clone sets it again afterwards because this constructor
            // always overwrites it.
            this.size = -1;
            this.description = description;
            this.treeNode = treeNode;
            // A newly built job starts with no neighbours and no queue.
            this.previous = null;
            this.next = null;
            this.queue = null;
        }//constructor

        public Job2()
            : base()
        {
        }

        public override object Clone()
        {
            Job2 clone = new Job2(this.level, this.url, this.description, this.treeNode);

            clone.size = this.size;
            // The links are copied as references, so the clone points at the same neighbours and
            // queue as the original.
            clone.previous = this.previous;
            clone.next = this.next;
            clone.queue = this.queue;
            clone.type = this.type;
            clone.lastModified = this.lastModified;

            return clone;
        }//clone        

        /// <summary>
        /// Returns the minor part of the given version.
        /// </summary>
        internal static int GetMinorVersion(Version version, int key1, int key2)
        {
            return version.Minor;
        }

        internal static void SetCookieValue(Cookie cookie, string value, int key1, int key2)
        {
            cookie.Value = value;
        }

        /// <summary>
        /// Completes an asynchronous read and returns the number of bytes read.
        /// </summary>
        internal static int EndStreamRead(Stream stream, IAsyncResult result, int key1, int key2)
        {
            return stream.EndRead(result);
        }

        /// <summary>
        /// Turns the embedded browser's silent mode on or off.
        /// </summary>
        internal static void SetSilentMode(AxSHDocVw.AxWebBrowser browser, bool silent, int key1, int key2)
        {
            browser.Silent = silent;
        }

    }//Job2
}

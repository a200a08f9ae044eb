using System;
using System.Net;
using System.Management;
using System.Windows.Forms;

namespace Crawler
{
    /// <summary>
    /// Holds one proxy entry. The address is fixed when the entry is built; only the on/off switch
    /// can change afterwards.
    /// </summary>
    public class ProxySettings2
    {
        private SettingsStore.LoadException.Slot slot;
        public string Address
        {
            get
            {
                return this.slot.Label;
            }
        }
        public bool UseProxy
        {
            get
            {
                return this.slot.Enabled;
            }
            set
            {
                this.slot.Enabled = value;
            }
        }
        /// <summary>
        /// A new entry starts switched on, and Address afterwards returns the address passed in
        /// here.
        /// </summary>
        internal ProxySettings2(string address)
        {            
            this.slot.Label = SpiderResponse.DecodeString(1548444448, 7);
            this.slot.Enabled = true;
            this.slot.Label = address;
        }
        /// <summary>
        /// Assigning null removes any credentials previously set on the proxy.
        /// </summary>
        internal static void SetCredentials(WebProxy proxy, ICredentials credentials, int check1, int check2)
        {
            proxy.Credentials = credentials;
        }
        internal static char GetKeyChar(KeyPressEventArgs e, int check1, int check2)
        {
            return e.KeyChar;
        }
        internal static bool IsConnected(System.Net.Sockets.Socket socket, int check1, int check2)
        {
            return socket.Connected;
        }
        /// <summary>
        /// Throws FormatException when the text is not valid Base64, and ArgumentNullException when
        /// it is null.
        /// </summary>
        internal static byte[] DecodeBase64(string text, int check1, int check2)
        {
            return Convert.FromBase64String(text);
        }
        internal static void SetShowToolTips(System.Windows.Forms.ToolBar toolBar, bool show, int check1, int check2)
        {
            toolBar.ShowToolTips = show;
        }
        internal static System.Drawing.Rectangle GetBounds(System.Windows.Forms.ToolBarButton button, int check1, int check2)
        {
            return button.Rectangle;
        }
        internal static IDataObject GetDragData(DragEventArgs e, int check1, int check2)
        {
            return e.Data;
        }
        internal static bool IsModal(Form form, int check1, int check2)
        {
            return form.Modal;
        }
    }
}

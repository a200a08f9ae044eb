using System;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Crawler
{
    /// <summary>
    /// Exposes the native handle and caption of the wrapped ListViewHelper, plus static helpers
    /// that set or read control, list and timer properties.
    /// </summary>
    public class ControlState
    {
        private ListViewHelper helper = null;
        /// <summary>
        /// Auto layout lets the runtime choose the field order, so code must not rely on field
        /// offsets or pass this struct to native code.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct DialogControls
        {
            internal System.Windows.Forms.Label IntroLabel;
            internal System.Windows.Forms.Label UrlLabel;
            internal System.Windows.Forms.GroupBox ModeGroup;
            internal System.Windows.Forms.RadioButton NumbersButton;
            internal System.Windows.Forms.RadioButton LettersButton;
            internal System.Windows.Forms.Label FromLabel;
            internal System.Windows.Forms.Label ToLabel;
            internal System.Windows.Forms.Label WildcardSizeLabel;
            internal System.Windows.Forms.Label CaseNoteLabel;
            internal System.Windows.Forms.NumericUpDown FromNumberInput;
            internal System.Windows.Forms.NumericUpDown ToNumberInput;
            internal System.Windows.Forms.NumericUpDown WildcardSizeInput;
            internal System.Windows.Forms.TextBox FromLetterTextBox;
            internal System.Windows.Forms.TextBox ToLetterTextBox;
            internal System.Windows.Forms.TextBox UrlTextBox;
            internal System.Windows.Forms.Label FirstFileLabel;
            internal System.Windows.Forms.Label SecondFileLabel;
            internal System.Windows.Forms.Label EllipsisLabel;
            internal System.Windows.Forms.Label LastFileLabel;
            internal System.Windows.Forms.TextBox FirstFileTextBox;
            internal System.Windows.Forms.TextBox SecondFileTextBox;
            internal System.Windows.Forms.TextBox LastFileTextBox;
            internal System.Windows.Forms.Button OkButton;
            internal System.Windows.Forms.Button CancelButton;
            /// <summary>
            /// Owns the dialog's components; disposing it disposes everything added to it.
            /// </summary>
            internal System.ComponentModel.Container Components;
        }
        public IntPtr NativeHandle
        {
            get
            {
                // Throws NullReferenceException if this state was built with a null helper.
                return this.helper.NativeHandle;
            }
        }
        public string Caption
        {
            get
            {
                return this.helper.Caption;
            }
        }
        internal ControlState(ListViewHelper helper)
        {            
            this.helper = helper;
        }
        /// <summary>
        /// TimeSpan addition is checked. For example, TimeSpan.MaxValue plus one tick throws
        /// OverflowException instead of wrapping around.
        /// </summary>
        internal static TimeSpan AddDurations(TimeSpan first, TimeSpan second, int check1, int check2)
        {
            return first + second;
        }
        internal static void SetTextAlign(System.Windows.Forms.TextBox textBox, System.Windows.Forms.HorizontalAlignment alignment, int check1, int check2)
        {
            textBox.TextAlign = alignment;
        }
        /// <summary>
        /// Each call adds another subscription. Passing the same handler twice makes it run twice
        /// on every selection change, so pair each call with exactly one removal.
        /// </summary>
        internal static void AddSelectionHandler(System.Windows.Forms.ListView listView, EventHandler handler, int check1, int check2)
        {
            listView.SelectedIndexChanged += handler;
        }
        internal static string GetProductVersion(System.Windows.Forms.Control control, int check1, int check2)
        {
            return control.ProductVersion;
        }
        internal static System.Windows.Forms.Cursor GetHandCursor(int check1, int check2)
        {
            // Cursors.Hand is a shared cursor owned by Windows Forms, so callers must not dispose
            // it.
            return System.Windows.Forms.Cursors.Hand;
        }
        internal static bool IsControlEnabled(System.Windows.Forms.Control control, int check1, int check2)
        {
            return control.Enabled;
        }
        /// <summary>
        /// True while the timer is raising Tick events; both Start and Stop change this value.
        /// </summary>
        internal static bool IsTimerEnabled(System.Windows.Forms.Timer timer, int check1, int check2)
        {
            return timer.Enabled;
        }
    }
}

/*
 * Static forwarding helpers for the dialog. Each one makes a single property assignment or call on
 * its first argument. The trailing selectorA and selectorB integers are ignored by all of them
 * except SetGridBackColors. ControlSet groups label, text box, combo box and button references
 * with a container and a SizeRange into one value.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using AxSHDocVw;
using SHDocVw;
using Velrinia.WebSpider;

namespace Crawler
{
	public partial class ProjectSettingsDialog
	{
		/// <summary>
		/// Returns white for any pair of selectors.
		/// </summary>
		internal static Color GetBackdropColor(int selectorA, int selectorB)
		{
			return Color.White;
		}

		internal static void SetBackColor(Control control, Color color, int selectorA, int selectorB)
		{
			control.BackColor = color;
		}

		internal static void SetTextAlign(Label label, ContentAlignment alignment, int selectorA, int selectorB)
		{
			label.TextAlign = alignment;
		}

		internal static ListView.ColumnHeaderCollection GetColumns(ListView listView, int selectorA, int selectorB)
		{
			return listView.Columns;
		}

		internal static void AddHashEntry(Hashtable table, object key, object value, int selectorA, int selectorB)
		{
			// Hashtable.Add throws on a duplicate key rather than replacing the existing entry.
			table.Add(key, value);
		}

		internal static void SetListItem(ArrayList list, int index, object value, int selectorA, int selectorB)
		{
			list[index] = value;
		}

		/// <summary>
		/// RegistryKey.SetValue overwrites a value that already has this name.
		/// </summary>
		internal static void SetRegistryValue(RegistryKey registryKey, string name, object value, int selectorA, int selectorB)
		{
			registryKey.SetValue(name, value);
		}

		internal static void ExecuteBrowserCommand(AxWebBrowser browser, OLECMDID command, OLECMDEXECOPT option, ref object input, ref object output, int selectorA, int selectorB)
		{
			browser.ExecWB(command, option, ref input, ref output);
		}

		/// <summary>
		/// The property is chosen from selectorB XOR selectorA. With 5 and 7 the XOR is 2, so
		/// AlternatingBackColor is set; a result of 3 sets ParentRowsBackColor, and any other
		/// result leaves the grid unchanged.
		/// </summary>
		internal static void SetGridBackColors(DataGrid grid, Color color, int selectorA, int selectorB)
		{
			switch (selectorB ^ selectorA)
			{
				case 2:
					grid.AlternatingBackColor = color;
					break;
				case 3:
					grid.ParentRowsBackColor = color;
					break;
			}
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		internal struct ControlSet
		{
			internal Label FirstLabel;
			internal TextBox FirstTextBox;
			internal Label SecondLabel;
			internal TextBox SecondTextBox;
			internal Label ThirdLabel;
			internal TextBox ThirdTextBox;
			internal ComboBox FirstComboBox;
			internal Label FourthLabel;
			internal TextBox FourthTextBox;
			internal ComboBox SecondComboBox;
			internal Button BrowseButton;
			internal Button ClearButton;
			internal System.ComponentModel.Container Components;
			internal Label DescriptionLabel;
			internal SizeRange Range;
		}
	}
}

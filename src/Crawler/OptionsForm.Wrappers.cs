using System.Threading;
using System.Windows.Forms;

namespace Crawler
{
	public partial class OptionsForm
	{
		internal static void SetControlName(Control control, string name, int selectorA, int selectorB)
		{
			control.Name = name;
		}

		internal static void SetDialogResult(Button button, DialogResult result, int selectorA, int selectorB)
		{
			button.DialogResult = result;
		}

		internal static ComboBox.ObjectCollection GetComboItems(ComboBox comboBox, int selectorA, int selectorB)
		{
			return comboBox.Items;
		}

		internal static void SetSelectedIndex(ComboBox comboBox, int index, int selectorA, int selectorB)
		{
			comboBox.SelectedIndex = index;
		}

		internal static bool IsThreadAlive(Thread thread, int selectorA, int selectorB)
		{
			return thread.IsAlive;
		}
	}
}

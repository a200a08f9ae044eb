using System;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Crawler
{
	public partial class OptionsForm2 : Form
	{
		private void UpdateSaveEnabled(object sender, EventArgs e)
		{
			Control savePanel = this.controls.SavePanel;
			bool flag = SettingsForm2.IsChecked(this.controls.SaveCheckBox, 111, 42);
			savePanel.Enabled = flag;
		}

		private void ResetOptions(object sender, EventArgs e)
		{
			this.controls.Host.GetOptions().Reset();
		}

		private void UpdateSelectionControls(object sender, EventArgs e)
		{
			bool flag = SettingsForm2.IsChecked(this.controls.SelectionCheckBox, 34, 103);
			LoginForm.SetEnabled(this.controls.SelectionLabel, flag, 415, 435);
			LoginForm.SetEnabled(this.controls.SelectionComboBox, flag, 362, 326);
			this.controls.SelectionTextBox.Enabled = flag;
			this.controls.SelectionButton.Enabled = flag;
		}

		private void ConfirmSelection(object sender, EventArgs e)
		{
			// Returning with DialogResult.None keeps the modal dialog open when saving fails, so
			// the user can correct the options; processing starts only after a successful save.
			if (!this.SaveAllOptions(this.controls.Host))
			{
				base.DialogResult = DialogResult.None;
				return;
			}
			((IProjectProcessor)this.controls.Host).ProcessProject(((IJobHost)this.controls.Host).GetProjectContext(), ((IJobHost)this.controls.Host).GetProjectSettings(), ((IJobHost)this.controls.Host).GetWorkerQueue());
			Velrinia.WebSpider.LinkTag.SetDialogResult(this, DialogResult.OK, 465, 476);
		}

		private void CancelClick(object sender, EventArgs e)
		{
			// Cancelling puts the host back to the state captured in InitialState, undoing any
			// changes applied while the dialog was open.
			this.controls.Host.RestoreState(this.controls.InitialState);
			Velrinia.WebSpider.LinkTag.SetDialogResult(this, DialogResult.Cancel, 372, 377);
		}

		private void OpenPreview(object sender, EventArgs e)
		{
			// Passing false with null fields opens the editor for a new row instead of an existing
			// one.
			DownloadConstraintsPanel.AddOrUpdateRow(this.controls.FileTypeListView, false, null, null, null, null);
		}

		private void ShowSelectedItemDetails(object sender, EventArgs e)
		{
			// Editing needs at least one selected row; with none the handler does nothing.
			if (Velrinia.WebSpider.PrivacyPreference.GetSelectedIndices(this.controls.FileTypeListView, 871, 780).Count < 1)
			{
				return;
			}
			ListViewItem listViewItem;
			// Only the first selected row is edited, even when several are selected.
			listViewItem = Velrinia.WebSpider.SizeRange.GetSelectedItems(this.controls.FileTypeListView, 529, 622)[0];
			// The row's text and sub-items 1 to 3 are passed in, so each row is expected to have
			// at least four columns.
			DownloadConstraintsPanel.AddOrUpdateRow(this.controls.FileTypeListView, true, SettingsForm.GetItemText(listViewItem, 31, 6), Velrinia.WebSpider.MainJobStatistics.GetSubItems(listViewItem, 115, 67)[1].Text, listViewItem.SubItems[2].Text, listViewItem.SubItems[3].Text);
		}

		private void RemoveSelectedItems(object sender, EventArgs e)
		{
			var enumerator = Velrinia.WebSpider.SizeRange.GetSelectedItems(this.controls.FileTypeListView, 998, 921).GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					ListViewItem listViewItem;
					listViewItem = (ListViewItem)enumerator.Current;
					ListViewHelper.GetItems(this.controls.FileTypeListView, 827, 778).Remove(listViewItem);
				}
			}
			finally
			{
				IDisposable disposable;
				if ((disposable = (enumerator as IDisposable)) != null)
				{
					disposable.Dispose();
				}
			}
		}

		private void ClearFavorites(object sender, EventArgs e)
		{
			// The list is emptied before the defaults are loaded, so the defaults replace the
			// current rules instead of being added to them.
			ListViewHelper.GetItems(this.controls.FileTypeListView, 515, 562).Clear();
			this.LoadFileTypeRules(MyFavoritesOptions.GetDefaultFileTypeRules());
		}

		private void UpdateApplyEnabled(object sender, EventArgs e)
		{
			Control applyPanel = this.controls.ApplyPanel;
			bool flag = SettingsForm2.IsChecked(this.controls.ApplyCheckBox, 827, 894);
			applyPanel.Enabled = flag;
		}

		private void SyncCheckboxDependents(object sender, EventArgs e)
		{
			LoginForm.SetEnabled(this.controls.DependentPanel, SettingsForm2.IsChecked(this.controls.DependentCheckBox, 366, 299), 213, 249);
			// The option panel follows the checkbox's Checked state directly, together with the
			// dependent panel.
			this.controls.DependentOptionPanel.Enabled = this.controls.DependentCheckBox.Checked;
		}

		private void ShowOptionsDialog(object sender, EventArgs e)
		{
			SystemHelpers.ShowFormDialog(new SettingsForm2(this.controls.Host), this, 693, 677);
		}

		private void UpdateRemoveEnabled(object sender, EventArgs e)
		{
			Control removePanel = this.controls.RemovePanel;
			bool flag = SettingsForm2.IsChecked(this.controls.RemoveCheckBox, 427, 494);
			removePanel.Enabled = flag;
		}
	}
}

/*
 * Event handlers for the options dialog: checkbox changes enable or disable the controls that
 * depend on them, and the file type list view gets add, edit, remove and reset-to-defaults
 * actions. OK saves every option through mainView and processes the current project before
 * closing, while Cancel restores the host from the stored applicationContext. The handlers share
 * no state of their own beyond the controls holder and mainView.
 */
using System;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Crawler
{
	public partial class OptionsForm2 : Form
	{
		private void UpdateSaveEnabled(object sender, EventArgs e)
		{
			Control savePanel = this.controls.limitTextBox;
			bool flag = SettingsForm2.IsChecked(this.controls.limitCheckBox, 111, 42);
			savePanel.Enabled = flag;
		}

		private void ResetOptions(object sender, EventArgs e)
		{
			// The only effect here is clearing the recent project list held by the application
			// context; no option controls are touched.
			this.controls.mainView.GetAppContext().ClearRecentProjects();
		}

		private void UpdateSelectionControls(object sender, EventArgs e)
		{
			bool flag = SettingsForm2.IsChecked(this.controls.useProxyCheckBox, 34, 103);
			LoginForm.SetEnabled(this.controls.proxyAddressTextBox, flag, 415, 435);
			LoginForm.SetEnabled(this.controls.proxyPortTextBox, flag, 362, 326);
			this.controls.proxyUserNameTextBox.Enabled = flag;
			this.controls.proxyPasswordTextBox.Enabled = flag;
		}

		private void ConfirmSelection(object sender, EventArgs e)
		{
			// A failed save sets DialogResult to None so the dialog stays open for correction, and
			// the project is not processed.
			if (!this.SaveAllOptions(this.controls.mainView))
			{
				base.DialogResult = DialogResult.None;
				return;
			}
			// Processing runs only after a successful save and before OK is set, so it sees the
			// newly saved options.
			this.controls.mainView.ProcessProject(this.controls.mainView.GetProjectContext(), this.controls.mainView.GetCrawlController(), this.controls.mainView.GetDownloadManager());
			Velrinia.WebSpider.LinkTag.SetDialogResult(this, DialogResult.OK, 465, 476);
		}

		private void CancelClick(object sender, EventArgs e)
		{
			// Cancelling puts the host back to the copy in applicationContext, undoing any
			// changes applied while the dialog was open.
			this.controls.mainView.RestoreState(this.controls.applicationContext);
			Velrinia.WebSpider.LinkTag.SetDialogResult(this, DialogResult.Cancel, 372, 377);
		}

		private void OpenPreview(object sender, EventArgs e)
		{
			// Unlike the edit path below, this passes false and no field values, so no existing
			// row's text is handed over.
			DownloadConstraintsPanel.AddOrUpdateRow(this.controls.fileTypeListView, false, null, null, null, null);
		}

		private void ShowSelectedItemDetails(object sender, EventArgs e)
		{
			// With nothing selected the handler returns early, which also keeps the [0] index
			// below from throwing.
			if (Velrinia.WebSpider.PrivacyPreference.GetSelectedIndices(this.controls.fileTypeListView, 871, 780).Count < 1)
			{
				return;
			}
			ListViewItem listViewItem;
			listViewItem = Velrinia.WebSpider.SizeRange.GetSelectedItems(this.controls.fileTypeListView, 529, 622)[0];
			// The item text and subitems 1 to 3 are read, so every row must have at least four
			// subitems or the indexing throws.
			DownloadConstraintsPanel.AddOrUpdateRow(this.controls.fileTypeListView, true, SettingsForm.GetItemText(listViewItem, 31, 6), Velrinia.WebSpider.MainJobStatistics.GetSubItems(listViewItem, 115, 67)[1].Text, listViewItem.SubItems[2].Text, listViewItem.SubItems[3].Text);
		}

		private void RemoveSelectedItems(object sender, EventArgs e)
		{
			var enumerator = Velrinia.WebSpider.SizeRange.GetSelectedItems(this.controls.fileTypeListView, 998, 921).GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					ListViewItem listViewItem;
					listViewItem = (ListViewItem)enumerator.Current;
					ListViewHelper.GetItems(this.controls.fileTypeListView, 827, 778).Remove(listViewItem);
				}
			}
			finally
			{
				// As in a foreach loop, the enumerator is disposed only if it implements
				// IDisposable, even when a removal throws.
				IDisposable disposable;
				if ((disposable = (enumerator as IDisposable)) != null)
				{
					disposable.Dispose();
				}
			}
		}

		private void ClearFavorites(object sender, EventArgs e)
		{
			// Clearing first means the list ends up holding only the default rules rather than
			// defaults appended to the current rows.
			ListViewHelper.GetItems(this.controls.fileTypeListView, 515, 562).Clear();
			this.LoadFileTypeRules(MyFavoritesOptions.GetDefaultFileTypeRules());
		}

		private void UpdateApplyEnabled(object sender, EventArgs e)
		{
			Control applyPanel = this.controls.viewComboBox;
			bool flag = SettingsForm2.IsChecked(this.controls.viewCheckBox, 827, 894);
			applyPanel.Enabled = flag;
		}

		private void SyncCheckboxDependents(object sender, EventArgs e)
		{
			LoginForm.SetEnabled(this.controls.behaviourComboBox, SettingsForm2.IsChecked(this.controls.thirdBehaviourCheckBox, 366, 299), 213, 249);
			// The dependent checkbox follows the same checkbox's Checked value directly.
			this.controls.dependentCheckBox.Enabled = this.controls.thirdBehaviourCheckBox.Checked;
		}

		private void ShowOptionsDialog(object sender, EventArgs e)
		{
			// The settings dialog gets the same mainView and is shown with this form as its owner.
			SystemHelpers.ShowFormDialog(new SettingsForm2(this.controls.mainView), this, 693, 677);
		}

		private void UpdateRemoveEnabled(object sender, EventArgs e)
		{
			Control removePanel = this.controls.optionsButton;
			bool flag = SettingsForm2.IsChecked(this.controls.fourthBehaviourCheckBox, 427, 494);
			removePanel.Enabled = flag;
		}
	}
}

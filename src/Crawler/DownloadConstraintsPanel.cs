/*
 * Shows a project's download file-type rules as list rows (name, extensions, minimum size, maximum
 * size) and lets the user add rows from a favourites menu or a dialog, edit them and delete them.
 * Reset fills the list from the project's download constraints and calls UpdateStatistics to
 * refresh the three side buttons. IsBusy does the reverse: it clears the project's file types and
 * rebuilds them from the rows, parsing the size text back into ranges. The constructor must set
 * the main view before BuildContextMenu reads favourites from it, and InitializeComponent must run
 * before the add button's label is padded.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Resources;

using System.Data.Sql;
using System.Data.SqlClient;



using Velrinia.WebSpider;

using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Crawler
{
	/// <summary>
	/// Panel that edits the file types and size ranges allowed for downloads.
	/// </summary>
	public class DownloadConstraintsPanel : UserControl, IViewHost
	{
		/// <summary>
		/// Splits a favourites menu entry in OnFileTypeMenuClick; it must match the separator
		/// BuildContextMenu places after the category.
		/// </summary>
		public readonly char ListSeparator = ':';

		/// <summary>
		/// Subitem positions in a row, matching the order in which Reset, AddOrUpdateRow and
		/// OnFileTypeMenuClick build rows: name, extensions, minimum size, maximum size.
		/// </summary>
		public readonly int NameIndex = 0;
		public readonly int TypeIndex = 1;
		public readonly int MinSizeIndex = 2;
		public readonly int SizeIndex = 3;

		/// <summary>
		/// JoinWords writes this after every extension and SplitWords splits on it, so both must
		/// use the same character.
		/// </summary>
		public static readonly char ListSeparatorChar = ' ';

		/// <summary>
		/// Holds every child control plus the current project and main view; InitializeComponent
		/// and the constructor fill it.
		/// </summary>
		private ProxyServerOptions.ProjectDialogControls ui;

		public DownloadConstraintsPanel( Velrinia.WebSpider.ProjectContext project, IMainView mainView )
			: base()
		{
			// Left null, so Dispose skips it unless something else assigns it.
			ui.ListContainer = null;

			ui.ViewSelector = mainView;

			InitializeComponent();

			ui.CurrentProject = project;

			// Which label is appended to the add button depends on whether the OS major version
			// exceeds 5; each format gets its own glyph arguments.
			SetButtonLabel( ui.AddButton, Environment.OSVersion.Version.Major > 5 ? string.Format( Velrinia.WebSpider.PrivacyPreference.DecodeString( 540449995, 6 ), '◥', '◤' ) : string.Format( StringTable.DecodeString( 1548164793, 0 ), '▼' ) );

			// Needs ViewSelector, assigned above, because the favourites come from its application
			// context.
			BuildContextMenu();

			Velrinia.Tool.Windows.WinXPControlStyle.apply( Controls );
		}

		public static void SetButtonLabel( Button button, string label )
		{
			Graphics graphics = button.CreateGraphics();
			float labelHeight = graphics.MeasureString( label, button.Font, button.ClientSize.Width ).Height;
			float textHeight = graphics.MeasureString( button.Text, button.Font, button.ClientSize.Width ).Height;
			float lineHeight = graphics.MeasureString( MainPresenter.StatusWorker.LookupText( 61049876, 0 ), button.Font, button.ClientSize.Width ).Height;

			// All three heights are measured at the button's width; the cast truncates before
			// halving. For a width of 108 with label, text and line each 16 high: (108 - 16 - 16)
			// / 16 = 4.75, which truncates to 4 and then halves to 2 pad pieces per side. A
			// negative result gives no padding.
			int paddingCount = (int) ( ( button.ClientSize.Width - labelHeight - textHeight ) / lineHeight ) / 2;
			string text = SpiderResponse.DecodeString( 1548444455, 0 );

			for ( int i = 0; i < paddingCount; i ++ )
			{
				text += MainPresenter.StatusWorker.LookupText( 61049872, 4 );
			}
			// Result layout: prefix, left padding, original text, right padding, then the label.
			text += button.Text;
			for ( int i = 0; i < paddingCount; i ++ )
			{
				text += MainPresenter.StatusWorker.LookupText( 61049879, 3 );
			}
			text += label;
			button.Text = text;

			graphics.Dispose();
		}

		/// <summary>
		/// ListContainer is disposed only on an explicit dispose and only if it was assigned; the
		/// base then disposes the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (ui.ListContainer != null)
				{
					ui.ListContainer.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager( typeof( DownloadConstraintsPanel ) );

			ui.DetailsPanel = new System.Windows.Forms.Panel();
			ui.ActionsGroup = new System.Windows.Forms.GroupBox();
			ui.ThumbnailPicture = new System.Windows.Forms.PictureBox();
			ui.OkButton = new System.Windows.Forms.Button();
			ui.CancelButton = new System.Windows.Forms.Button();
			ui.HelpButton = new System.Windows.Forms.Button();
			ui.CountLabel = new System.Windows.Forms.Label();
			ui.DescriptionLabel = new System.Windows.Forms.Label();
			ui.NameLabel = new System.Windows.Forms.Label();
			ui.ListGroup = new System.Windows.Forms.GroupBox();
			ui.PreviewPicture = new System.Windows.Forms.PictureBox();
			ui.EditButton = new System.Windows.Forms.Button();
			ui.RemoveButton = new System.Windows.Forms.Button();
			ui.AddButton = new System.Windows.Forms.Button();
			ui.ProjectList = new System.Windows.Forms.ListView();
			ui.NameColumn = new System.Windows.Forms.ColumnHeader();
			ui.PathColumn = new System.Windows.Forms.ColumnHeader();
			ui.StatusColumn = new System.Windows.Forms.ColumnHeader();
			ui.SizeColumn = new System.Windows.Forms.ColumnHeader();
			ui.DetailsPanel.SuspendLayout();
			ui.ActionsGroup.SuspendLayout();
			ui.ListGroup.SuspendLayout();
			BrowserView.HideControl( this, 42, 25 );
			//
			// DetailsPanel
			//
			ui.DetailsPanel.Controls.AddRange( new Control[] {
				ui.ActionsGroup,
				ui.ListGroup} );
			ui.DetailsPanel.Name = Velrinia.WebSpider.PrivacyPreference.DecodeString( 540447543, 3 );
			ui.DetailsPanel.Size = new System.Drawing.Size( 416, 368 );
			ui.DetailsPanel.TabIndex = 1;
			//
			// ActionsGroup
			//
			ui.ActionsGroup.Controls.AddRange( new Control[] {
				ui.ThumbnailPicture,
				ui.OkButton,
				ui.CancelButton,
				ui.HelpButton,
				ui.CountLabel,
				ui.DescriptionLabel,
				ui.NameLabel} );
			ui.ActionsGroup.FlatStyle = FlatStyle.System;
			ui.ActionsGroup.Location = new System.Drawing.Point( 15, 212 );
			ui.ActionsGroup.Name = DownloadManager.DecryptString( 806475410, 6 );
			ui.ActionsGroup.Size = new System.Drawing.Size( 384, 128 );
			ui.ActionsGroup.TabIndex = 13;
			ui.ActionsGroup.TabStop = false;
			ui.ActionsGroup.Text = MainPresenter.StatusWorker.LookupText( 61049239, 2 );
			//
			// ThumbnailPicture
			//
			ui.ThumbnailPicture.Image = (Bitmap) ViewOptions.GetResourceObject( resources, Velrinia.WebSpider.PrivacyPreference.DecodeString( 540447522, 2 ), 12, 65 );
			ui.ThumbnailPicture.Location = new System.Drawing.Point( 8, 24 );
			ui.ThumbnailPicture.Name = OptionsForm2.DecodeSecondString( 338549268, 8 );
			ui.ThumbnailPicture.Size = new System.Drawing.Size( 32, 32 );
			ui.ThumbnailPicture.TabIndex = 6;
			ui.ThumbnailPicture.TabStop = false;
			//
			// OkButton
			//
			ui.OkButton.FlatStyle = FlatStyle.System;
			ui.OkButton.Location = new System.Drawing.Point( 268, 88 );
			ui.OkButton.Name = Velrinia.WebSpider.PrivacyPreference.DecodeString( 540447517, 6 );
			ui.OkButton.Size = new System.Drawing.Size( 108, 23 );
			ui.OkButton.TabIndex = 5;
			ui.OkButton.Text = Velrinia.WebSpider.PrivacyPreference.DecodeString( 540449332, 4 );
			ui.OkButton.Click += new EventHandler( OnThirdFilterClick );
			//
			// CancelButton
			//
			ui.CancelButton.FlatStyle = FlatStyle.System;
			ui.CancelButton.Location = new System.Drawing.Point( 268, 56 );
			ui.CancelButton.Name = ProxyServerOptions.DecryptString( 600299555, 6 );
			ui.CancelButton.Size = new System.Drawing.Size( 108, 23 );
			ui.CancelButton.TabIndex = 4;
			ui.CancelButton.Text = SpiderResponse.DecodeString( 1548444512, 2 );
			ui.CancelButton.Click += new EventHandler( OnSecondFilterClick );
			//
			// HelpButton
			//
			ui.HelpButton.FlatStyle = FlatStyle.System;
			ui.HelpButton.Location = new System.Drawing.Point( 268, 24 );
			ui.HelpButton.Name = OptionsForm2.DecodeString( 708810382, 2 );
			ui.HelpButton.Size = new System.Drawing.Size( 108, 23 );
			ui.HelpButton.TabIndex = 3;
			ui.HelpButton.Text = OptionsForm2.DecodeString( 708809063, 5 );
			ui.HelpButton.Click += new EventHandler( OnFirstFilterClick );
			//
			// CountLabel
			// 
			ui.CountLabel.Location = new System.Drawing.Point( 48, 88 );
			ui.CountLabel.Name = LoginForm.DecodeString( 1304426816, 0 );
			ui.CountLabel.Size = new System.Drawing.Size( 176, 16 );
			ui.CountLabel.TabIndex = 2;
			ui.CountLabel.Text = ProxyServerOptions.DecryptString( 600299574, 1 );
			//
			// DescriptionLabel
			// 
			ui.DescriptionLabel.Location = new System.Drawing.Point( 48, 56 );
			ui.DescriptionLabel.Name = StringTable.DecodeString( 1548164774, 5 );
			ui.DescriptionLabel.Size = new System.Drawing.Size( 160, 16 );
			ui.DescriptionLabel.TabIndex = 1;
			ui.DescriptionLabel.Text = StartupController.DecodeString( 527352787, 8 );
			//
			// NameLabel
			// 
			ui.NameLabel.Location = new System.Drawing.Point( 48, 24 );
			ui.NameLabel.Name = OptionsForm2.DecodeSecondString( 338549359, 0 );
			ui.NameLabel.Size = new System.Drawing.Size( 192, 16 );
			ui.NameLabel.TabIndex = 0;
			ui.NameLabel.Text = DownloadManager.DecryptString( 806475446, 6 );
			//
			// ListGroup
			//
			ui.ListGroup.Controls.AddRange( new Control[] {
				ui.PreviewPicture,
				ui.EditButton,
				ui.RemoveButton,
				ui.AddButton,
				ui.ProjectList} );
			ui.ListGroup.FlatStyle = FlatStyle.System;
			ui.ListGroup.Location = new System.Drawing.Point( 15, 20 );
			ui.ListGroup.Name = MainPresenter.StatusWorker.LookupText( 61049271, 1 );
			ui.ListGroup.Size = new System.Drawing.Size( 384, 182 );
			ui.ListGroup.TabIndex = 12;
			ui.ListGroup.TabStop = false;
			ui.ListGroup.Text = Velrinia.WebSpider.PrivacyPreference.DecodeString( 540447603, 3 );
			//
			// PreviewPicture
			//
			ui.PreviewPicture.Image = (Bitmap) ViewOptions.GetResourceObject( resources, SpiderResponse.DecodeString( 1548444765, 5 ), 27, 86 );
			ui.PreviewPicture.Location = new System.Drawing.Point( 8, 24 );
			ui.PreviewPicture.Name = ProxyServerOptions.DecryptString( 600299602, 4 );
			ui.PreviewPicture.Size = new System.Drawing.Size( 32, 32 );
			ui.PreviewPicture.TabIndex = 4;
			ui.PreviewPicture.TabStop = false;
			//
			// EditButton
			//
			ui.EditButton.FlatStyle = FlatStyle.System;
			ui.EditButton.Location = new System.Drawing.Point( 268, 148 );
			ui.EditButton.Name = Velrinia.WebSpider.PrivacyPreference.DecodeString( 540450315, 8 );
			ui.EditButton.Size = new System.Drawing.Size( 108, 23 );
			ui.EditButton.TabIndex = 3;
			ui.EditButton.Text = LoginForm.DecodeString( 1304428183, 6 );
			ui.EditButton.Click += new EventHandler( OnRemoveClick );
			//
			// RemoveButton
			//
			ui.RemoveButton.FlatStyle = FlatStyle.System;
			ui.RemoveButton.Location = new System.Drawing.Point( 158, 148 );
			ui.RemoveButton.Name = StringTable.DecodeString( 1548161047, 8 );
			ui.RemoveButton.Size = new System.Drawing.Size( 108, 23 );
			ui.RemoveButton.TabIndex = 2;
			ui.RemoveButton.Text = DownloadManager.DecryptString( 806477704, 2 );
			ui.RemoveButton.Click += new EventHandler( OnModifyClick );
			//
			// AddButton
			//
			ui.AddButton.FlatStyle = FlatStyle.System;
			ui.AddButton.ImageAlign = ContentAlignment.MiddleLeft;
			ui.AddButton.Location = new System.Drawing.Point( 48, 148 );
			ui.AddButton.Name = DownloadManager.DecryptString( 806476445, 8 );
			ui.AddButton.Size = new System.Drawing.Size( 108, 23 );
			ui.AddButton.TabIndex = 1;
			ui.AddButton.Text = StringTable.DecodeString( 1548164693, 5 );
			ui.AddButton.Click += new EventHandler( OnAddButtonClick );
			//
			// ProjectList
			//
			ui.ProjectList.Columns.AddRange( new ColumnHeader[] {
				ui.NameColumn,
				ui.PathColumn,
				ui.StatusColumn,
				ui.SizeColumn} );
			ui.ProjectList.FullRowSelect = true;
			ui.ProjectList.GridLines = true;
			ui.ProjectList.HideSelection = false;
			ui.ProjectList.Location = new System.Drawing.Point( 48, 24 );
			ui.ProjectList.MultiSelect = false;
			ui.ProjectList.Name = OptionsForm2.DecodeSecondString( 338549327, 7 );
			ui.ProjectList.Size = new System.Drawing.Size( 326, 120 );
			ui.ProjectList.TabIndex = 0;
			ui.ProjectList.View = View.Details;
			//
			// NameColumn
			//
			ui.NameColumn.Text = LoginForm.DecodeString( 1304428389, 3 );
			ui.NameColumn.Width = 55;
			//
			// PathColumn
			//
			ui.PathColumn.Text = Velrinia.WebSpider.PrivacyPreference.DecodeString( 540449459, 2 );
			ui.PathColumn.Width = 147;
			//
			// StatusColumn
			//
			ui.StatusColumn.Text = ProxyServerOptions.DecryptString( 600301174, 8 );
			//
			// SizeColumn
			//
			ui.SizeColumn.Text = StringTable.DecodeString( 1548162191, 5 );
			//
			// DownloadConstraintsPanel
			// 
			Controls.AddRange( new Control[] {
				ui.DetailsPanel} );
			Name = OptionsForm2.DecodeString( 708810416, 2 );
			Size = new System.Drawing.Size( 416, 376 );
			ui.DetailsPanel.ResumeLayout( false );
			ui.ActionsGroup.ResumeLayout( false );
			ui.ListGroup.ResumeLayout( false );
			ResumeLayout( false );
		}
		#endregion
		#region This Control Load Method
		/// <summary>
		/// Disposes the panel directly, so it cannot be shown again afterwards.
		/// </summary>
		public void Close()
		{
			Dispose( true );
		}
		public Control GetHostControl( )
		{
			return ui.AddButton;
		}
		public string GetTitle()
		{
			return LoginForm.DecodeString( 1304426797, 7 );
		}
		public string GetUrl()
		{
			return ProxyServerOptions.DecryptString( 600299618, 5 );
		}
		/// <summary>
		/// Re-initialises the project's constraint fields only; the list is not reloaded until
		/// Reset is called.
		/// </summary>
		public void Refresh2()
		{
			ui.CurrentProject.downloadConstrains.InitializeFields();
		}
		#region MyCreate
		/// <summary>
		/// Returns null for null input and no words for the normalised empty marker, the text
		/// JoinWords gives for no words; otherwise splits on single spaces.
		/// </summary>
		public static string[] SplitWords( string words )
		{
			if ( words == null )
				return null;

			if ( PreferenceForm.IsEqual( TextNormalizer.Normalize( words, 654, 678 ), SpiderResponse.DecodeString( 1548444454, 1 ), 993, 937 ) )
				return new string[0];

			// String.Split keeps empty entries, so any adjacent separators left after normalising
			// produce empty words.
			return TextNormalizer.Normalize( words, 498, 474 ).Split( new char[] { ListSeparatorChar } );
		}

		/// <summary>
		/// Every word, including the last, is followed by a separator, so the result carries a
		/// trailing space. A null array, which SplitWords gives for the empty text, joins to the
		/// empty text.
		/// </summary>
		public static string JoinWords( string[] words )
		{
			// Starts from the same marker SplitWords tests for. For {"jpg", "gif"}, the result is
			// that start followed by "jpg gif ".
			string result = SpiderResponse.DecodeString( 1548444454, 1 );

			if ( words == null )
				return result;

			foreach ( string word in words )
			{
				result = string.Concat( result, word, ListSeparatorChar );
			}
			return result;
		}
		public static string FormatMinSize( Velrinia.WebSpider.SizeRange range )
		{
			// A bound of -1 marks an open lower limit, shown as fixed text. Any other value is
			// shown as the number, a separator and the unit name, with unitFrom indexing
			// SelectionOptions.
			if ( range.from == -1 )
				return SpiderResponse.DecodeString( 1548444452, 3 );
			return LinkClassifier.ReplaceOrJoin( range.from.ToString(), MainPresenter.StatusWorker.LookupText( 61049873, 5 ), JobOptionsForm.SelectionOptions[ range.unitFrom ], 193, 214 );
		}
		public static string FormatMaxSize( Velrinia.WebSpider.SizeRange range )
		{
			// Same scheme as FormatMinSize, applied to the upper bound and unitTo.
			if ( range.to == -1 )
				return SpiderResponse.DecodeString( 1548444450, 5 );
			return LinkClassifier.ReplaceOrJoin( range.to.ToString(), MainPresenter.StatusWorker.LookupText( 61049874, 6 ), JobOptionsForm.SelectionOptions[ range.unitTo ], 179, 164 );
		}
		#endregion
		/// <summary>
		/// Load Download Constrains ListView.
		/// </summary>
		public void Reset()
		{
			// Clearing first keeps repeated calls from duplicating rows.
			ui.ProjectList.Items.Clear();

			foreach ( Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo info in ui.CurrentProject.downloadConstrains.GetFileTypeSizeList() )
			{
				ui.ProjectList.Items.Add( new ListViewItem( new string[] { info.category, JoinWords( info.extensions ), FormatMinSize( info.sizeRange ), FormatMaxSize( info.sizeRange ) } ) );
			}

			UpdateStatistics();
		}
		public void UpdateStatistics()
		{
			// Each side button receives two of the project's pattern or host lists; this is called
			// again after every constraints dialog closes.
			ProxySettingsPanel.MaskButton( ui.HelpButton, ui.CurrentProject.downloadConstrains.GetIncludePatterns(), ui.CurrentProject.downloadConstrains.GetExcludePatterns() );
			ProxySettingsPanel.MaskButton( ui.CancelButton, ui.CurrentProject.downloadConstrains.GetStartUrls(), ui.CurrentProject.downloadConstrains.GetAllowedHosts() );
			ProxySettingsPanel.MaskButton( ui.OkButton, ui.CurrentProject.downloadConstrains.GetBlockedHosts(), ui.CurrentProject.downloadConstrains.GetMimeTypes() );
		}
		public bool CanNavigate()
		{
			// Commits the rows to the project and always allows leaving, because IsBusy returns
			// true.
			return IsBusy();
		}
		public bool IsBusy()
		{
			// Clearing first leaves the project with exactly the list's rows, so rows deleted from
			// the list are dropped from the project.
			ui.CurrentProject.GetDownloadConstrains().ClearFileTypes();

			foreach ( ListViewItem item in ui.ProjectList.Items )
			{
				string extensions = item.SubItems[ TypeIndex ].Text;
				// Parses the displayed size texts, so it depends on the text that FormatMinSize,
				// FormatMaxSize and AddOrUpdateRow produce.
				Velrinia.WebSpider.SizeRange range = JobOptionsForm.ParseSizeRange( item.SubItems[ MinSizeIndex ].Text, item.SubItems[ SizeIndex ].Text );

				ui.CurrentProject.GetDownloadConstrains().AddFileTypeSizeInfo( item.SubItems[ NameIndex ].Text, SplitWords( extensions ), range );
			}
			return true;
		}
		#endregion

		protected void BuildContextMenu()
		{
			Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo[] favorites = ui.ViewSelector.GetAppContext().myFavoritesOptions.myFavoriteFileTypes;

			// With no favourites the menu holds only the blank add entry.
			if ( favorites == null )
				favorites = new Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo[ 0 ];

			ui.AddButton.ContextMenu = new ContextMenu();

			EventHandler handler = new EventHandler( OnFileTypeMenuClick );

			foreach ( Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo favorite in favorites )
			{
				// OnFileTypeMenuClick splits each entry's text on the first ListSeparator, so the
				// category must come first.
				ui.AddButton.ContextMenu.MenuItems.Add( string.Concat( new object[] { favorite.category, ListSeparator, LoginForm.DecodeString( 1304426761, 5 ), JoinWords( favorite.extensions ) } ), handler );
			}

			// Every entry shares one handler, which tells the entries apart by whether their text
			// splits on ListSeparator.
			ui.AddButton.ContextMenu.MenuItems.Add( OptionsForm2.DecodeSecondString( 338549332, 6 ), handler );
		}
		private void OnAddButtonClick( object sender, EventArgs e )
		{
			if ( ui.AddButton.ContextMenu == null )
				return;

			// Drops the menu from the button's bottom-left corner.
			ui.AddButton.ContextMenu.Show( ui.AddButton, new System.Drawing.Point( 0, ui.AddButton.Size.Height ) );
		}
		protected void OnFileTypeMenuClick( object sender, EventArgs e )
		{
			if ( !( sender is MenuItem ) )
				return;

			string text = ( (MenuItem) sender ).Text;
			string[] parts = text.Split( new char[] { ListSeparator } );

			// Text without a separator opens an empty dialog for a new row.
			if ( parts.Length <= 1 )
			{
				AddOrUpdateRow( ui.ProjectList, false, null, null, null, null );
				return;
			}

			// A favourite is added without a dialog. It gets normalised name and extension texts
			// and fixed texts for both size bounds.
			ui.ProjectList.Items.Add( new System.Windows.Forms.ListViewItem( new string[] { TextNormalizer.Normalize( parts[ 0 ], 840, 864 ), TextNormalizer.Normalize( parts[ 1 ], 897, 937 ), SpiderResponse.DecodeString( 1548444463, 8 ), SpiderResponse.DecodeString( 1548444452, 3 ) } ) );
		}

		/// <summary>
		/// Any non-null argument preloads the dialog; cancelling leaves the list unchanged. A -1
		/// bound becomes fixed text, and any other bound becomes the number, a separator and the
		/// unit name. In update mode only the first selected row is replaced, and nothing happens
		/// when no row is selected.
		/// </summary>
		public static void AddOrUpdateRow( ListView list, bool update, string name, string types, string minSize, string maxSize )
		{
			JobOptionsForm dialog = new JobOptionsForm();

			if ( name != null )
				dialog.LoadWidthRange( name );

			if ( types != null )
				dialog.LoadHeightRange( types );

			if ( minSize != null )
				dialog.LoadPrimaryFilter( minSize );

			if ( maxSize != null )
				dialog.LoadSecondaryFilter( maxSize );

			if ( dialog.ShowDialog() != DialogResult.OK )
				return;

			Velrinia.WebSpider.SizeRange range = dialog.GetSizeRange();
			string[] units = JobOptionsForm.SelectionOptions;
			string minText = range.from == -1 ? SpiderResponse.DecodeString( 1548444449, 6 ) : string.Concat( new object[] { SpiderResponse.DecodeString( 1548444449, 6 ), range.from, MainPresenter.StatusWorker.LookupText( 61049875, 7 ), units[ range.unitFrom ] } );
			string maxText = range.to == -1 ? SpiderResponse.DecodeString( 1548444449, 6 ) : string.Concat( new object[] { SpiderResponse.DecodeString( 1548444463, 8 ), range.to, MainPresenter.StatusWorker.LookupText( 61049884, 8 ), units[ range.unitTo ] } );

			ListViewItem item = new System.Windows.Forms.ListViewItem( new string[] { dialog.GetWidthText(), dialog.GetHeightText(), minText, maxText } );

			if ( update )
			{
				if ( list.SelectedIndices.Count > 0 )
				{
					list.Items[ list.SelectedIndices[ 0 ] ] = item;
				}
			}
			else
			{
				// In add mode the new row always goes to the end of the list.
				list.Items.Add( item );
			}

			dialog.Dispose();
		}


		private void OnModifyClick( object sender, EventArgs e )
		{
			// --- (modify download constrains) ---

			if ( ui.ProjectList.SelectedItems.Count < 1 )
				return;

			// MultiSelect is off, so this is the only selected row.
			ListViewItem item = ui.ProjectList.SelectedItems[ 0 ];

			// Passes the row's current texts so the dialog opens showing them.
			AddOrUpdateRow( ui.ProjectList, true, item.SubItems[ NameIndex ].Text, item.SubItems[ TypeIndex ].Text, item.SubItems[ MinSizeIndex ].Text, item.SubItems[ SizeIndex ].Text );
		}
		private void OnRemoveClick( object sender, EventArgs e )
		{
			// --- (remove download constrains) ---

			foreach ( ListViewItem item in ui.ProjectList.SelectedItems )
			{
				// MultiSelect is off, so at most one row is removed.
				ui.ProjectList.Items.Remove( item );
			}
		}
		private void OnFirstFilterClick( object sender, EventArgs e )
		{
			// The project is passed by ref, so the dialog may replace ui.CurrentProject; the
			// button counts are then refreshed from whichever project remains.
			SystemHelpers.ShowFormDialog( new ConstraintsDialog( ConstraintsDialog.KindDownload, ref ui.CurrentProject ), this, 837, 853 );
			UpdateStatistics();
		}
		private void OnSecondFilterClick( object sender, EventArgs e )
		{
			ConstraintsDialog dialog = new ConstraintsDialog( ConstraintsDialog.KindDownload, ref ui.CurrentProject );
			// The page must be chosen before the dialog is shown.
			dialog.SelectFilesPage();
			Velrinia.WebSpider.DownloadPreference.ShowFormDialog( dialog, this, 534, 557 );
			UpdateStatistics();
		}
		private void OnThirdFilterClick( object sender, EventArgs e )
		{
			ConstraintsDialog dialog = new ConstraintsDialog( ConstraintsDialog.KindDownload, ref ui.CurrentProject );
			// Same flow as OnSecondFilterClick, opening on the advanced page instead.
			dialog.SelectAdvancedPage();
			Velrinia.WebSpider.DownloadPreference.ShowFormDialog( dialog, this, 973, 1014 );
			UpdateStatistics();
		}
	}
}

/*
 * Runs either as a step-by-step wizard that builds a new project or as a dialog that edits an
 * existing project's properties, depending on which constructor is used. In wizard mode the form
 * makes five step controls and keeps them in two sequences, the full one and a shorter
 * known-addresses one. It shows the entry at currentStepIndex in the active stepFormPanel array,
 * with Back and Next moving through it. Run Now or Run Later saves through ProjectFileManager and
 * passes the context to the host. In edit mode it builds four panels with a left column of icon
 * buttons and an OK button that applies every panel in order.
 */
#pragma warning disable 1591 // Ignores missing XML documentation in doc comments.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Velrinia;
using Velrinia.WebSpider;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using System.Collections.Generic;
using ApplicationContext = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext;

namespace WebSpider
{
	/// <summary>
	/// Wizard for creating a new project and dialog for editing the project properties.
	/// </summary>
	public class NewProjectCreatorForm : System.Windows.Forms.Form
	{
		#region Time Saving Methods
		/// <summary>
		/// Climbs the Parent chain and returns the outermost ancestor; a control with no parent
		/// yields null, never the control itself.
		/// </summary>
		public static Control GetTopParent(Control control)
		{
			Control parent = control.Parent;
			Control topParent = parent;

			while (parent != null)
			{
				topParent = parent;
				parent = parent.Parent;
			}

			return topParent;
		}

		/// <summary>
		/// Any exception from loading is swallowed, so a missing or unreadable file leaves the
		/// button's current image unchanged.
		/// </summary>
		public static void LoadImage(Button btn,string pathToImage)
		{
			try
			{
				btn.Image = Image.FromFile(pathToImage);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Mid-gray background used for the icon panel and for un-highlighting its buttons in
		/// DoHighlightLeftButton.
		/// </summary>
		public static Color GetColorControlDefaultButtonBackground()
		{
			return Color.FromArgb(128,128,128);
		}
		#endregion

		/// <summary>
		/// In create mode this is a new context built in the constructor; in edit mode it is the
		/// caller's object, so ApplyChanges edits it in place.
		/// </summary>
		protected ProjectContext projectContext;
		protected ApplicationContext applicationContext;
		internal IMainWindow projectHost;

		#region Additional Members
		/// <summary>
		/// The INDEX_STEPFORM_* values double as indices into imageList_ControlPanel, so the list
		/// needs at least four images.
		/// </summary>
		protected void DoButtonImage(Button button_Entry,int index)
		{
			button_Entry.Image = imageList_ControlPanel.Images[index];
		}

		/// <summary>
		/// Builds the edit-mode navigation column and must run after CreateEditPanels, because it
		/// casts the edit panel at INDEX_STEPFORM_CONFIGURATION. With the designer's panelLeft size
		/// of 168x398 the inner panel is 148x378. Each button is then 128 wide and (378-60)/4 = 79
		/// high, using integer division, and the buttons sit at tops 10, 99, 188 and 277.
		/// </summary>
		protected void DoLeftImage()
		{
			//Panel containing the buttons with images
			Panel panelButtonIcons = new Panel ();
			panelButtonIcons.BackColor = NewProjectCreatorForm.GetColorControlDefaultButtonBackground ();
			panelButtonIcons.BorderStyle = BorderStyle.Fixed3D;
				
			panelButtonIcons.Location = new System.Drawing.Point(10,10);
			panelButtonIcons.Size = new System.Drawing.Size(this.panelLeft.Width - 20,this.panelLeft.Height - 20);

			int int_ButtonWidth = panelButtonIcons.Size.Width - 20;
			int int_ButtonHeight = (panelButtonIcons.Size.Height - 60) / 4;
				
			//Initialize the buttons with images
			Button buttonE = new Button(); //entry
			Button buttonP = new Button(); //project
			Button buttonD = new Button(); //data path
			Button buttonC = new Button(); //configuration

			Button [] buttonArray = new Button [] {buttonE,buttonP,buttonD,buttonC};

			// Clearing also removes pictureBoxLeft, which leaves the icon panel as
			// panelLeft.Controls[0], the position DoHighlightLeftButton relies on.
			this.panelLeft.Controls.Clear ();

			//Set the text of the buttons
			buttonE.Text = "Starting Addresses";
			buttonP.Text = "Page Filters";
			buttonD.Text = "Download Filters";
			buttonC.Text = "Configuration";

			//Set the images of the buttons
			DoButtonImage (buttonE,INDEX_STEPFORM_ENTRY);
			DoButtonImage (buttonP,INDEX_STEPFORM_PAGE_FILTER);
			DoButtonImage (buttonD,INDEX_STEPFORM_DOWNLOAD_FILTER);
			DoButtonImage (buttonC,INDEX_STEPFORM_CONFIGURATION);
			
			//Set the event handlers of the buttons
			buttonE.Click += new System.EventHandler (this.panelButtonIcons_Entry_Click);
			buttonP.Click += new System.EventHandler (this.panelButtonIcons_Project_Click);
			buttonD.Click += new System.EventHandler (this.panelButtonIcons_DataPath_Click);
			buttonC.Click += new System.EventHandler (this.panelButtonIcons_Configuration_Click);

			int int_ButtonTopOffset = 10;

			//Initial setup of each button:
			for (int i=0;i<buttonArray.Length;i++)
			{
				Button btn = buttonArray [i];

				btn.Location = new System.Drawing.Point(10,int_ButtonTopOffset);
				btn.Size = new System.Drawing.Size(int_ButtonWidth,int_ButtonHeight);
						
				btn.FlatStyle = FlatStyle.Flat;

				btn.ImageAlign = ContentAlignment.TopCenter;
				btn.TextAlign = ContentAlignment.BottomCenter;
				btn.ForeColor = Color.White;

				int_ButtonTopOffset+=int_ButtonHeight+10;
			}

			// The null check comes before the unboxing cast, because an unset mode would throw on
			// the cast.
			object od_ProjectMode = projectContext.GetAdditionalPropertyValue (ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE);

			if (od_ProjectMode != null && (ProjectContext.PROJECT_MODE_ENUM) od_ProjectMode == ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES)
			{
				// Known-address projects have no page or download filters, so those two buttons
				// are disabled. The preference panel is told to adjust itself for this mode.
				buttonE.Text = "Download Addresses";
				buttonP.Enabled = false;
				buttonD.Enabled = false;

				((NewProjectPreferenceStepForm) this.stepFormPanel [INDEX_STEPFORM_CONFIGURATION]).DoExtraAdjustments (projectContext);
			}

			// AddRange keeps the array order, so a button's child index equals its
			// INDEX_STEPFORM_* value.
			panelButtonIcons.Controls.AddRange (buttonArray);
			// 
			// panelButtonIcons
			// 
			this.panelLeft.Controls.Add(panelButtonIcons);
		}
		/// <summary>
		/// Builds the four edit-mode panels in INDEX_STEPFORM_* order with no options step. Each
		/// step form must also be a UserControl for the second loop's cast to succeed.
		/// </summary>
		protected void CreateEditPanels()
		{
			IStepForm step_entry = new NewProjectStartingAddressStepForm (projectHost, projectContext);
			IStepForm step_project = new NewProjectPageFilterStepForm (projectContext);
			IStepForm step_datapath = new NewProjectDownloadFilterStepForm (projectContext,projectHost);
			IStepForm step_configuration = new NewProjectPreferenceStepForm (projectContext);
			((NewProjectPreferenceStepForm)step_configuration).Location = new Point (15,20);
	
			this.stepFormPanel = new IStepForm [] 
										{
											step_entry,
											step_project,
											step_datapath,
											step_configuration
										};

			// Every panel is activated up front, because edit mode lets the user jump to any panel
			// without passing through Next.
			foreach (IStepForm step in stepFormPanel)
			{
				step.DoOnWindowActivate ();
			}

			foreach (System.Windows.Forms.UserControl stepControl in stepFormPanel)
			{
				this.mainPanel.Controls.Add (stepControl);
			}
		}
		/// <summary>
		/// Each step is created once and shared by both sequences, so switching sequences keeps
		/// what was already entered in the common steps. The full sequence is active until the
		/// options step chooses otherwise.
		/// </summary>
		protected void CreateStepForms()
		{
			IStepForm step_options = new NewProjectOptionStepForm (this);
			IStepForm step_entry = new NewProjectStartingAddressStepForm (projectHost, projectContext);
			IStepForm step_project = new NewProjectPageFilterStepForm (projectContext);
			IStepForm step_datapath = new NewProjectDownloadFilterStepForm (projectContext,projectHost);
			IStepForm step_configuration = new NewProjectPreferenceStepForm (projectContext);
			((NewProjectPreferenceStepForm)step_configuration).Location = new Point (15,20);

			this.stepFormPanel_AllSteps = new IStepForm [] 
										{
											step_options,
											step_entry,
											step_project,
											step_datapath,
											step_configuration
										};

			// The known-addresses sequence skips both filter steps, so its title reads "of 3"
			// instead of "of 5".
			this.stepFormPanel_KnownAddresses = new IStepForm [] 
										{
											step_options,
											step_entry,
											step_configuration
										};

			this.stepFormPanel = this.stepFormPanel_AllSteps;
		}
		#endregion

		/// <summary>
		/// Positions in stepFormPanel_AllSteps only; GetStepForm always indexes that array
		/// whichever sequence is active.
		/// </summary>
		public enum StepIndex : short
		{
			STEP_00_PROJECT_OPTIONS = 0,
			STEP_01_ENTRY_ADDRESS = 1,
			STEP_02_PAGE_FILTER = 2,
			STEP_03_DOWNLOAD_FILTER = 3,
			STEP_04_CONFIGURATION = 4,
		}

		public enum CreatorMode : short
		{
			CREATE_NEW_PROJECT = 0,
			EDIT_CURRENT_PROJECT = 1,
		}

		private CreatorMode creatorMode;

		internal IStepForm [] stepFormPanel;
		internal IStepForm [] stepFormPanel_AllSteps;
		internal IStepForm [] stepFormPanel_KnownAddresses;

		/// <summary>
		/// Positions in the edit-mode array, which has no options step; they are also the image
		/// indices and the left-button order.
		/// </summary>
		internal int INDEX_STEPFORM_ENTRY = 0;
		internal int INDEX_STEPFORM_PAGE_FILTER = 1;
		internal int INDEX_STEPFORM_DOWNLOAD_FILTER = 2;
		internal int INDEX_STEPFORM_CONFIGURATION = 3;

		#region "BOTTOM" STEP FORM & "TOP" MAIN INFORMATION PANEL

		internal System.Windows.Forms.Panel messagePanel;
		internal System.Windows.Forms.PictureBox pictureBoxIcon;

		internal System.Windows.Forms.Button buttonBack;
		internal System.Windows.Forms.Button buttonNext;
		internal System.Windows.Forms.Button buttonCancel;
		internal System.Windows.Forms.Button buttonRunLater;

		internal System.ComponentModel.IContainer components;

		/// <summary>
		/// Wizard position in the active stepFormPanel. The Back button is hidden at 0, which keeps
		/// this unsigned value from being decremented below zero.
		/// </summary>
		internal ushort currentStepIndex;

		internal System.Windows.Forms.GroupBox groupBoxBottom;
		internal System.Windows.Forms.GroupBox groupBoxTop;
		internal System.Windows.Forms.Label labelStepInfo;
		internal System.Windows.Forms.Label labelStepInfoExtra;

		internal System.Windows.Forms.Panel panelContentHolder;

		internal System.Windows.Forms.ImageList imageList_ControlPanel;
		internal System.Windows.Forms.ImageList imageList_ProjectPropertiesIcons;

		#endregion

		#region LEFTSIDE GRAPHICAL PANEL

		internal System.Windows.Forms.Panel panelLeft;
		internal System.Windows.Forms.Panel mainPanel;
		internal System.Windows.Forms.PictureBox pictureBoxLeft;
		#endregion

		/// <summary>
		/// Order matters here: InitializeComponent creates the controls before they are touched.
		/// CreateStepForms fills stepFormPanel before Do2Init adds it to mainPanel. Styling runs
		/// last so the step forms are already in the control tree.
		/// </summary>
		public NewProjectCreatorForm (IMainWindow projectHost)
		{
			creatorMode = CreatorMode.CREATE_NEW_PROJECT;
			InitializeComponent ();
			pictureBoxLeft.SizeMode = PictureBoxSizeMode.StretchImage;
			this.projectHost = projectHost;

			this.DialogResult = DialogResult.None;

			// This allows the stepforms to read the project preferences.
			this.projectContext = new ProjectContext ();
			this.projectContext.preferences = (Preferences) projectHost.GetApplicationContext ().preferences.Clone ();

			this.applicationContext = projectHost.GetApplicationContext ();

			this.currentStepIndex = 0;

			CreateStepForms ();
			Do2Init ();
			GuiFormatter.ApplyStyle (base.Controls);
		}

		/// <summary>
		/// Edits the caller's context directly; all UI setup happens in DoStart.
		/// </summary>
		public NewProjectCreatorForm (ProjectContext projectContext,IMainWindow projectHost) 
		{
			creatorMode = CreatorMode.EDIT_CURRENT_PROJECT;
			this.projectContext = projectContext;

			this.projectHost = projectHost;
			this.applicationContext = projectHost.GetApplicationContext ();
			DoStart ();
		}

		public ProjectContext GetProjectContext()
		{
			return this.projectContext;
		}
		public IMainWindow GetProjectHost()
		{
			return projectHost;
		}

		public IStepForm GetStepForm (StepIndex step)
		{
			return this.stepFormPanel_AllSteps [(int) step];
		}

		/// <summary>
		/// Only swaps the array reference. All five controls were already added to mainPanel by
		/// Do2Init, and the title count follows the new array's Length.
		/// </summary>
		public void UseAllSteps ()
		{
			this.stepFormPanel = this.stepFormPanel_AllSteps;
		}

		public void UseKnownAddressSteps ()
		{
			this.stepFormPanel = this.stepFormPanel_KnownAddresses;
		}

		public void SetProjectMode (ProjectContext.PROJECT_MODE_ENUM projectMode)
		{
			((NewProjectOptionStepForm) GetStepForm (StepIndex.STEP_00_PROJECT_OPTIONS)).SetProjectMode (projectMode);
		}

		/// <summary>
		/// DoOnClose is called only for the steps in the currently active array.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose ();
				}

				foreach (IStepForm step in this.stepFormPanel)
				{
					step.DoOnClose ();
				}
			}

			base.Dispose (disposing);
		}

		/// <summary>
		/// CreateEditPanels must come before DoLeftImage, which casts an edit panel. DoLeftImage
		/// must come before DoShowEditPanel, which highlights a button it created.
		/// </summary>
		private void DoStart ()
		{
			InitializeComponent ();
			CreateEditPanels ();

			this.Text = "Project Properties";
			labelStepInfo.Text = "View or Modify the Project Properties";
			labelStepInfoExtra.Text = "Select any project property to view or modify.  Click 'OK' to accept changes when done.";

			pictureBoxIcon.Image = imageList_ProjectPropertiesIcons.Images [0];

			// The OK button takes Next's place because Back, Next and Run Later are removed from
			// the form.
			Button buttonOK = new Button ();
			buttonOK.Location = buttonNext.Location;
			buttonOK.FlatStyle = FlatStyle.System;
			buttonCancel.FlatStyle = FlatStyle.System;

			this.Controls.Remove (buttonRunLater);
			this.Controls.Remove (buttonBack);
			this.Controls.Remove (buttonNext);

			buttonOK.Text = "OK";
			buttonOK.Click += new System.EventHandler (this.buttonOK_Click);
			this.Controls.Add (buttonOK);

			DoLeftImage ();
			DoShowEditPanel (INDEX_STEPFORM_ENTRY);

			// The designer made buttonNext the accept button, but it has just been removed, so
			// Enter is rebound to OK.
			this.AcceptButton = buttonOK;
		}

		#region Designer Stuff

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container ();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager (typeof(NewProjectCreatorForm));
			this.messagePanel = new System.Windows.Forms.Panel ();
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox ();
			this.labelStepInfoExtra = new System.Windows.Forms.Label ();
			this.labelStepInfo = new System.Windows.Forms.Label ();
			this.panelContentHolder = new System.Windows.Forms.Panel ();
			this.mainPanel = new System.Windows.Forms.Panel ();
			this.panelLeft = new System.Windows.Forms.Panel ();
			this.pictureBoxLeft = new System.Windows.Forms.PictureBox ();
			this.buttonBack = new System.Windows.Forms.Button ();
			this.buttonNext = new System.Windows.Forms.Button ();
			this.buttonCancel = new System.Windows.Forms.Button ();
			this.groupBoxBottom = new System.Windows.Forms.GroupBox ();
			this.groupBoxTop = new System.Windows.Forms.GroupBox ();
			this.buttonRunLater = new System.Windows.Forms.Button ();
			this.imageList_ControlPanel = new System.Windows.Forms.ImageList (this.components);
			this.imageList_ProjectPropertiesIcons = new System.Windows.Forms.ImageList (this.components);
			this.messagePanel.SuspendLayout ();
			this.panelContentHolder.SuspendLayout ();
			this.panelLeft.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// messagePanel
			// 
			this.messagePanel.BackColor = System.Drawing.SystemColors.Window;
			this.messagePanel.Controls.Add (this.pictureBoxIcon);
			this.messagePanel.Controls.Add (this.labelStepInfoExtra);
			this.messagePanel.Controls.Add (this.labelStepInfo);
			this.messagePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.messagePanel.Name = "messagePanel";
			this.messagePanel.Size = new System.Drawing.Size (594,56);
			this.messagePanel.TabIndex = 0;
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.Image = ((System.Drawing.Image) (resources.GetObject ("pictureBoxIcon.Image")));
			this.pictureBoxIcon.Location = new System.Drawing.Point (535,5);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size (50,50);
			this.pictureBoxIcon.TabIndex = 2;
			this.pictureBoxIcon.TabStop = false;
			// 
			// labelStepInfoExtra
			// 
			this.labelStepInfoExtra.Location = new System.Drawing.Point (64,32);
			this.labelStepInfoExtra.Name = "labelStepInfoExtra";
			this.labelStepInfoExtra.Size = new System.Drawing.Size (440,16);
			this.labelStepInfoExtra.TabIndex = 1;
			// 
			// labelStepInfo
			// 
			this.labelStepInfo.Font = new System.Drawing.Font ("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((System.Byte) (0)));
			this.labelStepInfo.Location = new System.Drawing.Point (24,12);
			this.labelStepInfo.Name = "labelStepInfo";
			this.labelStepInfo.Size = new System.Drawing.Size (336,16);
			this.labelStepInfo.TabIndex = 0;
			// 
			// panelContentHolder
			// 
			this.panelContentHolder.Controls.Add (this.mainPanel);
			this.panelContentHolder.Controls.Add (this.panelLeft);
			this.panelContentHolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContentHolder.Location = new System.Drawing.Point (0,64);
			this.panelContentHolder.Name = "panelContentHolder";
			this.panelContentHolder.Size = new System.Drawing.Size (594,398);
			this.panelContentHolder.TabIndex = 2;
			// 
			// mainPanel
			// 
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.DockPadding.All = 20;
			this.mainPanel.Location = new System.Drawing.Point (168,0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size (426,398);
			this.mainPanel.TabIndex = 1;
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.Add (this.pictureBoxLeft);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.DockPadding.Bottom = 5;
			this.panelLeft.DockPadding.Left = 10;
			this.panelLeft.DockPadding.Right = 10;
			this.panelLeft.DockPadding.Top = 10;
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size (168,398);
			this.panelLeft.TabIndex = 0;
			// 
			// pictureBoxLeft
			// 
			this.pictureBoxLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxLeft.Image = ((System.Drawing.Image) (resources.GetObject ("pictureBoxLeft.Image")));
			this.pictureBoxLeft.Location = new System.Drawing.Point (10,10);
			this.pictureBoxLeft.Name = "pictureBoxLeft";
			this.pictureBoxLeft.Size = new System.Drawing.Size (148,383);
			this.pictureBoxLeft.TabIndex = 0;
			this.pictureBoxLeft.TabStop = false;
			// 
			// buttonBack
			// 
			this.buttonBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonBack.Location = new System.Drawing.Point (352,470);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.TabIndex = 98;
			this.buttonBack.Text = "< Back";
			this.buttonBack.Visible = false;
			this.buttonBack.Click += new System.EventHandler (this.buttonBack_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonNext.Font = new System.Drawing.Font ("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((System.Byte) (0)));
			this.buttonNext.Location = new System.Drawing.Point (427,470);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.TabIndex = 99;
			this.buttonNext.Text = "Next >";
			this.buttonNext.Click += new System.EventHandler (this.buttonNext_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point (512,470);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 100;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler (this.buttonCancel_Click);
			// 
			// groupBoxBottom
			// 
			this.groupBoxBottom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxBottom.Location = new System.Drawing.Point (0,454);
			this.groupBoxBottom.Name = "groupBoxBottom";
			this.groupBoxBottom.Size = new System.Drawing.Size (594,8);
			this.groupBoxBottom.TabIndex = 3;
			this.groupBoxBottom.TabStop = false;
			// 
			// groupBoxTop
			// 
			this.groupBoxTop.BackColor = System.Drawing.SystemColors.Window;
			this.groupBoxTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxTop.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxTop.Location = new System.Drawing.Point (0,56);
			this.groupBoxTop.Name = "groupBoxTop";
			this.groupBoxTop.Size = new System.Drawing.Size (594,8);
			this.groupBoxTop.TabIndex = 1;
			this.groupBoxTop.TabStop = false;
			// 
			// buttonRunLater
			// 
			this.buttonRunLater.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonRunLater.Location = new System.Drawing.Point (264,470);
			this.buttonRunLater.Name = "buttonRunLater";
			this.buttonRunLater.TabIndex = 97;
			this.buttonRunLater.Text = "Run Later";
			this.buttonRunLater.Visible = false;
			this.buttonRunLater.Click += new System.EventHandler (this.buttonRunLater_Click);
			// 
			// imageList_ControlPanel
			// 
			this.imageList_ControlPanel.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageList_ControlPanel.ImageSize = new System.Drawing.Size (50,50);
			this.imageList_ControlPanel.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject ("imageListControlPanel.ImageStream")));
			this.imageList_ControlPanel.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList_ProjectPropertiesIcons
			// 
			this.imageList_ProjectPropertiesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageList_ProjectPropertiesIcons.ImageSize = new System.Drawing.Size (50,50);
			this.imageList_ProjectPropertiesIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject ("imageListProjectPropertiesIcon.ImageStream")));
			this.imageList_ProjectPropertiesIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// NewProjectCreatorForm
			// 
			this.AcceptButton = this.buttonNext;
			this.AutoScaleBaseSize = new System.Drawing.Size (5,13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size (594,501);
			this.Controls.Add (this.buttonRunLater);
			this.Controls.Add (this.buttonCancel);
			this.Controls.Add (this.buttonNext);
			this.Controls.Add (this.buttonBack);
			this.Controls.Add (this.groupBoxBottom);
			this.Controls.Add (this.panelContentHolder);
			this.Controls.Add (this.groupBoxTop);
			this.Controls.Add (this.messagePanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewProjectCreatorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.messagePanel.ResumeLayout (false);
			this.panelContentHolder.ResumeLayout (false);
			this.panelLeft.ResumeLayout (false);
			this.ResumeLayout (false);
		}
		#endregion

		#region StepFormModifierFunctions

		//PASSED IN IS SHOWN INFO PANEL
		protected void DoUpdateUserEntryInfo(IStepForm stepFormControl)
		{
			this.labelStepInfo.Text = stepFormControl.GetStepTitle();
			this.labelStepInfoExtra.Text = stepFormControl.GetStepDescription();
		}
		//SETS THE WELCOME SCREEN, BUTTONS, AND FIRST STEPFORMPANEL
		protected void Do2Init()
		{
			// Adds every control of the active array, which is the full five-step array at
			// construction, then shows step 0.
			this.DoTopTitleInfo ();

			this.buttonBack.Visible = false;

			foreach (Control p in this.stepFormPanel)
			{
				this.mainPanel.Controls.Add (p);
			}

			this.DoUpdateUserEntryInfo (this.stepFormPanel [0]);
			this.DoNavigToStepSelection (this.stepFormPanel [0]);
			DoDefaultFocus ();
		}
		protected void DoDefaultFocus ()
		{
			// Focus moves only to a control that can take it; a disabled or hidden default control
			// leaves focus where it is.
			Control currentFocused = this.stepFormPanel [(int) currentStepIndex].GetDefaultFocusControl ();
			
			if (currentFocused != null && currentFocused.Enabled && currentFocused.Visible)
			{
				this.ActiveControl = currentFocused;
				this.ActiveControl.Focus();
			}

			((ContainerControl) this.stepFormPanel [(int) currentStepIndex]).Validate ();
			this.Validate ();
			// Draws the accept button as the form's default button after the step change.
			AcceptButton.NotifyDefault (true);
		}
		//SETS THE TITLE TEXT
		protected void DoTopTitleInfo ()
		{
			// Example: step index 2 in the three-step known-addresses sequence gives "New Project
			// Creator - Step 3 of 3". The bracketed project title is appended only when
			// GetProjectTitle returns a non-empty string.
			string editProjectTitle = NewProjectOptionStepForm.GetProjectTitle (projectContext);

			Text = "New Project Creator - Step " + (currentStepIndex + 1) + " of " + this.stepFormPanel.Length;
			
			if (!editProjectTitle.Equals (""))
			{
				Text += " [" + editProjectTitle + "]";
			}
		}
		//REMOVES ALL THE STEPFORMS FROM THE MAINPANEL
		protected void DoResetScreen ()
		{
			this.mainPanel.Controls.Clear ();
		}
		//MAKES THE PASSED IN CONTROL ONLY VISIBLE ALL OTHERS ARE TURNED OFF
		protected void DoNavigToStepSelection (IStepForm stepFormControl)
		{
			foreach (UserControl p in this.stepFormPanel)
			{
				// Compares by reference, so exactly one control of the array stays visible.
				p.Visible = ((object) p == (object) stepFormControl);
			}
		}
		//ON NEXT BUTTON CLICK
		protected void DoNavigToStepSelection ()
		{
			//THIS SHOWS/HIDES THE BACK BUTTON & NEXT BUTTON
			
			bool bol_BackButton;

			// Next's caption is only rewritten past step 0. On the last step it becomes "Run Now"
			// and Run Later appears; for example, index 4 of the five-step sequence.
			if (currentStepIndex != 0)
			{
				this.buttonBack.Visible = true;

				bol_BackButton = true;
			}
			else
			{
				this.buttonBack.Visible = false;
				
				bol_BackButton = false;
			}

			if (bol_BackButton)
			{
				if (currentStepIndex == (this.stepFormPanel.Length - 1))
				{
					this.buttonNext.Text = "Run Now";
					this.buttonRunLater.Visible = true;
				}
				else
				{
					this.buttonNext.Text = "Next >";
					this.buttonRunLater.Visible = false;
				}
			}
			
			//THIS SHOWS THE CURRENT STEPFORM BUT HIDES ALL OTHERS
			foreach (UserControl p in this.stepFormPanel)
			{
				p.Visible = ((object) p == (object) this.stepFormPanel [(int) currentStepIndex]);
			}

			base.PerformLayout ();
		}
		#endregion

		#region Edit Project Functions

		protected void DoShowEditPanel (int index)
		{
			this.DoNavigToStepSelection (this.stepFormPanel [index]);
			this.DoHighlightLeftButton (index);
		}

		protected void buttonOK_Click (object sender,EventArgs e)
		{
			// Each panel is shown before its ApplyChanges call so that a rejecting panel is the
			// one on screen. Panels before it have already applied their changes and keep them,
			// and DialogResult None keeps the dialog open.
			lock (projectContext)
			{
				for (int i = 0; i < this.stepFormPanel.Length; i++)
				{
					DoShowEditPanel (i);

					if (!this.stepFormPanel [i].ApplyChanges ())
					{
						DoShowEditPanel (i);
						this.DialogResult = DialogResult.None;
						return;
					}
				}

				// Hands the edited context back to the host together with the host's current file
				// and folder paths.
				projectContext.isModified = true;
				((IProjectSelector) this.projectHost).SetCurrentProject (projectContext,((IProjectFileInfo) this.projectHost).GetProjectFilePath (),((IProjectFileInfo) this.projectHost).GetProjectFolderPath ());
			}

			this.DialogResult = DialogResult.OK;
		}

		protected void DoHighlightLeftButton (int index)
		{
			foreach (Control btn in this.panelLeft.Controls [0].Controls)
			{
				btn.BackColor = NewProjectCreatorForm.GetColorControlDefaultButtonBackground ();
			}

			// Controls[0] is the icon panel built by DoLeftImage, and the index is the button's
			// INDEX_STEPFORM_* position.
			this.panelLeft.Controls [0].Controls [index].BackColor = Color.FromArgb (133,146,181);
		}

		protected void panelButtonIcons_Entry_Click (object sender,EventArgs e)
		{
			DoShowEditPanel (INDEX_STEPFORM_ENTRY);
		}

		protected void panelButtonIcons_Project_Click (object sender,EventArgs e)
		{
			DoShowEditPanel (INDEX_STEPFORM_PAGE_FILTER);
		}

		protected void panelButtonIcons_DataPath_Click (object sender,EventArgs e)
		{
			DoShowEditPanel (INDEX_STEPFORM_DOWNLOAD_FILTER);
		}

		protected void panelButtonIcons_Configuration_Click (object sender,EventArgs e)
		{
			DoShowEditPanel (INDEX_STEPFORM_CONFIGURATION);
		}

		#endregion

		#region Click Events For Bottom Form Buttons

		//BACK BUTTON CLICK
		private void buttonBack_Click (object sender,EventArgs e)
		{
			// The designer gives buttonBack DialogResult.Cancel. Resetting DialogResult to None at
			// the end keeps the dialog from closing.
			this.currentStepIndex--;
			this.DoTopTitleInfo ();
			this.DoUpdateUserEntryInfo (this.stepFormPanel [(int) this.currentStepIndex]);
			this.DoNavigToStepSelection ();
			DoDefaultFocus ();
			
			this.DialogResult = DialogResult.None;
		}

		//NEXT BUTTON CLICK
		public void buttonNext_Click (object sender,EventArgs e)
		{
			// The current step is validated first. On the last step a failed validation falls
			// through both branches and leaves the wizard where it is.
			bool bol_Validate = this.stepFormPanel [(int) this.currentStepIndex].ValidateStep ();

			//NEW PROJECT CREATOR EVENT
			
			//LAST SCREEN
			if (this.currentStepIndex == (this.stepFormPanel.Length - 1))
			{
				if (bol_Validate)
				{
					// If the save fails the dialog stays open, and nothing is passed to the host.
					if (!ProjectFileManager.SaveNewProject (projectContext,null,this.projectHost))
					{
						this.DialogResult = DialogResult.None;

						return;
					}
					
					// Any running download is stopped before the new project replaces the current
					// one and starts.
					if (this.projectHost is IDownloadRunner && ((IDownloadRunner)this.projectHost).IsRunning())
					{
						((IDownloadRunner)this.projectHost).StopRunning();
					}

					projectContext.currentState = 0;

					((IProjectSelector) this.projectHost).SetCurrentProject (projectContext,null,null);

					this.projectHost.RunProject ();

					this.projectHost.SetLastFolderLocation (projectContext.GetProjectPreferences ().savePreference.GetFolderLocation ());
					
					this.DialogResult = DialogResult.OK;
					return;
				}
			}

			if (bol_Validate)
			{
				this.currentStepIndex++;
				this.DoTopTitleInfo ();
				this.DoUpdateUserEntryInfo (this.stepFormPanel [(int) this.currentStepIndex]);
				// The step being entered is activated before it becomes visible.
				stepFormPanel [(int) this.currentStepIndex].DoOnWindowActivate ();
				this.DoNavigToStepSelection ();
				DoDefaultFocus ();
			}
			
			this.DialogResult = DialogResult.None;
		}

		//CANCEL BUTTON CLICK
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Only in create mode does Cancel clear the host's current project; edit mode leaves
			// it untouched.
			if (this.creatorMode == CreatorMode.CREATE_NEW_PROJECT)
			{
				((IProjectSelector) this.projectHost).SetCurrentProject (null,null,null);
			}

			this.DialogResult = DialogResult.Cancel;
		}

		private void buttonRunLater_Click (object sender,EventArgs e)
		{
			if (!this.stepFormPanel [(int) this.currentStepIndex].ValidateStep ())
			{
				this.DialogResult = DialogResult.None;
				return;
			}

			if (ProjectFileManager.SaveNewProject (projectContext,null,this.projectHost))
			{
				// The host's current project is switched only when no download is running, so an
				// active download keeps its project. If the save fails, DialogResult stays None
				// and the dialog remains open.
				if (!this.projectHost.IsDownloadRunning ())
				{
					((IProjectSelector) this.projectHost).SetCurrentProject (projectContext,null,null);
				}
				
				this.DialogResult = DialogResult.OK;
				return;
			}
		}
		#endregion
	}
}

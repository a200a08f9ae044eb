/*
 * Shows an about window that doubles as a splash screen, with the product version (trailing ".0"
 * parts trimmed), the runtime version and, outside splash mode, a machine ID. The ID is fetched on
 * a worker thread and posted back to the UI thread. The static show and close methods manage one
 * shared splash instance, which runs its own message loop on a background STA thread.
 * handleCommandSupport builds a support address from the product ID, version, trial flag and
 * runtime version, and opens it in the given browser or through the shell.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using SHDocVw;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.View
{
	/// <summary>
	/// Summary description for AboutForm.
	/// </summary>
	public sealed class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.LinkLabel linkLabelHomeSite;
		//=============================================================
		private readonly String APPLICATION_ID   ;
		private readonly String APPLICATION_VERSION;
		//=============================================================
		private System.Windows.Forms.Label labelProductVersion;
		private System.Windows.Forms.Label labelEnvironmentVersion;
		private System.Windows.Forms.Label labelId;
		private System.Windows.Forms.TextBox textBoxMachineId;
		private System.Windows.Forms.Label labelProductVersionNum;
		private System.Windows.Forms.Label labelEnvironmentVersionNum;
		//============================================================
		private readonly bool IS_TRIAL_VERSION ;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// In splash mode the ID row stays hidden and no machine-ID lookup is started.
		/// </summary>
		public AboutForm(String APPLICATION_ID, String APPLICATION_VERSION, bool IS_TRIAL_VERSION, bool isSplashScreen)
		{
			this.APPLICATION_ID   = APPLICATION_ID  ;
			this.APPLICATION_VERSION = APPLICATION_VERSION;
			
			this.IS_TRIAL_VERSION = IS_TRIAL_VERSION;

			InitializeComponent();

			labelProductVersion.Text = (IS_TRIAL_VERSION ? "Trial" : "Full") + " Version:";
			String productVersion = APPLICATION_VERSION;
			while (productVersion.EndsWith(".0"))
			{
				productVersion = productVersion.Substring(0, productVersion.Length - 2);
			}
			labelProductVersionNum.Text = productVersion;
			labelEnvironmentVersionNum.Text = System.Environment.Version.ToString();
			
			labelId.Visible       = !isSplashScreen;
			textBoxMachineId.Visible = !isSplashScreen;
			
			if (!isSplashScreen)
			{
				// The handle must exist before the worker calls BeginInvoke, because BeginInvoke
				// throws without one and the ID box would then stay empty.
				CreateHandle();
				Thread thread = new Thread(new ThreadStart(threadStartGetMachineId));
				thread.Start();
			}
		}
		
		/// <summary>
		/// Written by the worker thread and read on the UI thread once setMachineIdText runs there.
		/// </summary>
		private String machineId = null;

		private void threadStartGetMachineId()
		{
			try
			{
				machineId = Velrinia.Tool.Windows.Win32API.getMachineId();
				// Controls may only be touched on the thread that created them, so the text update
				// is queued to the UI thread.
				BeginInvoke(new MethodInvoker(setMachineIdText));
			}
			catch
			{
			}
		}

		private void setMachineIdText()
		{
			textBoxMachineId.Text = machineId;
		}
		

		/// <summary>
		/// The shared splash instance, reused by show when it already exists and set back to null
		/// by close.
		/// </summary>
		public static AboutForm splashAboutForm = null;
		
		public static Thread splashAboutFormThread = null;
		/// <summary>
		/// Runs the splash form's message loop on the splash thread until the form closes.
		/// </summary>
		private static void showSplashForm()
		{
			try
			{
				System.Windows.Forms.Application.Run(splashAboutForm);
			}
			catch
			{
			}
		}

		public static void show(String APPLICATION_ID   , String APPLICATION_VERSION, bool IS_TRIAL_VERSION)
		{
			try
			{
				// Any earlier splash thread is aborted before a new loop is started on a fresh
				// thread.
				if (splashAboutFormThread != null)
				{
					splashAboutFormThread.Abort();
				}
				if (splashAboutForm == null)
				{
					splashAboutForm = new AboutForm(APPLICATION_ID  , APPLICATION_VERSION, IS_TRIAL_VERSION, true);					
				}
				
				splashAboutFormThread = new Thread(new ThreadStart(showSplashForm));
				splashAboutFormThread.IsBackground = true;
				// Windows Forms needs an STA thread for its message loop, and as a background
				// thread it does not keep the process alive.
				splashAboutFormThread.ApartmentState = ApartmentState.STA;
				splashAboutFormThread.Start();

			}
			catch
			{
			}
			finally
			{
			}
		}
		
		
		
		public static void close()
		{
			try
			{
				if (splashAboutForm != null)
				{
					try
					{
						// Close is marshalled to the splash thread that owns the form, and the
						// field is cleared even if this fails.
						splashAboutForm.Invoke(new MethodInvoker(splashAboutForm.Close));
					}
					catch
					{
					}
					splashAboutForm = null;
				}

				if (splashAboutFormThread != null && splashAboutFormThread.IsAlive)
				{
					splashAboutFormThread.Abort();
					splashAboutFormThread = null;
				}
			}
			catch
			{
			}
			finally
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AboutForm));
			this.linkLabelHomeSite = new System.Windows.Forms.LinkLabel();
			this.labelProductVersion = new System.Windows.Forms.Label();
			this.labelEnvironmentVersion = new System.Windows.Forms.Label();
			this.labelId = new System.Windows.Forms.Label();
			this.textBoxMachineId = new System.Windows.Forms.TextBox();
			this.labelProductVersionNum = new System.Windows.Forms.Label();
			this.labelEnvironmentVersionNum = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// linkLabelHomeSite
			// 
			this.linkLabelHomeSite.LinkColor = System.Drawing.Color.Black;
			this.linkLabelHomeSite.Location = new System.Drawing.Point(88, 253);
			this.linkLabelHomeSite.Name = "linkLabelHomeSite";
			this.linkLabelHomeSite.Size = new System.Drawing.Size(377, 16);
			this.linkLabelHomeSite.TabIndex = 1;
			this.linkLabelHomeSite.TabStop = true;
			this.linkLabelHomeSite.Text = "Copyright © 2005 - 2011 Velrinia Corporation. All rights reserved.";
			this.linkLabelHomeSite.VisitedLinkColor = System.Drawing.Color.Black;
			this.linkLabelHomeSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHomeSite_LinkClicked);
			// 
			// labelProductVersion
			// 
			this.labelProductVersion.Location = new System.Drawing.Point(88, 190);
			this.labelProductVersion.Name = "labelProductVersion";
			this.labelProductVersion.Size = new System.Drawing.Size(113, 16);
			this.labelProductVersion.TabIndex = 3;
			this.labelProductVersion.Text = "Product Version:";
			// 
			// labelEnvironmentVersion
			// 
			this.labelEnvironmentVersion.Location = new System.Drawing.Point(88, 209);
			this.labelEnvironmentVersion.Name = "labelEnvironmentVersion";
			this.labelEnvironmentVersion.Size = new System.Drawing.Size(113, 16);
			this.labelEnvironmentVersion.TabIndex = 4;
			this.labelEnvironmentVersion.Text = "Environment Version:";
			// 
			// labelId
			// 
			this.labelId.Location = new System.Drawing.Point(88, 228);
			this.labelId.Name = "labelId";
			this.labelId.Size = new System.Drawing.Size(38, 16);
			this.labelId.TabIndex = 5;
			this.labelId.Text = "ID:";
			this.labelId.Visible = false;
			// 
			// textBoxMachineId
			// 
			this.textBoxMachineId.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxMachineId.Location = new System.Drawing.Point(220, 228);
			this.textBoxMachineId.Name = "textBoxMachineId";
			this.textBoxMachineId.Size = new System.Drawing.Size(188, 13);
			this.textBoxMachineId.TabIndex = 6;
			this.textBoxMachineId.Text = "";
			this.textBoxMachineId.Visible = false;
			this.textBoxMachineId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMachineId_KeyPress);
			// 
			// labelProductVersionNum
			// 
			this.labelProductVersionNum.Location = new System.Drawing.Point(218, 190);
			this.labelProductVersionNum.Name = "labelProductVersionNum";
			this.labelProductVersionNum.Size = new System.Drawing.Size(188, 16);
			this.labelProductVersionNum.TabIndex = 7;
			// 
			// labelEnvironmentVersionNum
			// 
			this.labelEnvironmentVersionNum.Location = new System.Drawing.Point(218, 209);
			this.labelEnvironmentVersionNum.Name = "labelEnvironmentVersionNum";
			this.labelEnvironmentVersionNum.Size = new System.Drawing.Size(188, 16);
			this.labelEnvironmentVersionNum.TabIndex = 8;
			// 
			// AboutForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(510, 282);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelEnvironmentVersionNum,
																		  this.labelProductVersionNum,
																		  this.textBoxMachineId,
																		  this.labelId,
																		  this.labelEnvironmentVersion,
																		  this.labelProductVersion,
																		  this.linkLabelHomeSite});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Click += new System.EventHandler(this.AboutForm_Click);
			this.ResumeLayout(false);

		}
		#endregion
		//=============================================
		private void AboutForm_Click(object sender, System.EventArgs e)
		{
			// When the form is shown with ShowDialog, setting DialogResult closes it and returns
			// OK.
			DialogResult = DialogResult.OK;
		}
		
		public static void handleCommandSupport(WebBrowser wb, String APPLICATION_ID, String APPLICATION_VERSION, bool IS_TRIAL_VERSION)
		{
			// The query carries pid, v, trial (1 for a trial, 0 for a full version) and ev, the
			// runtime version.
			String url = "http://www.vendor.example/support/?pid=" + APPLICATION_ID 
				+ "&v=" + APPLICATION_VERSION 
				+ "&trial=" + (IS_TRIAL_VERSION ? "1" : "0")
				+ "&ev=" + System.Environment.Version.ToString();

			try
			{
				// With no browser given, the shell opens the address; otherwise the given browser
				// navigates to it.
				if (wb == null)
				{
					System.Diagnostics.Process.Start(url);
				}
				else
				{
					wb.setURL(url);
				}
			}
			catch
			{
			}
		}
		
		private void linkLabelHomeSite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://www.vendor.example/?pid=" + APPLICATION_ID);
			}
			catch
			{
			}
		}

		private void textBoxMachineId_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Every typed character is discarded, so the shown ID cannot be changed by typing.
			e.Handled = true;
		}
		
	}
}

/*
 * Shows one job's properties in a fixed dialog and, in edit mode, writes the user's changes back
 * into that same job object when OK is clicked. The constructor builds the controls, titles the
 * dialog from the job's queue type, copies the job into the text boxes and then tints the editable
 * ones. SaveJob reverses LoadJob only for URL, description and, on a Job2, type and last-modified;
 * depth, size, status and referrer are display only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace WebsiteRipperCopier
{
	public class JobPropertiesForm : Form
	{
		protected JobType job;

		/// <summary>
		/// Values for the action argument; any other value behaves like ViewAction, since only
		/// EditAction is ever tested.
		/// </summary>
		public static readonly short ViewAction = 0;

		public static readonly short EditAction = 1;

		protected short action;

		internal GroupBox groupBoxProperties;

		internal Label labelURL;

		internal Label labelDepth;

		internal Label labelSize;

		internal Label labelStatus;

		internal Label labelDescription;

		internal Label labelReferrer;

		internal TextBox textBoxStatus;

		internal TextBox textBoxURL;

		internal TextBox textBoxDepth;

		internal TextBox textBoxSize;

		internal TextBox textBoxDescription;

		internal TextBox textBoxReferrer;

		internal Button buttonOK;

		internal Button buttonCancel;

		internal System.ComponentModel.Container components = null;

		internal Label labelType;

		internal Label labelLastModified;

		internal Label labelSavePath;

		internal TextBox textBoxType;

		internal TextBox textBoxLastModified;

		internal TextBox textBoxSavePath;

		public JobPropertiesForm(short _action, JobType theJob)
		{
			job = theJob;
			action = _action;
			// Must run before LoadJob and ApplyEditableColors, which write to the text boxes it
			// creates.
			InitializeComponent();
			// A job with no queue gets the generic title, and LoadJob shows its status as RUNNING.
			if (theJob.queue == null)
			{
				base.Text = "Properties";
			}
			else if (theJob.queue.jobType == QueueJobType.Page)
			{
				base.Text = "Page Properties";
			}
			else
			{
				base.Text = "Download Properties";
			}
			LoadJob();
			ApplyEditableColors();
			FormStyler.ApplyStyle(base.Controls);
		}

		/// <summary>
		/// Only the back color marks these four boxes; they are exactly the ones SaveJob reads
		/// back.
		/// </summary>
		protected void ApplyEditableColors()
		{
			if (action == EditAction)
			{
				textBoxURL.BackColor = SystemColors.Window;
				textBoxDescription.BackColor = SystemColors.Window;
				textBoxType.BackColor = SystemColors.Window;
				textBoxLastModified.BackColor = SystemColors.Window;
			}
		}

		protected void LoadJob()
		{
			textBoxURL.Text = job.url;
			textBoxDepth.Text = job.level.ToString();
			// A size of -1 is shown as ???, so a real size of 0 still prints 0.
			if (job.size != -1)
			{
				textBoxSize.Text = job.size.ToString();
			}
			else
			{
				textBoxSize.Text = "???";
			}
			if (job.queue == null)
			{
				textBoxStatus.Text = "RUNNING";
			}
			else if (job.queue.jobStatus == QueueJobStatus.Pending)
			{
				textBoxStatus.Text = "PENDING";
			}
			else if (job.queue.jobStatus == QueueJobStatus.Completed)
			{
				textBoxStatus.Text = "COMPLETED";
			}
			else if (job.queue.jobStatus == QueueJobStatus.Failed)
			{
				textBoxStatus.Text = "FAILED";
			}
			else if (job.queue.jobStatus == QueueJobStatus.Suspended)
			{
				textBoxStatus.Text = "SUSPENDED";
			}
			else
			{
				textBoxStatus.Text = "???";
			}
			textBoxDescription.Text = job.description;
			// The referrer is the parent tree node's text; a root node or a job without a node
			// leaves the box empty.
			if (job.treeNode != null && job.treeNode.Parent != null)
			{
				textBoxReferrer.Text = job.treeNode.Parent.Text;
			}
			if (job is Job2)
			{
				Job2 job2 = (Job2)job;
				textBoxType.Text = job2.type;
				textBoxLastModified.Text = job2.lastModified;
			}
		}

		protected void SaveJob()
		{
			job.url = textBoxURL.Text;
			// Type and last-modified are written back only for a Job2; for other jobs those boxes
			// are ignored.
			if (job is Job2)
			{
				((Job2)job).type = textBoxType.Text;
				((Job2)job).lastModified = textBoxLastModified.Text;
			}
			job.description = textBoxDescription.Text;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			groupBoxProperties = new System.Windows.Forms.GroupBox();
			textBoxSavePath = new System.Windows.Forms.TextBox();
			textBoxLastModified = new System.Windows.Forms.TextBox();
			textBoxType = new System.Windows.Forms.TextBox();
			labelSavePath = new System.Windows.Forms.Label();
			labelLastModified = new System.Windows.Forms.Label();
			labelType = new System.Windows.Forms.Label();
			textBoxReferrer = new System.Windows.Forms.TextBox();
			textBoxDescription = new System.Windows.Forms.TextBox();
			textBoxStatus = new System.Windows.Forms.TextBox();
			textBoxSize = new System.Windows.Forms.TextBox();
			textBoxDepth = new System.Windows.Forms.TextBox();
			textBoxURL = new System.Windows.Forms.TextBox();
			labelReferrer = new System.Windows.Forms.Label();
			labelDescription = new System.Windows.Forms.Label();
			labelStatus = new System.Windows.Forms.Label();
			labelSize = new System.Windows.Forms.Label();
			labelDepth = new System.Windows.Forms.Label();
			labelURL = new System.Windows.Forms.Label();
			buttonOK = new System.Windows.Forms.Button();
			buttonCancel = new System.Windows.Forms.Button();
			groupBoxProperties.SuspendLayout();
			SuspendLayout();
			// 
			// groupBoxProperties
			// 
			groupBoxProperties.Controls.AddRange(new System.Windows.Forms.Control[] { textBoxSavePath, textBoxLastModified, textBoxType, labelSavePath, labelLastModified, labelType, textBoxReferrer, textBoxDescription, textBoxStatus, textBoxSize, textBoxDepth, textBoxURL, labelReferrer, labelDescription, labelStatus, labelSize, labelDepth, labelURL });
			groupBoxProperties.FlatStyle = System.Windows.Forms.FlatStyle.System;
			groupBoxProperties.Location = new System.Drawing.Point(10, 10);
			groupBoxProperties.Name = "groupBoxProperties";
			groupBoxProperties.Size = new System.Drawing.Size(454, 193);
			groupBoxProperties.TabIndex = 0;
			groupBoxProperties.TabStop = false;
			// 
			// textBoxSavePath
			// 
			textBoxSavePath.BackColor = System.Drawing.SystemColors.Control;
			textBoxSavePath.Location = new System.Drawing.Point(112, 132);
			textBoxSavePath.Name = "textBoxSavePath";
			textBoxSavePath.Size = new System.Drawing.Size(328, 20);
			textBoxSavePath.TabIndex = 16;
			textBoxSavePath.Text = "";
			// 
			// textBoxLastModified
			// 
			textBoxLastModified.BackColor = System.Drawing.SystemColors.Control;
			textBoxLastModified.Location = new System.Drawing.Point(272, 74);
			textBoxLastModified.Name = "textBoxLastModified";
			textBoxLastModified.Size = new System.Drawing.Size(168, 20);
			textBoxLastModified.TabIndex = 14;
			textBoxLastModified.Text = "";
			// 
			// textBoxType
			// 
			textBoxType.BackColor = System.Drawing.SystemColors.Control;
			textBoxType.Location = new System.Drawing.Point(88, 74);
			textBoxType.Name = "textBoxType";
			textBoxType.TabIndex = 13;
			textBoxType.Text = "";
			// 
			// labelSavePath
			// 
			labelSavePath.Location = new System.Drawing.Point(48, 132);
			labelSavePath.Name = "labelSavePath";
			labelSavePath.Size = new System.Drawing.Size(56, 23);
			labelSavePath.TabIndex = 7;
			labelSavePath.Text = "Save Path";
			// 
			// labelLastModified
			// 
			labelLastModified.Location = new System.Drawing.Point(204, 76);
			labelLastModified.Name = "labelLastModified";
			labelLastModified.Size = new System.Drawing.Size(76, 23);
			labelLastModified.TabIndex = 5;
			labelLastModified.Text = "Last Modified";
			// 
			// labelType
			// 
			labelType.Location = new System.Drawing.Point(48, 76);
			labelType.Name = "labelType";
			labelType.Size = new System.Drawing.Size(32, 23);
			labelType.TabIndex = 4;
			labelType.Text = "Type";
			// 
			// textBoxReferrer
			// 
			textBoxReferrer.BackColor = System.Drawing.SystemColors.Control;
			textBoxReferrer.Location = new System.Drawing.Point(112, 161);
			textBoxReferrer.Name = "textBoxReferrer";
			textBoxReferrer.Size = new System.Drawing.Size(328, 20);
			textBoxReferrer.TabIndex = 17;
			textBoxReferrer.Text = "";
			// 
			// textBoxDescription
			// 
			textBoxDescription.BackColor = System.Drawing.SystemColors.Control;
			textBoxDescription.Location = new System.Drawing.Point(112, 103);
			textBoxDescription.Name = "textBoxDescription";
			textBoxDescription.Size = new System.Drawing.Size(328, 20);
			textBoxDescription.TabIndex = 15;
			textBoxDescription.Text = "";
			// 
			// textBoxStatus
			// 
			textBoxStatus.BackColor = System.Drawing.SystemColors.Control;
			textBoxStatus.Location = new System.Drawing.Point(368, 45);
			textBoxStatus.Name = "textBoxStatus";
			textBoxStatus.Size = new System.Drawing.Size(72, 20);
			textBoxStatus.TabIndex = 12;
			textBoxStatus.Text = "";
			// 
			// textBoxSize
			// 
			textBoxSize.BackColor = System.Drawing.SystemColors.Control;
			textBoxSize.Location = new System.Drawing.Point(192, 45);
			textBoxSize.Name = "textBoxSize";
			textBoxSize.Size = new System.Drawing.Size(120, 20);
			textBoxSize.TabIndex = 11;
			textBoxSize.Text = "";
			// 
			// textBoxDepth
			// 
			textBoxDepth.BackColor = System.Drawing.SystemColors.Control;
			textBoxDepth.Location = new System.Drawing.Point(88, 45);
			textBoxDepth.Name = "textBoxDepth";
			textBoxDepth.Size = new System.Drawing.Size(32, 20);
			textBoxDepth.TabIndex = 10;
			textBoxDepth.Text = "";
			// 
			// textBoxURL
			// 
			textBoxURL.BackColor = System.Drawing.SystemColors.Control;
			textBoxURL.Location = new System.Drawing.Point(88, 16);
			textBoxURL.Name = "textBoxURL";
			textBoxURL.Size = new System.Drawing.Size(352, 20);
			textBoxURL.TabIndex = 9;
			textBoxURL.Text = "";
			// 
			// labelReferrer
			// 
			labelReferrer.Location = new System.Drawing.Point(48, 160);
			labelReferrer.Name = "labelReferrer";
			labelReferrer.Size = new System.Drawing.Size(48, 16);
			labelReferrer.TabIndex = 8;
			labelReferrer.Text = "Referrer";
			// 
			// labelDescription
			// 
			labelDescription.Location = new System.Drawing.Point(48, 104);
			labelDescription.Name = "labelDescription";
			labelDescription.Size = new System.Drawing.Size(64, 20);
			labelDescription.TabIndex = 6;
			labelDescription.Text = "Description";
			// 
			// labelStatus
			// 
			labelStatus.Location = new System.Drawing.Point(328, 48);
			labelStatus.Name = "labelStatus";
			labelStatus.Size = new System.Drawing.Size(40, 16);
			labelStatus.TabIndex = 3;
			labelStatus.Text = "Status";
			// 
			// labelSize
			// 
			labelSize.Location = new System.Drawing.Point(136, 48);
			labelSize.Name = "labelSize";
			labelSize.Size = new System.Drawing.Size(64, 14);
			labelSize.TabIndex = 2;
			labelSize.Text = "Size (Byte)";
			// 
			// labelDepth
			// 
			labelDepth.Location = new System.Drawing.Point(48, 48);
			labelDepth.Name = "labelDepth";
			labelDepth.Size = new System.Drawing.Size(40, 16);
			labelDepth.TabIndex = 1;
			labelDepth.Text = "Depth";
			// 
			// labelURL
			// 
			labelURL.Location = new System.Drawing.Point(48, 20);
			labelURL.Name = "labelURL";
			labelURL.Size = new System.Drawing.Size(40, 12);
			labelURL.TabIndex = 0;
			labelURL.Text = "URL";
			// 
			// buttonOK
			// 
			buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonOK.Location = new System.Drawing.Point(160, 211);
			buttonOK.Name = "buttonOK";
			buttonOK.TabIndex = 18;
			buttonOK.Text = "OK";
			buttonOK.Click += new System.EventHandler(buttonOK_Click);
			// 
			// buttonCancel
			// 
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonCancel.Location = new System.Drawing.Point(255, 211);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.TabIndex = 19;
			buttonCancel.Text = "Cancel";
			buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
			// 
			// JobPropertiesForm
			// 
			AcceptButton = buttonOK;
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			CancelButton = buttonCancel;
			ClientSize = new System.Drawing.Size(474, 242);
			Controls.AddRange(new System.Windows.Forms.Control[] { buttonCancel, buttonOK, groupBoxProperties });
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "JobPropertiesForm";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			groupBoxProperties.ResumeLayout(false);
			ResumeLayout(false);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// In view mode anything typed is discarded, yet the dialog still returns OK.
			if (action == EditAction)
			{
				SaveJob();
			}
			base.DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}
	}
}

namespace Crawler
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;
	using Velrinia.WebSpider;
	using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

	public partial class ControlHelpers2 : UserControl, IViewHost
	{
		/// <summary>
		/// Builds the settings tabs; layout is suspended first so positioning happens once at the
		/// end.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(ControlHelpers2));
			this.Controls.tabControl = new System.Windows.Forms.TabControl();
			this.Controls.tabPage1 = new System.Windows.Forms.TabPage();
			this.Controls.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Controls.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.Controls.button1 = new System.Windows.Forms.Button();
			this.Controls.textBox1 = new System.Windows.Forms.TextBox();
			this.Controls.radioButton1 = new System.Windows.Forms.RadioButton();
			this.Controls.radioButton2 = new System.Windows.Forms.RadioButton();
			this.Controls.groupBox2 = new System.Windows.Forms.GroupBox();
			this.Controls.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.Controls.radioButton3 = new System.Windows.Forms.RadioButton();
			this.Controls.radioButton4 = new System.Windows.Forms.RadioButton();
			this.Controls.radioButton5 = new System.Windows.Forms.RadioButton();
			this.Controls.groupBox3 = new System.Windows.Forms.GroupBox();
			this.Controls.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.Controls.radioButton6 = new System.Windows.Forms.RadioButton();
			this.Controls.radioButton7 = new System.Windows.Forms.RadioButton();
			this.Controls.radioButton8 = new System.Windows.Forms.RadioButton();
			this.Controls.radioButton9 = new System.Windows.Forms.RadioButton();
			this.Controls.groupBox4 = new System.Windows.Forms.GroupBox();
			this.Controls.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.Controls.button2 = new System.Windows.Forms.Button();
			this.Controls.textBox2 = new System.Windows.Forms.TextBox();
			this.Controls.tabPage2 = new System.Windows.Forms.TabPage();
			this.Controls.groupBox5 = new System.Windows.Forms.GroupBox();
			this.Controls.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.Controls.checkBox1 = new System.Windows.Forms.CheckBox();
			this.Controls.groupBox6 = new System.Windows.Forms.GroupBox();
			this.Controls.button3 = new System.Windows.Forms.Button();
			this.Controls.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.Controls.textBox3 = new System.Windows.Forms.TextBox();
			this.Controls.label1 = new System.Windows.Forms.Label();
			this.Controls.button4 = new System.Windows.Forms.Button();
			this.Controls.label2 = new System.Windows.Forms.Label();
			this.Controls.groupBox7 = new System.Windows.Forms.GroupBox();
			this.Controls.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.Controls.textBox4 = new System.Windows.Forms.TextBox();
			this.Controls.label3 = new System.Windows.Forms.Label();
			this.Controls.textBox5 = new System.Windows.Forms.TextBox();
			this.Controls.label4 = new System.Windows.Forms.Label();
			this.Controls.textBox6 = new System.Windows.Forms.TextBox();
			this.Controls.label5 = new System.Windows.Forms.Label();
			this.Controls.label6 = new System.Windows.Forms.Label();
			this.Controls.groupBox8 = new System.Windows.Forms.GroupBox();
			this.Controls.comboBox1 = new System.Windows.Forms.ComboBox();
			this.Controls.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.Controls.label7 = new System.Windows.Forms.Label();
			this.Controls.tabPage3 = new System.Windows.Forms.TabPage();
			this.Controls.groupBox9 = new System.Windows.Forms.GroupBox();
			this.Controls.pictureBox9 = new System.Windows.Forms.PictureBox();
			this.Controls.textBox7 = new System.Windows.Forms.TextBox();
			this.Controls.label8 = new System.Windows.Forms.Label();
			this.Controls.textBox8 = new System.Windows.Forms.TextBox();
			this.Controls.label9 = new System.Windows.Forms.Label();
			this.Controls.textBox9 = new System.Windows.Forms.TextBox();
			this.Controls.label10 = new System.Windows.Forms.Label();
			this.Controls.label11 = new System.Windows.Forms.Label();
			this.Controls.groupBox10 = new System.Windows.Forms.GroupBox();
			this.Controls.pictureBox10 = new System.Windows.Forms.PictureBox();
			this.Controls.label12 = new System.Windows.Forms.Label();
			this.Controls.trackBar1 = new System.Windows.Forms.TrackBar();
			this.Controls.label13 = new System.Windows.Forms.Label();
			this.Controls.label14 = new System.Windows.Forms.Label();
			this.Controls.groupBox11 = new System.Windows.Forms.GroupBox();
			this.Controls.comboBox2 = new System.Windows.Forms.ComboBox();
			this.Controls.pictureBox11 = new System.Windows.Forms.PictureBox();
			this.Controls.label15 = new System.Windows.Forms.Label();
			this.Controls.tabPage4 = new System.Windows.Forms.TabPage();
			this.Controls.groupBox12 = new System.Windows.Forms.GroupBox();
			this.Controls.pictureBox12 = new System.Windows.Forms.PictureBox();
			this.Controls.groupBox13 = new System.Windows.Forms.GroupBox();
			this.Controls.radioButton10 = new System.Windows.Forms.RadioButton();
			this.Controls.radioButton11 = new System.Windows.Forms.RadioButton();
			this.Controls.radioButton12 = new System.Windows.Forms.RadioButton();
			this.Controls.radioButton13 = new System.Windows.Forms.RadioButton();
			this.Controls.label16 = new System.Windows.Forms.Label();
			this.Controls.groupBox14 = new System.Windows.Forms.GroupBox();
			this.Controls.radioButton14 = new System.Windows.Forms.RadioButton();
			this.Controls.radioButton15 = new System.Windows.Forms.RadioButton();
			this.Controls.radioButton16 = new System.Windows.Forms.RadioButton();
			this.Controls.radioButton17 = new System.Windows.Forms.RadioButton();
			this.Controls.checkBox2 = new System.Windows.Forms.CheckBox();
			this.Controls.checkBox3 = new System.Windows.Forms.CheckBox();
			this.Controls.tabPage5 = new System.Windows.Forms.TabPage();
			this.Controls.groupBox15 = new System.Windows.Forms.GroupBox();
			this.Controls.pictureBox13 = new System.Windows.Forms.PictureBox();
			this.Controls.button5 = new System.Windows.Forms.Button();
			this.Controls.button6 = new System.Windows.Forms.Button();
			this.Controls.button7 = new System.Windows.Forms.Button();
			this.Controls.listView1 = new System.Windows.Forms.ListView();
			this.Controls.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.Controls.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.Controls.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.Controls.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.Controls.checkBox4 = new System.Windows.Forms.CheckBox();
			this.Controls.checkBox5 = new System.Windows.Forms.CheckBox();
			this.Controls.checkBox6 = new System.Windows.Forms.CheckBox();
			this.Controls.label17 = new System.Windows.Forms.Label();
			this.Controls.tabPage6 = new System.Windows.Forms.TabPage();
			this.Controls.groupBox16 = new System.Windows.Forms.GroupBox();
			this.Controls.pictureBox14 = new System.Windows.Forms.PictureBox();
			this.Controls.textBox10 = new System.Windows.Forms.TextBox();
			this.Controls.textBox11 = new System.Windows.Forms.TextBox();
			this.Controls.textBox12 = new System.Windows.Forms.TextBox();
			this.Controls.label18 = new System.Windows.Forms.Label();
			this.Controls.label19 = new System.Windows.Forms.Label();
			this.Controls.label20 = new System.Windows.Forms.Label();
			this.Controls.label21 = new System.Windows.Forms.Label();
			this.Controls.label22 = new System.Windows.Forms.Label();
			this.Controls.tabControl.SuspendLayout();
			this.Controls.tabPage1.SuspendLayout();
			this.Controls.groupBox1.SuspendLayout();
			this.Controls.groupBox2.SuspendLayout();
			this.Controls.groupBox3.SuspendLayout();
			this.Controls.groupBox4.SuspendLayout();
			this.Controls.tabPage2.SuspendLayout();
			this.Controls.groupBox5.SuspendLayout();
			this.Controls.groupBox6.SuspendLayout();
			this.Controls.groupBox7.SuspendLayout();
			this.Controls.groupBox8.SuspendLayout();
			this.Controls.tabPage3.SuspendLayout();
			this.Controls.groupBox9.SuspendLayout();
			this.Controls.groupBox10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Controls.trackBar1)).BeginInit();
			this.Controls.groupBox11.SuspendLayout();
			this.Controls.tabPage4.SuspendLayout();
			this.Controls.groupBox12.SuspendLayout();
			this.Controls.groupBox13.SuspendLayout();
			this.Controls.groupBox14.SuspendLayout();
			this.Controls.tabPage5.SuspendLayout();
			this.Controls.groupBox15.SuspendLayout();
			this.Controls.tabPage6.SuspendLayout();
			this.Controls.groupBox16.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.Controls.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.tabPage1,this.Controls.tabPage2,this.Controls.tabPage3,this.Controls.tabPage4,this.Controls.tabPage5,this.Controls.tabPage6});
			this.Controls.tabControl.Name = StartupController.DecodeString(527355032, 7);
			this.Controls.tabControl.SelectedIndex = 0;
			this.Controls.tabControl.Size = new System.Drawing.Size(390, 368);
			this.Controls.tabControl.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.Controls.tabPage1.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.groupBox1,this.Controls.groupBox2,this.Controls.groupBox3,this.Controls.groupBox4});
			this.Controls.tabPage1.DockPadding.All = 10;
			this.Controls.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.Controls.tabPage1.Name = ProxyServerOptions.DecryptString(600298557, 5);
			this.Controls.tabPage1.Size = new System.Drawing.Size(382, 342);
			this.Controls.tabPage1.TabIndex = 0;
			this.Controls.tabPage1.Text = LoginForm.DecodeString(1304427702, 0);
			this.Controls.tabPage1.ToolTipText = ProxyServerOptions.DecryptString(600298570, 4);
			// 
			// groupBox1
			// 
			this.Controls.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.pictureBox1,this.Controls.button1,this.Controls.textBox1,this.Controls.radioButton1,this.Controls.radioButton2});
			this.Controls.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox1.Location = new System.Drawing.Point(10, 69);
			this.Controls.groupBox1.Name = StartupController.DecodeString(527355008, 7);
			this.Controls.groupBox1.Size = new System.Drawing.Size(362, 72);
			this.Controls.groupBox1.TabIndex = 2;
			this.Controls.groupBox1.TabStop = false;
			this.Controls.groupBox1.Text = ProxyServerOptions.DecryptString(600298587, 3);
			// 
			// pictureBox1
			// 
			this.Controls.pictureBox1.Image = ((System.Drawing.Bitmap)(resources.GetObject(StartupController.DecodeString(527355757, 3))));
			this.Controls.pictureBox1.Location = new System.Drawing.Point(8, 20);
			this.Controls.pictureBox1.Name = OptionsForm2.DecodeString(708811539, 3);
			this.Controls.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.Controls.pictureBox1.TabIndex = 4;
			this.Controls.pictureBox1.TabStop = false;
			// 
			// button1
			// 
			this.Controls.button1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.Controls.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.button1.Location = new System.Drawing.Point(330, 40);
			this.Controls.button1.Name = LoginForm.DecodeString(1304426273, 5);
			this.Controls.button1.Size = new System.Drawing.Size(24, 20);
			this.Controls.button1.TabIndex = 3;
			this.Controls.button1.Text = StartupController.DecodeString(527353132, 5);
			this.Controls.button1.Click += new System.EventHandler(this.OnButton1Click);
			// 
			// textBox1
			// 
			this.Controls.textBox1.Location = new System.Drawing.Point(104, 40);
			this.Controls.textBox1.Name = StringTable.DecodeString(1548164195, 7);
			this.Controls.textBox1.Size = new System.Drawing.Size(222, 20);
			this.Controls.textBox1.TabIndex = 2;
			this.Controls.textBox1.Text = SpiderResponse.DecodeString(1548444463, 8);
			// 
			// radioButton1
			// 
			this.Controls.radioButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton1.Location = new System.Drawing.Point(48, 40);
			this.Controls.radioButton1.Name = SpiderResponse.DecodeString(1548446148, 1);
			this.Controls.radioButton1.Size = new System.Drawing.Size(64, 24);
			this.Controls.radioButton1.TabIndex = 1;
			this.Controls.radioButton1.Text = OptionsForm2.DecodeSecondString(338549182, 5);
			// 
			// radioButton2
			// 
			this.Controls.radioButton2.Checked = true;
			this.Controls.radioButton2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton2.Location = new System.Drawing.Point(48, 16);
			this.Controls.radioButton2.Name = OptionsForm2.DecodeSecondString(338549172, 1);
			this.Controls.radioButton2.Size = new System.Drawing.Size(308, 24);
			this.Controls.radioButton2.TabIndex = 0;
			this.Controls.radioButton2.TabStop = true;
			this.Controls.radioButton2.Text = StringTable.DecodeString(1548164121, 1);
			this.Controls.radioButton2.CheckedChanged += new System.EventHandler(this.OnDownloadOptionChanged);
			// 
			// groupBox2
			// 
			this.Controls.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.pictureBox2,this.Controls.radioButton3,this.Controls.radioButton4,this.Controls.radioButton5});
			this.Controls.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox2.Location = new System.Drawing.Point(10, 252);
			this.Controls.groupBox2.Name = ProxyServerOptions.DecryptString(600298613, 3);
			this.Controls.groupBox2.Size = new System.Drawing.Size(362, 84);
			this.Controls.groupBox2.TabIndex = 4;
			this.Controls.groupBox2.TabStop = false;
			this.Controls.groupBox2.Text = OptionsForm2.DecodeSecondString(338549142, 4);
			// 
			// pictureBox2
			// 
			this.Controls.pictureBox2.Image = ((System.Drawing.Bitmap)(resources.GetObject(ProxyServerOptions.DecryptString(600298642, 3))));
			this.Controls.pictureBox2.Location = new System.Drawing.Point(8, 20);
			this.Controls.pictureBox2.Name = SpiderResponse.DecodeString(1548445730, 4);
			this.Controls.pictureBox2.Size = new System.Drawing.Size(32, 32);
			this.Controls.pictureBox2.TabIndex = 3;
			this.Controls.pictureBox2.TabStop = false;
			// 
			// radioButton3
			// 
			this.Controls.radioButton3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton3.Location = new System.Drawing.Point(48, 56);
			this.Controls.radioButton3.Name = StartupController.DecodeString(527355734, 1);
			this.Controls.radioButton3.Size = new System.Drawing.Size(308, 24);
			this.Controls.radioButton3.TabIndex = 2;
			this.Controls.radioButton3.Text = PrivacyPreference.DecodeString(540447126, 7);
			// 
			// radioButton4
			// 
			this.Controls.radioButton4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton4.Location = new System.Drawing.Point(48, 40);
			this.Controls.radioButton4.Name = StringTable.DecodeString(1548164150, 2);
			this.Controls.radioButton4.Size = new System.Drawing.Size(308, 16);
			this.Controls.radioButton4.TabIndex = 1;
			this.Controls.radioButton4.Text = StartupController.DecodeString(527355704, 8);
			// 
			// radioButton5
			// 
			this.Controls.radioButton5.Checked = true;
			this.Controls.radioButton5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton5.Location = new System.Drawing.Point(48, 16);
			this.Controls.radioButton5.Name = StartupController.DecodeString(527355650, 0);
			this.Controls.radioButton5.Size = new System.Drawing.Size(308, 24);
			this.Controls.radioButton5.TabIndex = 0;
			this.Controls.radioButton5.TabStop = true;
			this.Controls.radioButton5.Text = ProxyServerOptions.DecryptString(600298681, 3);
			// 
			// groupBox3
			// 
			this.Controls.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.pictureBox3,this.Controls.radioButton6,this.Controls.radioButton7,this.Controls.radioButton8,this.Controls.radioButton9});
			this.Controls.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox3.Location = new System.Drawing.Point(10, 146);
			this.Controls.groupBox3.Name = ProxyServerOptions.DecryptString(600298736, 7);
			this.Controls.groupBox3.Size = new System.Drawing.Size(362, 101);
			this.Controls.groupBox3.TabIndex = 3;
			this.Controls.groupBox3.TabStop = false;
			this.Controls.groupBox3.Text = OptionsForm2.DecodeSecondString(338549246, 1);
			// 
			// pictureBox3
			// 
			this.Controls.pictureBox3.Image = ((System.Drawing.Bitmap)(resources.GetObject(ProxyServerOptions.DecryptString(600298252, 0))));
			this.Controls.pictureBox3.Location = new System.Drawing.Point(8, 20);
			this.Controls.pictureBox3.Name = SpiderResponse.DecodeString(1548445726, 5);
			this.Controls.pictureBox3.Size = new System.Drawing.Size(32, 32);
			this.Controls.pictureBox3.TabIndex = 4;
			this.Controls.pictureBox3.TabStop = false;
			// 
			// radioButton6
			// 
			this.Controls.radioButton6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton6.Location = new System.Drawing.Point(48, 80);
			this.Controls.radioButton6.Name = StartupController.DecodeString(527355881, 2);
			this.Controls.radioButton6.Size = new System.Drawing.Size(308, 16);
			this.Controls.radioButton6.TabIndex = 3;
			this.Controls.radioButton6.Text = PrivacyPreference.DecodeString(540447208, 8);
			// 
			// radioButton7
			// 
			this.Controls.radioButton7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton7.Location = new System.Drawing.Point(48, 56);
			this.Controls.radioButton7.Name = StringTable.DecodeString(1548164143, 2);
			this.Controls.radioButton7.Size = new System.Drawing.Size(308, 24);
			this.Controls.radioButton7.TabIndex = 2;
			this.Controls.radioButton7.Text = StartupController.DecodeString(527355851, 8);
			// 
			// radioButton8
			// 
			this.Controls.radioButton8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton8.Location = new System.Drawing.Point(48, 40);
			this.Controls.radioButton8.Name = SpiderResponse.DecodeString(1548445805, 1);
			this.Controls.radioButton8.Size = new System.Drawing.Size(308, 16);
			this.Controls.radioButton8.TabIndex = 1;
			this.Controls.radioButton8.Text = StringTable.DecodeString(1548164559, 6);
			// 
			// radioButton9
			// 
			this.Controls.radioButton9.Checked = true;
			this.Controls.radioButton9.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton9.Location = new System.Drawing.Point(48, 16);
			this.Controls.radioButton9.Name = StringTable.DecodeString(1548164591, 0);
			this.Controls.radioButton9.Size = new System.Drawing.Size(308, 24);
			this.Controls.radioButton9.TabIndex = 0;
			this.Controls.radioButton9.TabStop = true;
			this.Controls.radioButton9.Text = LoginForm.DecodeString(1304426240, 5);
			// 
			// groupBox4
			// 
			this.Controls.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.pictureBox4,this.Controls.button2,this.Controls.textBox2});
			this.Controls.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
			this.Controls.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox4.Location = new System.Drawing.Point(10, 10);
			this.Controls.groupBox4.Name = ProxyServerOptions.DecryptString(600298278, 7);
			this.Controls.groupBox4.Size = new System.Drawing.Size(362, 54);
			this.Controls.groupBox4.TabIndex = 1;
			this.Controls.groupBox4.TabStop = false;
			this.Controls.groupBox4.Text = OptionsForm2.DecodeSecondString(338549196, 1);
			// 
			// pictureBox4
			// 
			this.Controls.pictureBox4.Image = ((System.Drawing.Bitmap)(resources.GetObject(ProxyServerOptions.DecryptString(600298302, 7))));
			this.Controls.pictureBox4.Location = new System.Drawing.Point(8, 20);
			this.Controls.pictureBox4.Name = SpiderResponse.DecodeString(1548445773, 3);
			this.Controls.pictureBox4.Size = new System.Drawing.Size(32, 32);
			this.Controls.pictureBox4.TabIndex = 2;
			this.Controls.pictureBox4.TabStop = false;
			// 
			// button2
			// 
			this.Controls.button2.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.Controls.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.button2.Location = new System.Drawing.Point(330, 24);
			this.Controls.button2.Name = OptionsForm2.DecodeString(708811580, 1);
			this.Controls.button2.Size = new System.Drawing.Size(24, 20);
			this.Controls.button2.TabIndex = 1;
			this.Controls.button2.Text = StartupController.DecodeString(527353121, 8);
			this.Controls.button2.Click += new System.EventHandler(this.OnButton2Click);
			// 
			// textBox2
			// 
			this.Controls.textBox2.Location = new System.Drawing.Point(48, 24);
			this.Controls.textBox2.Name = LoginForm.DecodeString(1304426470, 2);
			this.Controls.textBox2.Size = new System.Drawing.Size(278, 20);
			this.Controls.textBox2.TabIndex = 0;
			this.Controls.textBox2.Text = SpiderResponse.DecodeString(1548444463, 8);
			// 
			// tabPage2
			// 
			this.Controls.tabPage2.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.groupBox5,this.Controls.groupBox6,this.Controls.groupBox7,this.Controls.groupBox8});
			this.Controls.tabPage2.DockPadding.All = 10;
			this.Controls.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.Controls.tabPage2.Name = OptionsForm2.DecodeSecondString(338549210, 4);
			this.Controls.tabPage2.Size = new System.Drawing.Size(382, 342);
			this.Controls.tabPage2.TabIndex = 2;
			this.Controls.tabPage2.Text = StartupController.DecodeString(527355813, 5);
			this.Controls.tabPage2.Visible = false;
			// 
			// groupBox5
			// 
			this.Controls.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.pictureBox5,this.Controls.checkBox1});
			this.Controls.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox5.Location = new System.Drawing.Point(10, 144);
			this.Controls.groupBox5.Name = OptionsForm2.DecodeString(708811552, 1);
			this.Controls.groupBox5.Size = new System.Drawing.Size(362, 54);
			this.Controls.groupBox5.TabIndex = 6;
			this.Controls.groupBox5.TabStop = false;
			this.Controls.groupBox5.Text = SpiderResponse.DecodeString(1548445778, 0);
			// 
			// pictureBox5
			// 
			this.Controls.pictureBox5.Image = ((System.Drawing.Bitmap)(resources.GetObject(OptionsForm2.DecodeString(708811597, 8))));
			this.Controls.pictureBox5.Location = new System.Drawing.Point(8, 20);
			this.Controls.pictureBox5.Name = StartupController.DecodeString(527355793, 8);
			this.Controls.pictureBox5.Size = new System.Drawing.Size(32, 27);
			this.Controls.pictureBox5.TabIndex = 1;
			this.Controls.pictureBox5.TabStop = false;
			// 
			// checkBox1
			// 
			this.Controls.checkBox1.Checked = true;
			this.Controls.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Controls.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.checkBox1.Location = new System.Drawing.Point(56, 16);
			this.Controls.checkBox1.Name = OptionsForm2.DecodeSecondString(338548781, 3);
			this.Controls.checkBox1.Size = new System.Drawing.Size(298, 24);
			this.Controls.checkBox1.TabIndex = 0;
			this.Controls.checkBox1.Text = DownloadManager.DecryptString(806474518, 6);
			// 
			// groupBox6
			// 
			this.Controls.groupBox6.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.button3,this.Controls.pictureBox6,this.Controls.textBox3,this.Controls.label1,this.Controls.button4,this.Controls.label2});
			this.Controls.groupBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox6.Location = new System.Drawing.Point(10, 203);
			this.Controls.groupBox6.Name = OptionsForm2.DecodeSecondString(338548762, 3);
			this.Controls.groupBox6.Size = new System.Drawing.Size(362, 133);
			this.Controls.groupBox6.TabIndex = 7;
			this.Controls.groupBox6.TabStop = false;
			this.Controls.groupBox6.Text = LoginForm.DecodeString(1304426439, 8);
			// 
			// button3
			// 
			this.Controls.button3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.button3.Location = new System.Drawing.Point(282, 56);
			this.Controls.button3.Name = ProxyServerOptions.DecryptString(600298321, 2);
			this.Controls.button3.Size = new System.Drawing.Size(72, 23);
			this.Controls.button3.TabIndex = 3;
			this.Controls.button3.Text = DownloadManager.DecryptString(806477809, 1);
			this.Controls.button3.Click += new System.EventHandler(this.OnCreateJobClicked);
			// 
			// pictureBox6
			// 
			this.Controls.pictureBox6.Image = ((System.Drawing.Bitmap)(resources.GetObject(PrivacyPreference.DecodeString(540446772, 4))));
			this.Controls.pictureBox6.Location = new System.Drawing.Point(8, 24);
			this.Controls.pictureBox6.Name = OptionsForm2.DecodeSecondString(338548839, 3);
			this.Controls.pictureBox6.Size = new System.Drawing.Size(32, 20);
			this.Controls.pictureBox6.TabIndex = 5;
			this.Controls.pictureBox6.TabStop = false;
			// 
			// textBox3
			// 
			this.Controls.textBox3.Location = new System.Drawing.Point(48, 56);
			this.Controls.textBox3.Name = OptionsForm2.DecodeSecondString(338548805, 4);
			this.Controls.textBox3.Size = new System.Drawing.Size(230, 20);
			this.Controls.textBox3.TabIndex = 2;
			this.Controls.textBox3.Text = SpiderResponse.DecodeString(1548444453, 2);
			// 
			// label1
			// 
			this.Controls.label1.Location = new System.Drawing.Point(48, 16);
			this.Controls.label1.Name = ProxyServerOptions.DecryptString(600298361, 3);
			this.Controls.label1.Size = new System.Drawing.Size(308, 40);
			this.Controls.label1.TabIndex = 1;
			this.Controls.label1.Text = MainPresenter.StatusWorker.LookupText(61048535, 0);
			// 
			// button4
			// 
			this.Controls.button4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.button4.Location = new System.Drawing.Point(282, 104);
			this.Controls.button4.Name = OptionsForm2.DecodeString(708811619, 2);
			this.Controls.button4.Size = new System.Drawing.Size(72, 23);
			this.Controls.button4.TabIndex = 5;
			this.Controls.button4.Text = ProxyServerOptions.DecryptString(600298389, 7);
			this.Controls.button4.Click += new System.EventHandler(this.OnLinkTagsClicked);
			// 
			// label2
			// 
			this.Controls.label2.Location = new System.Drawing.Point(48, 100);
			this.Controls.label2.Name = LoginForm.DecodeString(1304426412, 6);
			this.Controls.label2.Size = new System.Drawing.Size(240, 28);
			this.Controls.label2.TabIndex = 4;
			this.Controls.label2.Text = ProxyServerOptions.DecryptString(600298404, 2);
			// 
			// groupBox7
			// 
			this.Controls.groupBox7.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.pictureBox7,this.Controls.textBox4,this.Controls.label3,this.Controls.textBox5,this.Controls.label4,this.Controls.textBox6,this.Controls.label5,this.Controls.label6});
			this.Controls.groupBox7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox7.Location = new System.Drawing.Point(10, 69);
			this.Controls.groupBox7.Name = DownloadManager.DecryptString(806474548, 4);
			this.Controls.groupBox7.Size = new System.Drawing.Size(362, 70);
			this.Controls.groupBox7.TabIndex = 5;
			this.Controls.groupBox7.TabStop = false;
			this.Controls.groupBox7.Text = StartupController.DecodeString(527355779, 4);
			// 
			// pictureBox7
			// 
			this.Controls.pictureBox7.Image = ((System.Drawing.Bitmap)(resources.GetObject(DownloadManager.DecryptString(806474459, 0))));
			this.Controls.pictureBox7.Location = new System.Drawing.Point(8, 20);
			this.Controls.pictureBox7.Name = LoginForm.DecodeString(1304426423, 7);
			this.Controls.pictureBox7.Size = new System.Drawing.Size(32, 32);
			this.Controls.pictureBox7.TabIndex = 7;
			this.Controls.pictureBox7.TabStop = false;
			// 
			// textBox4
			// 
			this.Controls.textBox4.Location = new System.Drawing.Point(320, 40);
			this.Controls.textBox4.Name = OptionsForm2.DecodeString(708811652, 5);
			this.Controls.textBox4.Size = new System.Drawing.Size(34, 20);
			this.Controls.textBox4.TabIndex = 6;
			this.Controls.textBox4.Text = SpiderResponse.DecodeString(1548444453, 2);
			// 
			// label3
			// 
			this.Controls.label3.Location = new System.Drawing.Point(256, 40);
			this.Controls.label3.Name = LoginForm.DecodeString(1304425579, 6);
			this.Controls.label3.Size = new System.Drawing.Size(72, 16);
			this.Controls.label3.TabIndex = 5;
			this.Controls.label3.Text = StartupController.DecodeString(527355499, 6);
			// 
			// textBox5
			// 
			this.Controls.textBox5.Location = new System.Drawing.Point(208, 40);
			this.Controls.textBox5.Name = StringTable.DecodeString(1548164489, 6);
			this.Controls.textBox5.Size = new System.Drawing.Size(34, 20);
			this.Controls.textBox5.TabIndex = 4;
			this.Controls.textBox5.Text = SpiderResponse.DecodeString(1548444453, 2);
			// 
			// label4
			// 
			this.Controls.label4.Location = new System.Drawing.Point(168, 40);
			this.Controls.label4.Name = OptionsForm2.DecodeSecondString(338548910, 5);
			this.Controls.label4.Size = new System.Drawing.Size(48, 16);
			this.Controls.label4.TabIndex = 3;
			this.Controls.label4.Text = MainPresenter.StatusWorker.LookupText(61048181, 1);
			// 
			// textBox6
			// 
			this.Controls.textBox6.Location = new System.Drawing.Point(120, 40);
			this.Controls.textBox6.Name = StartupController.DecodeString(527355483, 7);
			this.Controls.textBox6.Size = new System.Drawing.Size(34, 20);
			this.Controls.textBox6.TabIndex = 2;
			this.Controls.textBox6.Text = SpiderResponse.DecodeString(1548444453, 2);
			// 
			// label5
			// 
			this.Controls.label5.Location = new System.Drawing.Point(48, 40);
			this.Controls.label5.Name = MainPresenter.StatusWorker.LookupText(61048187, 0);
			this.Controls.label5.Size = new System.Drawing.Size(80, 16);
			this.Controls.label5.TabIndex = 1;
			this.Controls.label5.Text = LoginForm.DecodeString(1304425584, 8);
			// 
			// label6
			// 
			this.Controls.label6.Location = new System.Drawing.Point(48, 16);
			this.Controls.label6.Name = SpiderResponse.DecodeString(1548445866, 6);
			this.Controls.label6.Size = new System.Drawing.Size(308, 16);
			this.Controls.label6.TabIndex = 0;
			this.Controls.label6.Text = StringTable.DecodeString(1548164517, 3);
			// 
			// groupBox8
			// 
			this.Controls.groupBox8.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.comboBox1,this.Controls.pictureBox8,this.Controls.label7});
			this.Controls.groupBox8.Dock = System.Windows.Forms.DockStyle.Top;
			this.Controls.groupBox8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox8.Location = new System.Drawing.Point(10, 10);
			this.Controls.groupBox8.Name = StartupController.DecodeString(527355462, 5);
			this.Controls.groupBox8.Size = new System.Drawing.Size(362, 54);
			this.Controls.groupBox8.TabIndex = 4;
			this.Controls.groupBox8.TabStop = false;
			this.Controls.groupBox8.Text = ProxyServerOptions.DecryptString(600298488, 4);
			// 
			// comboBox1
			// 
			this.Controls.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.comboBox1.Items.AddRange(new object[] {OptionsForm2.DecodeString(708811688, 4),ProxyServerOptions.DecryptString(600297990, 1),PrivacyPreference.DecodeString(540446742, 3),StringTable.DecodeString(1548164420, 8),DownloadManager.DecryptString(806474486, 0)});
			this.Controls.comboBox1.Location = new System.Drawing.Point(248, 20);
			this.Controls.comboBox1.Name = SpiderResponse.DecodeString(1548445832, 4);
			this.Controls.comboBox1.Size = new System.Drawing.Size(106, 21);
			this.Controls.comboBox1.TabIndex = 5;
			// 
			// pictureBox8
			// 
			this.Controls.pictureBox8.Image = ((System.Drawing.Bitmap)(resources.GetObject(DownloadManager.DecryptString(806474373, 5))));
			this.Controls.pictureBox8.Location = new System.Drawing.Point(8, 15);
			this.Controls.pictureBox8.Name = LoginForm.DecodeString(1304425548, 5);
			this.Controls.pictureBox8.Size = new System.Drawing.Size(32, 32);
			this.Controls.pictureBox8.TabIndex = 4;
			this.Controls.pictureBox8.TabStop = false;
			// 
			// label7
			// 
			this.Controls.label7.Location = new System.Drawing.Point(48, 24);
			this.Controls.label7.Name = LoginForm.DecodeString(1304425508, 8);
			this.Controls.label7.Size = new System.Drawing.Size(184, 16);
			this.Controls.label7.TabIndex = 1;
			this.Controls.label7.Text = ProxyServerOptions.DecryptString(600298007, 1);
			// 
			// tabPage3
			// 
			this.Controls.tabPage3.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.groupBox9,this.Controls.groupBox10,this.Controls.groupBox11});
			this.Controls.tabPage3.DockPadding.All = 10;
			this.Controls.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.Controls.tabPage3.Name = DownloadManager.DecryptString(806474407, 6);
			this.Controls.tabPage3.Size = new System.Drawing.Size(382, 342);
			this.Controls.tabPage3.TabIndex = 1;
			this.Controls.tabPage3.Text = PrivacyPreference.DecodeString(540446751, 3);
			this.Controls.tabPage3.ToolTipText = DownloadManager.DecryptString(806474423, 2);
			this.Controls.tabPage3.Visible = false;
			// 
			// groupBox9
			// 
			this.Controls.groupBox9.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.pictureBox9,this.Controls.textBox7,this.Controls.label8,this.Controls.textBox8,this.Controls.label9,this.Controls.textBox9,this.Controls.label10,this.Controls.label11});
			this.Controls.groupBox9.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox9.Location = new System.Drawing.Point(10, 69);
			this.Controls.groupBox9.Name = ProxyServerOptions.DecryptString(600298033, 2);
			this.Controls.groupBox9.Size = new System.Drawing.Size(362, 70);
			this.Controls.groupBox9.TabIndex = 9;
			this.Controls.groupBox9.TabStop = false;
			this.Controls.groupBox9.Text = StartupController.DecodeString(527355783, 0);
			// 
			// pictureBox9
			// 
			this.Controls.pictureBox9.Image = ((System.Drawing.Bitmap)(resources.GetObject(MainPresenter.StatusWorker.LookupText(61048209, 5))));
			this.Controls.pictureBox9.Location = new System.Drawing.Point(8, 20);
			this.Controls.pictureBox9.Name = StringTable.DecodeString(1548164471, 8);
			this.Controls.pictureBox9.Size = new System.Drawing.Size(32, 32);
			this.Controls.pictureBox9.TabIndex = 7;
			this.Controls.pictureBox9.TabStop = false;
			// 
			// textBox7
			// 
			this.Controls.textBox7.Location = new System.Drawing.Point(320, 40);
			this.Controls.textBox7.Name = LoginForm.DecodeString(1304425527, 0);
			this.Controls.textBox7.Size = new System.Drawing.Size(34, 20);
			this.Controls.textBox7.TabIndex = 6;
			this.Controls.textBox7.Text = SpiderResponse.DecodeString(1548444453, 2);
			// 
			// label8
			// 
			this.Controls.label8.Location = new System.Drawing.Point(256, 40);
			this.Controls.label8.Name = StringTable.DecodeString(1548164357, 1);
			this.Controls.label8.Size = new System.Drawing.Size(72, 16);
			this.Controls.label8.TabIndex = 5;
			this.Controls.label8.Text = StartupController.DecodeString(527355501, 0);
			// 
			// textBox8
			// 
			this.Controls.textBox8.Location = new System.Drawing.Point(208, 40);
			this.Controls.textBox8.Name = OptionsForm2.DecodeSecondString(338548918, 6);
			this.Controls.textBox8.Size = new System.Drawing.Size(34, 20);
			this.Controls.textBox8.TabIndex = 4;
			this.Controls.textBox8.Text = SpiderResponse.DecodeString(1548444453, 2);
			// 
			// label9
			// 
			this.Controls.label9.Location = new System.Drawing.Point(168, 40);
			this.Controls.label9.Name = ProxyServerOptions.DecryptString(600298066, 8);
			this.Controls.label9.Size = new System.Drawing.Size(48, 16);
			this.Controls.label9.TabIndex = 3;
			this.Controls.label9.Text = MainPresenter.StatusWorker.LookupText(61048176, 4);
			// 
			// textBox9
			// 
			this.Controls.textBox9.Location = new System.Drawing.Point(120, 40);
			this.Controls.textBox9.Name = DownloadManager.DecryptString(806474329, 2);
			this.Controls.textBox9.Size = new System.Drawing.Size(34, 20);
			this.Controls.textBox9.TabIndex = 2;
			this.Controls.textBox9.Text = SpiderResponse.DecodeString(1548444451, 4);
			// 
			// label10
			// 
			this.Controls.label10.Location = new System.Drawing.Point(48, 40);
			this.Controls.label10.Name = PrivacyPreference.DecodeString(540446733, 1);
			this.Controls.label10.Size = new System.Drawing.Size(80, 16);
			this.Controls.label10.TabIndex = 1;
			this.Controls.label10.Text = LoginForm.DecodeString(1304425593, 1);
			// 
			// label11
			// 
			this.Controls.label11.Location = new System.Drawing.Point(48, 16);
			this.Controls.label11.Name = OptionsForm2.DecodeString(708811687, 4);
			this.Controls.label11.Size = new System.Drawing.Size(308, 16);
			this.Controls.label11.TabIndex = 0;
			this.Controls.label11.Text = StringTable.DecodeString(1548164516, 2);
			// 
			// groupBox10
			// 
			this.Controls.groupBox10.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.pictureBox10,this.Controls.label12,this.Controls.trackBar1,this.Controls.label13,this.Controls.label14});
			this.Controls.groupBox10.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox10.Location = new System.Drawing.Point(10, 144);
			this.Controls.groupBox10.Name = OptionsForm2.DecodeSecondString(338548883, 8);
			this.Controls.groupBox10.Size = new System.Drawing.Size(362, 104);
			this.Controls.groupBox10.TabIndex = 10;
			this.Controls.groupBox10.TabStop = false;
			this.Controls.groupBox10.Text = StartupController.DecodeString(527355438, 2);
			// 
			// pictureBox10
			// 
			this.Controls.pictureBox10.Image = ((System.Drawing.Bitmap)(resources.GetObject(DownloadManager.DecryptString(806474343, 1))));
			this.Controls.pictureBox10.Location = new System.Drawing.Point(8, 20);
			this.Controls.pictureBox10.Name = LoginForm.DecodeString(1304425498, 6);
			this.Controls.pictureBox10.Size = new System.Drawing.Size(32, 32);
			this.Controls.pictureBox10.TabIndex = 6;
			this.Controls.pictureBox10.TabStop = false;
			// 
			// label12
			// 
			this.Controls.label12.Location = new System.Drawing.Point(48, 16);
			this.Controls.label12.Name = LoginForm.DecodeString(1304425727, 2);
			this.Controls.label12.Size = new System.Drawing.Size(308, 40);
			this.Controls.label12.TabIndex = 5;
			this.Controls.label12.Text = ProxyServerOptions.DecryptString(600298098, 1);
			// 
			// trackBar1
			// 
			this.Controls.trackBar1.LargeChange = 1;
			this.Controls.trackBar1.Location = new System.Drawing.Point(112, 56);
			this.Controls.trackBar1.Maximum = 50;
			this.Controls.trackBar1.Name = MainPresenter.StatusWorker.LookupText(61048262, 1);
			this.Controls.trackBar1.Size = new System.Drawing.Size(224, 42);
			this.Controls.trackBar1.TabIndex = 0;
			this.Controls.trackBar1.Value = 3;
			this.Controls.trackBar1.Scroll += new System.EventHandler(this.OnConnectionNumberChanged);
			// 
			// label13
			// 
			this.Controls.label13.Location = new System.Drawing.Point(48, 64);
			this.Controls.label13.Name = StartupController.DecodeString(527355405, 6);
			this.Controls.label13.Size = new System.Drawing.Size(72, 16);
			this.Controls.label13.TabIndex = 1;
			this.Controls.label13.Text = SpiderResponse.DecodeString(1548445930, 1);
			// 
			// label14
			// 
			this.Controls.label14.Font = new System.Drawing.Font(OptionsForm2.DecodeSecondString(338549419, 5), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Controls.label14.Location = new System.Drawing.Point(336, 64);
			this.Controls.label14.Name = OptionsForm2.DecodeSecondString(338548960, 0);
			this.Controls.label14.Size = new System.Drawing.Size(24, 16);
			this.Controls.label14.TabIndex = 4;
			this.Controls.label14.Text = MainPresenter.StatusWorker.LookupText(61048342, 6);
			// 
			// groupBox11
			// 
			this.Controls.groupBox11.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.comboBox2,this.Controls.pictureBox11,this.Controls.label15});
			this.Controls.groupBox11.Dock = System.Windows.Forms.DockStyle.Top;
			this.Controls.groupBox11.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox11.Location = new System.Drawing.Point(10, 10);
			this.Controls.groupBox11.Name = OptionsForm2.DecodeString(708811771, 4);
			this.Controls.groupBox11.Size = new System.Drawing.Size(362, 54);
			this.Controls.groupBox11.TabIndex = 8;
			this.Controls.groupBox11.TabStop = false;
			this.Controls.groupBox11.Text = ProxyServerOptions.DecryptString(600298489, 5);
			// 
			// comboBox2
			// 
			this.Controls.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.comboBox2.Items.AddRange(new object[] {OptionsForm2.DecodeString(708811694, 2),ProxyServerOptions.DecryptString(600297984, 7),PrivacyPreference.DecodeString(540446736, 5),StringTable.DecodeString(1548164430, 2),DownloadManager.DecryptString(806474482, 4)});
			this.Controls.comboBox2.Location = new System.Drawing.Point(248, 20);
			this.Controls.comboBox2.Name = ProxyServerOptions.DecryptString(600297747, 8);
			this.Controls.comboBox2.Size = new System.Drawing.Size(106, 21);
			this.Controls.comboBox2.TabIndex = 8;
			// 
			// pictureBox11
			// 
			this.Controls.pictureBox11.Image = ((System.Drawing.Bitmap)(resources.GetObject(LoginForm.DecodeString(1304425667, 5))));
			this.Controls.pictureBox11.Location = new System.Drawing.Point(8, 15);
			this.Controls.pictureBox11.Name = DownloadManager.DecryptString(806474269, 0);
			this.Controls.pictureBox11.Size = new System.Drawing.Size(32, 32);
			this.Controls.pictureBox11.TabIndex = 7;
			this.Controls.pictureBox11.TabStop = false;
			// 
			// label15
			// 
			this.Controls.label15.Location = new System.Drawing.Point(48, 24);
			this.Controls.label15.Name = DownloadManager.DecryptString(806474303, 3);
			this.Controls.label15.Size = new System.Drawing.Size(200, 16);
			this.Controls.label15.TabIndex = 2;
			this.Controls.label15.Text = SpiderResponse.DecodeString(1548445920, 4);
			// 
			// tabPage4
			// 
			this.Controls.tabPage4.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.groupBox12});
			this.Controls.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.Controls.tabPage4.Name = OptionsForm2.DecodeSecondString(338548935, 7);
			this.Controls.tabPage4.Size = new System.Drawing.Size(382, 342);
			this.Controls.tabPage4.TabIndex = 5;
			this.Controls.tabPage4.Text = StartupController.DecodeString(527355633, 7);
			// 
			// groupBox12
			// 
			this.Controls.groupBox12.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.pictureBox12,this.Controls.groupBox13,this.Controls.groupBox14,this.Controls.checkBox2,this.Controls.checkBox3});
			this.Controls.groupBox12.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox12.Location = new System.Drawing.Point(10, 10);
			this.Controls.groupBox12.Name = DownloadManager.DecryptString(806473157, 3);
			this.Controls.groupBox12.Size = new System.Drawing.Size(360, 326);
			this.Controls.groupBox12.TabIndex = 0;
			this.Controls.groupBox12.TabStop = false;
			this.Controls.groupBox12.Text = ProxyServerOptions.DecryptString(600297787, 3);
			// 
			// pictureBox12
			// 
			this.Controls.pictureBox12.Image = ((System.Drawing.Bitmap)(resources.GetObject(StartupController.DecodeString(527355620, 6))));
			this.Controls.pictureBox12.Location = new System.Drawing.Point(8, 20);
			this.Controls.pictureBox12.Name = OptionsForm2.DecodeString(708811754, 8);
			this.Controls.pictureBox12.Size = new System.Drawing.Size(32, 32);
			this.Controls.pictureBox12.TabIndex = 4;
			this.Controls.pictureBox12.TabStop = false;
			// 
			// groupBox13
			// 
			this.Controls.groupBox13.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.radioButton10,this.Controls.radioButton11,this.Controls.radioButton12,this.Controls.radioButton13,this.Controls.label16});
			this.Controls.groupBox13.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox13.Location = new System.Drawing.Point(48, 175);
			this.Controls.groupBox13.Name = StringTable.DecodeString(1548164412, 3);
			this.Controls.groupBox13.Size = new System.Drawing.Size(299, 139);
			this.Controls.groupBox13.TabIndex = 3;
			this.Controls.groupBox13.TabStop = false;
			this.Controls.groupBox13.Text = OptionsForm2.DecodeString(708811275, 3);
			// 
			// radioButton10
			// 
			this.Controls.radioButton10.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton10.Location = new System.Drawing.Point(16, 118);
			this.Controls.radioButton10.Name = ProxyServerOptions.DecryptString(600297806, 4);
			this.Controls.radioButton10.Size = new System.Drawing.Size(272, 16);
			this.Controls.radioButton10.TabIndex = 4;
			this.Controls.radioButton10.Text = MainPresenter.StatusWorker.LookupText(61048286, 7);
			// 
			// radioButton11
			// 
			this.Controls.radioButton11.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton11.Location = new System.Drawing.Point(16, 98);
			this.Controls.radioButton11.Name = LoginForm.DecodeString(1304425637, 6);
			this.Controls.radioButton11.Size = new System.Drawing.Size(272, 16);
			this.Controls.radioButton11.TabIndex = 3;
			this.Controls.radioButton11.Text = ProxyServerOptions.DecryptString(600297868, 0);
			// 
			// radioButton12
			// 
			this.Controls.radioButton12.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton12.Location = new System.Drawing.Point(16, 78);
			this.Controls.radioButton12.Name = PrivacyPreference.DecodeString(540446822, 1);
			this.Controls.radioButton12.Size = new System.Drawing.Size(272, 16);
			this.Controls.radioButton12.TabIndex = 2;
			this.Controls.radioButton12.Text = LoginForm.DecodeString(1304425833, 4);
			// 
			// radioButton13
			// 
			this.Controls.radioButton13.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton13.Location = new System.Drawing.Point(16, 58);
			this.Controls.radioButton13.Name = StartupController.DecodeString(527355588, 6);
			this.Controls.radioButton13.Size = new System.Drawing.Size(272, 16);
			this.Controls.radioButton13.TabIndex = 1;
			this.Controls.radioButton13.Text = PrivacyPreference.DecodeString(540446910, 4);
			// 
			// label16
			// 
			this.Controls.label16.Location = new System.Drawing.Point(16, 16);
			this.Controls.label16.Name = DownloadManager.DecryptString(806473169, 7);
			this.Controls.label16.Size = new System.Drawing.Size(272, 42);
			this.Controls.label16.TabIndex = 0;
			this.Controls.label16.Text = SpiderResponse.DecodeString(1548445905, 2);
			// 
			// groupBox14
			// 
			this.Controls.groupBox14.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.radioButton14,this.Controls.radioButton15,this.Controls.radioButton16,this.Controls.radioButton17});
			this.Controls.groupBox14.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox14.Location = new System.Drawing.Point(48, 72);
			this.Controls.groupBox14.Name = OptionsForm2.DecodeSecondString(338548947, 0);
			this.Controls.groupBox14.Size = new System.Drawing.Size(299, 98);
			this.Controls.groupBox14.TabIndex = 2;
			this.Controls.groupBox14.TabStop = false;
			this.Controls.groupBox14.Text = StringTable.DecodeString(1548163796, 5);
			// 
			// radioButton14
			// 
			this.Controls.radioButton14.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton14.Location = new System.Drawing.Point(16, 76);
			this.Controls.radioButton14.Name = DownloadManager.DecryptString(806473213, 0);
			this.Controls.radioButton14.Size = new System.Drawing.Size(272, 16);
			this.Controls.radioButton14.TabIndex = 3;
			this.Controls.radioButton14.Text = SpiderResponse.DecodeString(1548447654, 8);
			// 
			// radioButton15
			// 
			this.Controls.radioButton15.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton15.Location = new System.Drawing.Point(16, 56);
			this.Controls.radioButton15.Name = OptionsForm2.DecodeSecondString(338550585, 7);
			this.Controls.radioButton15.Size = new System.Drawing.Size(272, 16);
			this.Controls.radioButton15.TabIndex = 2;
			this.Controls.radioButton15.Text = DownloadManager.DecryptString(806473135, 2);
			// 
			// radioButton16
			// 
			this.Controls.radioButton16.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton16.Location = new System.Drawing.Point(16, 36);
			this.Controls.radioButton16.Name = OptionsForm2.DecodeString(708811315, 2);
			this.Controls.radioButton16.Size = new System.Drawing.Size(272, 16);
			this.Controls.radioButton16.TabIndex = 1;
			this.Controls.radioButton16.Text = OptionsForm2.DecodeSecondString(338550635, 4);
			// 
			// radioButton17
			// 
			this.Controls.radioButton17.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.radioButton17.Location = new System.Drawing.Point(16, 16);
			this.Controls.radioButton17.Name = MainPresenter.StatusWorker.LookupText(61047817, 8);
			this.Controls.radioButton17.Size = new System.Drawing.Size(272, 16);
			this.Controls.radioButton17.TabIndex = 0;
			this.Controls.radioButton17.Text = OptionsForm2.DecodeString(708811381, 8);
			// 
			// checkBox2
			// 
			this.Controls.checkBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.checkBox2.Location = new System.Drawing.Point(48, 40);
			this.Controls.checkBox2.Name = ProxyServerOptions.DecryptString(600297893, 6);
			this.Controls.checkBox2.Size = new System.Drawing.Size(308, 24);
			this.Controls.checkBox2.TabIndex = 1;
			this.Controls.checkBox2.Text = MainPresenter.StatusWorker.LookupText(61047853, 5);
			// 
			// checkBox3
			// 
			this.Controls.checkBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.checkBox3.Location = new System.Drawing.Point(48, 16);
			this.Controls.checkBox3.Name = LoginForm.DecodeString(1304425802, 5);
			this.Controls.checkBox3.Size = new System.Drawing.Size(308, 24);
			this.Controls.checkBox3.TabIndex = 0;
			this.Controls.checkBox3.Text = ProxyServerOptions.DecryptString(600297927, 8);
			this.Controls.checkBox3.CheckedChanged += new System.EventHandler(this.UpdateStylesheetOption);
			// 
			// tabPage5
			// 
			this.Controls.tabPage5.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.groupBox15});
			this.Controls.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.Controls.tabPage5.Name = MainPresenter.StatusWorker.LookupText(61047892, 8);
			this.Controls.tabPage5.Size = new System.Drawing.Size(382, 342);
			this.Controls.tabPage5.TabIndex = 4;
			this.Controls.tabPage5.Text = SpiderResponse.DecodeString(1548447636, 6);
			// 
			// groupBox15
			// 
			this.Controls.groupBox15.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.pictureBox13,this.Controls.button5,this.Controls.button6,this.Controls.button7,this.Controls.listView1,this.Controls.checkBox4,this.Controls.checkBox5,this.Controls.checkBox6,this.Controls.label17});
			this.Controls.groupBox15.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox15.Location = new System.Drawing.Point(10, 10);
			this.Controls.groupBox15.Name = LoginForm.DecodeString(1304425764, 8);
			this.Controls.groupBox15.Size = new System.Drawing.Size(360, 326);
			this.Controls.groupBox15.TabIndex = 0;
			this.Controls.groupBox15.TabStop = false;
			this.Controls.groupBox15.Text = SpiderResponse.DecodeString(1548447638, 4);
			// 
			// pictureBox13
			// 
			this.Controls.pictureBox13.Image = ((System.Drawing.Bitmap)(resources.GetObject(OptionsForm2.DecodeString(708811423, 6))));
			this.Controls.pictureBox13.Location = new System.Drawing.Point(8, 20);
			this.Controls.pictureBox13.Name = StartupController.DecodeString(527355544, 7);
			this.Controls.pictureBox13.Size = new System.Drawing.Size(32, 32);
			this.Controls.pictureBox13.TabIndex = 8;
			this.Controls.pictureBox13.TabStop = false;
			// 
			// button5
			// 
			this.Controls.button5.Enabled = false;
			this.Controls.button5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.button5.Location = new System.Drawing.Point(256, 264);
			this.Controls.button5.Name = StartupController.DecodeString(527355531, 8);
			this.Controls.button5.Size = new System.Drawing.Size(98, 23);
			this.Controls.button5.TabIndex = 7;
			this.Controls.button5.Text = LoginForm.DecodeString(1304428179, 2);
			this.Controls.button5.Click += new System.EventHandler(this.OnRemoveCookieClicked);
			// 
			// button6
			// 
			this.Controls.button6.Enabled = false;
			this.Controls.button6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.button6.Location = new System.Drawing.Point(156, 264);
			this.Controls.button6.Name = DownloadManager.DecryptString(806473043, 1);
			this.Controls.button6.Size = new System.Drawing.Size(98, 23);
			this.Controls.button6.TabIndex = 6;
			this.Controls.button6.Text = DownloadManager.DecryptString(806477711, 5);
			this.Controls.button6.Click += new System.EventHandler(this.RefreshCookieItem);
			// 
			// button7
			// 
			this.Controls.button7.Enabled = false;
			this.Controls.button7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.button7.Location = new System.Drawing.Point(56, 264);
			this.Controls.button7.Name = PrivacyPreference.DecodeString(540446873, 2);
			this.Controls.button7.Size = new System.Drawing.Size(98, 23);
			this.Controls.button7.TabIndex = 5;
			this.Controls.button7.Text = StringTable.DecodeString(1548162176, 5);
			this.Controls.button7.Click += new System.EventHandler(this.OnAddCookieClicked);
			// 
			// listView1
			// 
			this.Controls.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.Controls.columnHeader1,this.Controls.columnHeader2,this.Controls.columnHeader3,this.Controls.columnHeader4});
			this.Controls.listView1.Enabled = false;
			this.Controls.listView1.FullRowSelect = true;
			this.Controls.listView1.GridLines = true;
			this.Controls.listView1.HideSelection = false;
			this.Controls.listView1.Location = new System.Drawing.Point(56, 160);
			this.Controls.listView1.MultiSelect = false;
			this.Controls.listView1.Name = PrivacyPreference.DecodeString(540446852, 8);
			this.Controls.listView1.Size = new System.Drawing.Size(298, 104);
			this.Controls.listView1.TabIndex = 4;
			this.Controls.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.Controls.columnHeader1.Text = MainPresenter.StatusWorker.LookupText(61047919, 2);
			this.Controls.columnHeader1.Width = 72;
			// 
			// columnHeader2
			// 
			this.Controls.columnHeader2.Text = ProxyServerOptions.DecryptString(600297981, 6);
			this.Controls.columnHeader2.Width = 72;
			// 
			// columnHeader3
			// 
			this.Controls.columnHeader3.Text = LoginForm.DecodeString(1304425787, 1);
			this.Controls.columnHeader3.Width = 72;
			// 
			// columnHeader4
			// 
			this.Controls.columnHeader4.Text = PrivacyPreference.DecodeString(540446944, 4);
			this.Controls.columnHeader4.Width = 68;
			// 
			// checkBox4
			// 
			this.Controls.checkBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.checkBox4.Location = new System.Drawing.Point(48, 136);
			this.Controls.checkBox4.Name = OptionsForm2.DecodeString(708811447, 8);
			this.Controls.checkBox4.Size = new System.Drawing.Size(308, 24);
			this.Controls.checkBox4.TabIndex = 3;
			this.Controls.checkBox4.Text = OptionsForm2.DecodeSecondString(338550621, 1);
			this.Controls.checkBox4.CheckedChanged += new System.EventHandler(this.UpdateCookieOptionsState);
			// 
			// checkBox5
			// 
			this.Controls.checkBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.checkBox5.Location = new System.Drawing.Point(48, 104);
			this.Controls.checkBox5.Name = DownloadManager.DecryptString(806473061, 3);
			this.Controls.checkBox5.Size = new System.Drawing.Size(308, 24);
			this.Controls.checkBox5.TabIndex = 2;
			this.Controls.checkBox5.Text = SpiderResponse.DecodeString(1548447720, 0);
			// 
			// checkBox6
			// 
			this.Controls.checkBox6.Checked = true;
			this.Controls.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Controls.checkBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.checkBox6.Location = new System.Drawing.Point(48, 72);
			this.Controls.checkBox6.Name = StartupController.DecodeString(527354223, 6);
			this.Controls.checkBox6.Size = new System.Drawing.Size(308, 24);
			this.Controls.checkBox6.TabIndex = 1;
			this.Controls.checkBox6.Text = PrivacyPreference.DecodeString(540446958, 3);
			this.Controls.checkBox6.CheckedChanged += new System.EventHandler(this.UpdateMediaOptionsState);
			// 
			// label17
			// 
			this.Controls.label17.Location = new System.Drawing.Point(48, 16);
			this.Controls.label17.Name = SpiderResponse.DecodeString(1548444460, 8);
			this.Controls.label17.Size = new System.Drawing.Size(308, 56);
			this.Controls.label17.TabIndex = 0;
			this.Controls.label17.Text = PrivacyPreference.DecodeString(540448560, 0);
			// 
			// tabPage6
			// 
			this.Controls.tabPage6.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.groupBox16});
			this.Controls.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.Controls.tabPage6.Name = StringTable.DecodeString(1548163788, 1);
			this.Controls.tabPage6.Size = new System.Drawing.Size(382, 342);
			this.Controls.tabPage6.TabIndex = 3;
			this.Controls.tabPage6.Text = SpiderResponse.DecodeString(1548444599, 0);
			this.Controls.tabPage6.Visible = false;
			// 
			// groupBox16
			// 
			this.Controls.groupBox16.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.pictureBox14,this.Controls.textBox10,this.Controls.textBox11,this.Controls.textBox12,this.Controls.label18,this.Controls.label19,this.Controls.label20,this.Controls.label21,this.Controls.label22});
			this.Controls.groupBox16.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Controls.groupBox16.Location = new System.Drawing.Point(10, 10);
			this.Controls.groupBox16.Name = StringTable.DecodeString(1548163832, 2);
			this.Controls.groupBox16.Size = new System.Drawing.Size(360, 222);
			this.Controls.groupBox16.TabIndex = 0;
			this.Controls.groupBox16.TabStop = false;
			this.Controls.groupBox16.Text = OptionsForm2.DecodeString(708811431, 0);
			// 
			// pictureBox14
			// 
			this.Controls.pictureBox14.Image = ((System.Drawing.Bitmap)(resources.GetObject(OptionsForm2.DecodeString(708809500, 4))));
			this.Controls.pictureBox14.Location = new System.Drawing.Point(8, 20);
			this.Controls.pictureBox14.Name = StartupController.DecodeString(527353233, 6);
			this.Controls.pictureBox14.Size = new System.Drawing.Size(32, 44);
			this.Controls.pictureBox14.TabIndex = 8;
			this.Controls.pictureBox14.TabStop = false;
			// 
			// textBox10
			// 
			this.Controls.textBox10.Location = new System.Drawing.Point(48, 160);
			this.Controls.textBox10.Name = OptionsForm2.DecodeString(708810953, 8);
			this.Controls.textBox10.Size = new System.Drawing.Size(306, 20);
			this.Controls.textBox10.TabIndex = 7;
			this.Controls.textBox10.Text = SpiderResponse.DecodeString(1548444454, 1);
			// 
			// textBox11
			// 
			this.Controls.textBox11.Location = new System.Drawing.Point(48, 112);
			this.Controls.textBox11.Name = DownloadManager.DecryptString(806472963, 7);
			this.Controls.textBox11.PasswordChar = '*';
			this.Controls.textBox11.Size = new System.Drawing.Size(306, 20);
			this.Controls.textBox11.TabIndex = 6;
			this.Controls.textBox11.Text = SpiderResponse.DecodeString(1548444454, 1);
			// 
			// textBox12
			// 
			this.Controls.textBox12.Location = new System.Drawing.Point(48, 72);
			this.Controls.textBox12.Name = MainPresenter.StatusWorker.LookupText(61048596, 4);
			this.Controls.textBox12.PasswordChar = '*';
			this.Controls.textBox12.Size = new System.Drawing.Size(306, 20);
			this.Controls.textBox12.TabIndex = 5;
			this.Controls.textBox12.Text = SpiderResponse.DecodeString(1548444451, 4);
			// 
			// label18
			// 
			this.Controls.label18.Location = new System.Drawing.Point(48, 184);
			this.Controls.label18.Name = StartupController.DecodeString(527354184, 2);
			this.Controls.label18.Size = new System.Drawing.Size(308, 32);
			this.Controls.label18.TabIndex = 4;
			this.Controls.label18.Text = PrivacyPreference.DecodeString(540448755, 7);
			// 
			// label19
			// 
			this.Controls.label19.Location = new System.Drawing.Point(48, 144);
			this.Controls.label19.Name = OptionsForm2.DecodeString(708810949, 8);
			this.Controls.label19.Size = new System.Drawing.Size(308, 23);
			this.Controls.label19.TabIndex = 3;
			this.Controls.label19.Text = PrivacyPreference.DecodeString(540448292, 3);
			// 
			// label20
			// 
			this.Controls.label20.Location = new System.Drawing.Point(48, 96);
			this.Controls.label20.Name = DownloadManager.DecryptString(806473002, 7);
			this.Controls.label20.Size = new System.Drawing.Size(308, 23);
			this.Controls.label20.TabIndex = 2;
			this.Controls.label20.Text = SpiderResponse.DecodeString(1548447684, 4);
			// 
			// label21
			// 
			this.Controls.label21.Location = new System.Drawing.Point(48, 56);
			this.Controls.label21.Name = DownloadManager.DecryptString(806474218, 3);
			this.Controls.label21.Size = new System.Drawing.Size(308, 23);
			this.Controls.label21.TabIndex = 1;
			this.Controls.label21.Text = OptionsForm2.DecodeString(708811066, 5);
			// 
			// label22
			// 
			this.Controls.label22.Location = new System.Drawing.Point(48, 16);
			this.Controls.label22.Name = PrivacyPreference.DecodeString(540448368, 1);
			this.Controls.label22.Size = new System.Drawing.Size(308, 32);
			this.Controls.label22.TabIndex = 0;
			this.Controls.label22.Text = LoginForm.DecodeString(1304425776, 3);
			// 
			// ControlHelpers2
			// 
			base.Controls.AddRange(new System.Windows.Forms.Control[] {this.Controls.tabControl});
			this.DockPadding.Bottom = 35;
			this.DockPadding.Left = 5;
			this.DockPadding.Right = 5;
			this.DockPadding.Top = 5;
			this.Name = StartupController.DecodeString(527354162, 0);
			this.Size = new System.Drawing.Size(392, 368);
			this.Controls.tabControl.ResumeLayout(false);
			this.Controls.tabPage1.ResumeLayout(false);
			this.Controls.groupBox1.ResumeLayout(false);
			this.Controls.groupBox2.ResumeLayout(false);
			this.Controls.groupBox3.ResumeLayout(false);
			this.Controls.groupBox4.ResumeLayout(false);
			this.Controls.tabPage2.ResumeLayout(false);
			this.Controls.groupBox5.ResumeLayout(false);
			this.Controls.groupBox6.ResumeLayout(false);
			this.Controls.groupBox7.ResumeLayout(false);
			this.Controls.groupBox8.ResumeLayout(false);
			this.Controls.tabPage3.ResumeLayout(false);
			this.Controls.groupBox9.ResumeLayout(false);
			this.Controls.groupBox10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Controls.trackBar1)).EndInit();
			this.Controls.groupBox11.ResumeLayout(false);
			this.Controls.tabPage4.ResumeLayout(false);
			this.Controls.groupBox12.ResumeLayout(false);
			this.Controls.groupBox13.ResumeLayout(false);
			this.Controls.groupBox14.ResumeLayout(false);
			this.Controls.tabPage5.ResumeLayout(false);
			this.Controls.groupBox15.ResumeLayout(false);
			this.Controls.tabPage6.ResumeLayout(false);
			this.Controls.groupBox16.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}

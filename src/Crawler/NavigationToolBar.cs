/*
 * Draws and runs a flat crawler toolbar by painting every button itself instead of using the
 * native look. The mouse handlers track a pressed button and a hovered button in the shared
 * controls struct, and OnPaint uses those two to pick how each button is drawn. Normal icons come
 * from the controller's image list. Hover and press icons come from a brightened copy made by
 * CloneImageList and AdjustBitmapBrightness. UpdateButtonStates copies enabled flags from the main
 * menu, and HandleButtonClick sends each click to the matching menu presenter.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Velrinia;
using Velrinia.WebSpider;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Crawler
{
	public class NavigationToolBar : ToolBar
	{
		public ToolBarButton FirstButton;
		public ToolBarButton SecondButton;
		public ToolBarButton ThirdButton;
		public ToolBarButton FourthButton;
		public ToolBarButton FifthButton;
		public ToolBarButton SixthButton;
		public ToolBarButton SeventhButton;
		public ToolBarButton EighthButton;
		public ToolBarButton NinthButton;
		public ToolBarButton TenthButton;
		public ToolBarButton EleventhButton;
		public ToolBarButton TwelfthButton;
		public ToolBarButton ThirteenthButton;
		public ToolBarButton FourteenthButton;
		public ToolBarButton FifteenthButton;
		public ToolBarButton SixteenthButton;
		public ToolBarButton SeventeenthButton;
		public ToolBarButton EighteenthButton;
		public MenuItem FirstMenuItem;
		public MenuItem SecondMenuItem;
		public MenuItem ThirdMenuItem;
		public MenuItem FourthMenuItem;
		public MenuItem FifthMenuItem;
		public MenuItem SixthMenuItem;
		/// <summary>
		/// Supplies the image list, the menu bar and the presenters that clicks and enabled states
		/// are routed through.
		/// </summary>
		protected IMainView Controller;

		[StructLayout(LayoutKind.Auto)]
		internal struct ToolBarSnapshot
		{
			internal ArrayList Items;

			internal IJobHost Source;
		}

		/// <summary>
		/// Holds the shared drawing state: button5 is the pressed button, button6 the hovered one,
		/// value the toolbar height in pixels, plus the pen, font and brightened image list.
		/// </summary>
		private ControlHelpers3.ToolbarControls controls;

		/// <summary>
		/// InitializeComponent must run before AssignButtonImages and UpdateButtonStates, because
		/// both write to button fields it creates. The font is built afterwards, one point larger
		/// than the control's font.
		/// </summary>
		public NavigationToolBar(IMainView controller)
		{
			this.controls.pen = new Pen(Color.FromArgb(201, 201, 194), 1f);
			// Matches the Height of 42 set in InitializeComponent; all vertical drawing maths uses
			// this value.
			this.controls.value = 42;
			this.Controller = controller;
			this.InitializeComponent();
			this.controls.font = new Font(Font.FontFamily, Font.Size + 1f);
			this.AssignButtonImages();
			this.UpdateButtonStates(null, null, null);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			MouseMove += new MouseEventHandler(this.HandleMouseMove);
			MouseDown += new MouseEventHandler(this.HandleMouseDown);
			MouseUp += new MouseEventHandler(this.HandleMouseUp);
			MouseLeave += new EventHandler(this.HandleMouseLeave);
			Velrinia.Tool.Windows.WinXPControlStyle.apply(Controls);
			return;
		}

		/// <summary>
		/// Clears both pressed and hover, so no button stays highlighted once the pointer leaves.
		/// </summary>
		protected void HandleMouseLeave(object sender, EventArgs e)
		{
			this.controls.button5 = null;
			this.controls.button6 = null;
			this.Refresh();
			return;
		}

		protected void HandleMouseUp(object sender, MouseEventArgs e)
		{
			this.controls.button5 = null;
			this.Refresh();
			return;
		}

		/// <summary>
		/// Repaints only when the hovered button actually changes, so moving within one button
		/// causes no redraws.
		/// </summary>
		protected void HandleMouseMove(object sender, MouseEventArgs e)
		{
			ToolBarButton ToolBarButton = this.GetButtonAt(e.X);
			if (ToolBarButton != this.controls.button6)
			{
				this.controls.button6 = ToolBarButton;
				this.Refresh();
			}
			return;
		}

		protected void HandleMouseDown(object sender, MouseEventArgs e)
		{
			ToolBarButton ToolBarButton = this.GetButtonAt(e.X);
			if (ToolBarButton != this.controls.button5)
			{
				this.controls.button5 = ToolBarButton;
				this.Refresh();
			}
			return;
		}

		/// <summary>
		/// Tests only the X coordinate, and both edges count as inside. A pixel on a shared edge
		/// therefore goes to the earlier button. Separators can be returned too, and null means no
		/// button covers x.
		/// </summary>
		public ToolBarButton GetButtonAt(int x)
		{
			foreach (ToolBarButton ToolBarButton in Buttons)
			{
				Rectangle Rectangle = ToolBarButton.Rectangle;
				if (Rectangle.X <= x && Rectangle.X + Rectangle.Width >= x)
				{
					return ToolBarButton;
				}
			}
			return null;
		}

		protected void DrawButtonShadow(Graphics graphics, ToolBarButton button, bool hot, bool pressed, int width)
		{
			Pen Pen;
			if (!button.Enabled)
			{
				Pen = this.controls.pen;
			}
			else
			{
				if (hot)
				{
					ControlPaint.DrawButton(graphics, button.Rectangle.X + button.Rectangle.Width - width, button.Rectangle.Top, width, this.controls.value - 2, pressed ? ButtonState.Pushed : ButtonState.Flat);
				}
				Pen = Pens.Black;
			}
			int x = button.Rectangle.X + button.Rectangle.Width - width + (width - 5) / 2;
			int y = (this.controls.value - 3) / 2;
			graphics.DrawLine(Pen, x, y, x + 5, y);
			graphics.DrawLine(Pen, x + 1, y + 1, x + 5 - 1, y + 1);
			graphics.DrawLine(Pen, x + 2, y + 2, x + 5 - 2, y + 2);
		}

		protected void DrawButton(Graphics graphics, ToolBarButton button, bool hot, bool pressed)
		{
			// Separators become a grey line with a white line beside it, running from 2 pixels
			// below the top to value-5 (37).
			if (button.Style == ToolBarButtonStyle.Separator)
			{
				Rectangle bounds = button.Rectangle;
				int lineX = bounds.X + (bounds.Width - 2) / 2;
				int top = bounds.Y + 2;
				int bottom = this.controls.value - 5;
				graphics.DrawLine(Pens.Gray, lineX, top, lineX, bottom);
				graphics.DrawLine(Pens.White, lineX + 1, top, lineX + 1, bottom);
				return;
			}
			Image Image = ImageList.Images[button.ImageIndex];
			int x = button.Rectangle.X + 4;
			int y = 4;
			// Drop-down buttons get the arrow drawn before the icon.
			if (button.Style == ToolBarButtonStyle.DropDownButton)
			{
				this.DrawButtonShadow(graphics, button, hot, pressed, 15);
			}
			if (button.Enabled)
			{
				// Shifting the icon and text by one pixel gives the pushed look.
				if (pressed)
				{
					x++;
					y++;
				}
				Brush brush = SystemBrushes.ControlText;
				if (hot || pressed)
				{
					Image = this.controls.imageList.Images[button.ImageIndex];
					brush = SystemBrushes.HotTrack;
				}
				graphics.DrawImage(Image, x, y);
				// Text is drawn only when it differs from the string returned by
				// SpiderResponse.DecodeString. It is centred vertically: top + (42 - font height)
				// / 2.
				if (button.Text != SpiderResponse.DecodeString(1548444463, 8))
				{
					graphics.DrawString(button.Text, this.controls.font, brush, x + Image.Width + 4, button.Rectangle.Top + (this.controls.value - this.controls.font.Height) / 2);
				}
			}
			else
			{
				System.Windows.Forms.ControlPaint.DrawImageDisabled(graphics, ImageList.Images[button.ImageIndex], x, y, base.Parent.BackColor);
			}
			Image.Dispose();
			return;
		}

		/// <summary>
		/// Pressed state wins over hover when a button is both, and nothing is drawn until an image
		/// list is assigned.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (ImageList == null)
			{
				return;
			}
			foreach (ToolBarButton ToolBarButton in Buttons)
			{
				if (this.controls.button5 == ToolBarButton)
				{
					this.DrawButton(e.Graphics, ToolBarButton, false, true);
				}
				else
				{
					if (this.controls.button6 == ToolBarButton)
					{
						this.DrawButton(e.Graphics, ToolBarButton, true, false);
					}
					else
					{
						this.DrawButton(e.Graphics, ToolBarButton, false, false);
					}
				}
			}
			return;
		}

		/// <summary>
		/// Adds delta to every non-zero byte in each row, clamped to 0..255. Zero bytes stay zero,
		/// and on 32bpp images the alpha byte is adjusted too. With delta 18: 100→118, 250→255,
		/// 0→0. Rows skip stride minus width×bytesPerPixel padding bytes, for example 48-15×3 = 3
		/// for a 15-pixel 24bpp row. Formats not listed are treated as 4 bytes per pixel.
		/// </summary>
		public static unsafe bool AdjustBitmapBrightness(Bitmap bitmap, int delta, PixelFormat pixelFormat)
		{
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, pixelFormat);
			int stride = data.Stride;
			IntPtr scan0 = data.Scan0;
			int bytesPerPixel = 4;
			switch (pixelFormat)
			{
			case PixelFormat.Format24bppRgb:
				bytesPerPixel = 3;
				break;
			case PixelFormat.Format8bppIndexed:
				bytesPerPixel = 1;
				break;
			case PixelFormat.Format32bppArgb:
				bytesPerPixel = 4;
				break;
			}
			byte* pointer = (byte*)scan0.ToPointer();
			int rowPadding = stride - bitmap.Width * bytesPerPixel;
			int rowBytes = bitmap.Width * bytesPerPixel;
			for (int row = 0; row < bitmap.Height; row++)
			{
				for (int column = 0; column < rowBytes; column++)
				{
					int value = *pointer != 0 ? *pointer + delta : 0;
					if (value < 0)
					{
						value = 0;
					}
					if (value > 255)
					{
						value = 255;
					}
					*pointer = (byte)value;
					pointer++;
				}
				pointer += rowPadding;
			}
			bitmap.UnlockBits(data);
			return true;
		}

		/// <summary>
		/// Copies the list settings and brightens each image by 18, giving the hover/press icons at
		/// the same indexes as the source.
		/// </summary>
		public static ImageList CloneImageList(ImageList source)
		{
			ImageList ImageList = new ImageList(source.Container);
			ImageList.ColorDepth = source.ColorDepth;
			ImageList.TransparentColor = source.TransparentColor;
			ImageList.ImageSize = source.ImageSize;
			ImageList.Site = source.Site;
			int i = 0;
			while (i < source.Images.Count)
			{
				Image image = source.Images[i];
				Bitmap Bitmap = new Bitmap(image);
				AdjustBitmapBrightness(Bitmap, 18, image.PixelFormat);
				ImageList.Images.Add(Bitmap);
				i++;
			}
			return ImageList;
		}

		/// <summary>
		/// Buttons one to seventeen take images 0 to 16. The eighteenth button is kept only when
		/// the list holds exactly 18 images. Otherwise it is removed from Buttons and its field set
		/// to null, and HandleButtonClick then never matches it.
		/// </summary>
		protected void AssignButtonImages()
		{
			ImageList = this.Controller.GetImageList();
			this.controls.imageList = CloneImageList(ImageList);
			this.FirstButton.ImageIndex = 0;
			this.SecondButton.ImageIndex = 1;
			this.ThirdButton.ImageIndex = 2;
			FourthButton.ImageIndex = 3;
			this.FifthButton.ImageIndex = 4;
			SixthButton.ImageIndex = 5;
			SeventhButton.ImageIndex = 6;
			EighthButton.ImageIndex = 7;
			NinthButton.ImageIndex = 8;
			this.TenthButton.ImageIndex = 9;
			this.EleventhButton.ImageIndex = 10;
			this.TwelfthButton.ImageIndex = 11;
			int imageIndex = 12;
			this.ThirteenthButton.ImageIndex = imageIndex++;
			this.FourteenthButton.ImageIndex = imageIndex++;
			this.FifteenthButton.ImageIndex = imageIndex++;
			this.SixteenthButton.ImageIndex = imageIndex++;
			this.SeventeenthButton.ImageIndex = imageIndex++;
			if (ImageList.Images.Count == imageIndex + 1)
			{
				this.EighteenthButton.ImageIndex = imageIndex++;
				return;
			}
			Buttons.Remove(this.EighteenthButton);
			this.EighteenthButton = null;
		}

		/// <summary>
		/// Mirrors menu item enabled states onto the buttons. When the project menu is disabled,
		/// buttons six to fifteen are all disabled whatever their items say. Buttons one, two and
		/// sixteen onward are left unchanged here.
		/// </summary>
		public void UpdateButtonStates(ProjectContext context, CrawlController crawlController, DownloadManager downloadManager)
		{
			AppMainMenu menu = this.Controller.GetMenuBar();
			this.ThirdButton.Enabled = menu.CloseProjectItem.Enabled;
			FourthButton.Enabled = menu.SaveProjectItem.Enabled;
			this.FifthButton.Enabled = menu.SaveProjectAsItem.Enabled;
			if (menu.ProjectMenu.Enabled)
			{
				SixthButton.Enabled = menu.RunItem.Enabled;
				SeventhButton.Enabled = menu.PauseItem.Enabled;
				EighthButton.Enabled = menu.StopItem.Enabled;
				NinthButton.Enabled = menu.RestartItem.Enabled;
				this.TenthButton.Enabled = menu.RestartAllItem.Enabled;
				this.EleventhButton.Enabled = menu.UpdateItem.Enabled;
				this.TwelfthButton.Enabled = menu.UpdateAllItem.Enabled;
				this.ThirteenthButton.Enabled = true;
				this.FourteenthButton.Enabled = true;
				this.FifteenthButton.Enabled = true;
			}
			else
			{
				SixthButton.Enabled = false;
				SeventhButton.Enabled = false;
				EighthButton.Enabled = false;
				NinthButton.Enabled = false;
				this.TenthButton.Enabled = false;
				this.EleventhButton.Enabled = false;
				this.TwelfthButton.Enabled = false;
				this.ThirteenthButton.Enabled = false;
				this.FourteenthButton.Enabled = false;
				this.FifteenthButton.Enabled = false;
			}
			AppMainMenu.ShowMenuItemPair((IJobHost)this.Controller, Buttons, NinthButton, this.TenthButton, this.EleventhButton, this.TwelfthButton);
			AppMainMenu.InsertOrRemoveItem((IJobHost)this.Controller, Buttons, this.ThirteenthButton, this.FourteenthButton);
			return;
		}

		/// <summary>
		/// Buttons one to five go to the file presenter, sixteen to edit, seventeen to help and
		/// eighteen to the toolbar presenter. Every other button, including the drop-down buttons,
		/// goes to the project presenter.
		/// </summary>
		protected void HandleButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			ToolBarButton ToolBarButton = e.Button;
			if (ToolBarButton == this.FirstButton || ToolBarButton == this.SecondButton || ToolBarButton == this.ThirdButton || ToolBarButton == FourthButton || ToolBarButton == this.FifthButton)
			{
				this.Controller.GetMenuBar().GetFileMenuPresenter().HandleEvent(ToolBarButton, null);
			}
			else if (ToolBarButton == this.SixteenthButton)
			{
				this.Controller.GetMenuBar().GetEditMenuPresenter().HandleEvent(ToolBarButton, null);
			}
			else if (ToolBarButton == this.EighteenthButton)
			{
				this.Controller.GetMenuBar().GetToolBarPresenter().HandleEvent(ToolBarButton, null);
			}
			else if (ToolBarButton == this.SeventeenthButton)
			{
				this.Controller.GetMenuBar().GetHelpMenuPresenter().HandleEvent(ToolBarButton, null);
			}
			else
			{
				this.Controller.GetMenuBar().GetProjectMenuPresenter().HandleEvent(ToolBarButton, null);
			}
			return;
		}

		/// <summary>
		/// Builds the buttons in display order, with four separator buttons held in the controls
		/// struct. Both drop-down menus route their items to the project presenter, and the height
		/// of 42 matches controls.value.
		/// </summary>
		private void InitializeComponent()
		{
			this.FirstButton = new ToolBarButton();
			this.SecondButton = new ToolBarButton();
			this.ThirdButton = new ToolBarButton();
			FourthButton = new ToolBarButton();
			this.FifthButton = new ToolBarButton();
			this.controls.button1 = new ToolBarButton();
			SixthButton = new ToolBarButton();
			SeventhButton = new ToolBarButton();
			EighthButton = new ToolBarButton();
			NinthButton = new ToolBarButton();
			this.TenthButton = new ToolBarButton();
			this.EleventhButton = new ToolBarButton();
			this.TwelfthButton = new ToolBarButton();
			this.controls.button2 = new ToolBarButton();
			this.ThirteenthButton = new ToolBarButton();
			this.FourteenthButton = new ToolBarButton();
			this.FifteenthButton = new ToolBarButton();
			this.controls.button3 = new ToolBarButton();
			this.SixteenthButton = new ToolBarButton();
			this.controls.button4 = new ToolBarButton();
			this.SeventeenthButton = new ToolBarButton();
			this.EighteenthButton = new ToolBarButton();
			Hide();
			Appearance = ToolBarAppearance.Flat;
			Buttons.AddRange(new ToolBarButton[]
			{
				this.FirstButton,
				this.SecondButton,
				this.ThirdButton,
				FourthButton,
				this.FifthButton,
				this.controls.button1,
				SixthButton,
				SeventhButton,
				EighthButton,
				NinthButton,
				this.TenthButton,
				this.EleventhButton,
				this.TwelfthButton,
				this.controls.button2,
				this.ThirteenthButton,
				this.FourteenthButton,
				this.FifteenthButton,
				this.controls.button3,
				this.SixteenthButton,
				this.controls.button4,
				this.SeventeenthButton,
				this.EighteenthButton
			});
			Text = DownloadManager.DecryptString(806472855, 3);
			ShowToolTips = true;
			TabIndex = 0;
			Wrappable = false;
			Dock = DockStyle.Top;
			AutoSize = false;
			TextAlign = ToolBarTextAlign.Right;
			Height = 42;
			ButtonClick += new ToolBarButtonClickEventHandler(this.HandleButtonClick);
			this.FirstButton.ToolTipText = PrivacyPreference.DecodeString(540448035, 8);
			this.SecondButton.ToolTipText = DownloadManager.DecryptString(806472866, 0);
			this.ThirdButton.ToolTipText = ProxyServerOptions.DecryptString(600297595, 2);
			FourthButton.ToolTipText = DownloadManager.DecryptString(806477769, 7);
			this.FifthButton.ToolTipText = OptionsForm2.DecodeString(708812137, 0);
			this.controls.button1.Style = ToolBarButtonStyle.Separator;
			SixthButton.ToolTipText = ProxyServerOptions.DecryptString(600297611, 2);
			SeventhButton.ToolTipText = StringTable.DecodeString(1548163609, 0);
			EighthButton.ToolTipText = OptionsForm2.DecodeString(708812181, 1);
			NinthButton.ToolTipText = PrivacyPreference.DecodeString(540448028, 6);
			this.TenthButton.ToolTipText = DownloadManager.DecryptString(806472885, 1);
			this.EleventhButton.ToolTipText = ProxyServerOptions.DecryptString(600297626, 5);
			this.TwelfthButton.ToolTipText = StringTable.DecodeString(1548163592, 1);
			this.controls.button2.Style = ToolBarButtonStyle.Separator;
			EventHandler menuHandler = new EventHandler(this.Controller.GetMenuBar().GetProjectMenuPresenter().HandleEvent);
			this.ThirteenthButton.ToolTipText = OptionsForm2.DecodeString(708812167, 2);
			this.ThirteenthButton.Style = ToolBarButtonStyle.DropDownButton;
			ContextMenu firstMenu = new ContextMenu();
			firstMenu.MenuItems.AddRange(new MenuItem[]
			{
				this.FirstMenuItem = new MenuItem(PrivacyPreference.DecodeString(540448120, 7), menuHandler),
				this.SecondMenuItem = new MenuItem(DownloadManager.DecryptString(806472773, 3), menuHandler),
				this.ThirdMenuItem = new MenuItem(ProxyServerOptions.DecryptString(600297660, 5), menuHandler)
			});
			this.ThirteenthButton.DropDownMenu = firstMenu;
			this.FourteenthButton.ToolTipText = StartupController.DecodeString(527354263, 8);
			this.FourteenthButton.Style = ToolBarButtonStyle.DropDownButton;
			ContextMenu secondMenu = new ContextMenu();
			secondMenu.MenuItems.AddRange(new MenuItem[]
			{
				this.FourthMenuItem = new MenuItem(OptionsForm2.DecodeSecondString(338550326, 0), menuHandler),
				this.FifthMenuItem = new MenuItem(LoginForm.DecodeString(1304425159, 8), menuHandler),
				this.SixthMenuItem = new MenuItem(SpiderResponse.DecodeString(1548447462, 6), menuHandler)
			});
			this.FourteenthButton.DropDownMenu = secondMenu;
			this.FifteenthButton.ToolTipText = OptionsForm2.DecodeString(708812214, 1);
			this.controls.button3.Style = ToolBarButtonStyle.Separator;
			this.SixteenthButton.ToolTipText = ProxyServerOptions.DecryptString(600297679, 7);
			this.controls.button4.Style = ToolBarButtonStyle.Separator;
			this.SeventeenthButton.ToolTipText = PrivacyPreference.DecodeString(540448108, 3) + base.ProductName;
			this.EighteenthButton.Text = SpiderResponse.DecodeString(1548447478, 3);
			this.EighteenthButton.ToolTipText = MainPresenter.StatusWorker.LookupText(61048027, 4) + base.ProductName + OptionsForm2.DecodeString(708812193, 3);
		}

		/// <summary>
		/// Loops until check XOR key equals 8, so callers must pass such a pair or the call never
		/// returns. It then returns the height.
		/// </summary>
		internal static float GetSizeHeight(ref SizeF size, int key, int check)
		{
			while ((check ^ key) != 8)
			{
			}
			return size.Height;
		}

		/// <summary>
		/// Needs check XOR key to equal 95 before copying the selection to the clipboard.
		/// </summary>
		internal static void CopyTextBoxSelection(TextBoxBase textBox, int key, int check)
		{
			while ((check ^ key) != 95)
			{
			}
			textBox.Copy();
		}

		/// <summary>
		/// Needs check XOR key to equal 21, then returns the HTML-decoded text.
		/// </summary>
		internal static string DecodeHtml(string text, int key, int check)
		{
			while ((check ^ key) != 21)
			{
			}
			return System.Web.HttpUtility.HtmlDecode(text);
		}

		/// <summary>
		/// Needs check XOR key to equal 38 before setting LargeChange.
		/// </summary>
		internal static void SetTrackBarLargeChange(TrackBar trackBar, int value, int key, int check)
		{
			while ((check ^ key) != 38)
			{
			}
			trackBar.LargeChange = value;
		}
	}
}

/*
 * Maps string keys to OptionKey positions. The constructor fills a hashtable from nine key lists,
 * one per option from Depth through Images. GetOptionIndex then looks a key up and returns its
 * position as an int. The static helpers below set a control property or forward one call, and
 * ignore their two int arguments.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using Velrinia.WebSpider;


namespace Crawler
{
	#region class OptionBinder

    public class OptionBinder
	{

		#region Properties

		/// <summary>
		/// Holds each key string mapped to the boxed int of its OptionKey. RegisterOptions fills it
		/// once, and the code here only reads it after that.
		/// </summary>
		protected Hashtable Options;

		#region enum OptionKey

		public enum OptionKey
		{
            Depth,
			Timeout,
			Retries,
			Threads,
			Proxy,
			UserAgent,
			Cookies,
			Redirects,
			Images,
			Scripts
		}

		#endregion /enum OptionKey

		#endregion /Properties

		#region Methods

		#region Constructor

		public OptionBinder(){this.RegisterOptions();}

		#endregion

		protected void RegisterOptions()
		{
            // The table is built anew on each call, so a second call drops earlier entries. 199 is
            // only the starting capacity.
            this.Options=new Hashtable(199);
			this.RegisterKeys(Velrinia.Application.WebSpiderFamily.UserInterface.Model.MyFavoritesOptions.GetExtensions(0),OptionKey.Depth);
			this.RegisterKeys(Velrinia.Application.WebSpiderFamily.UserInterface.Model.MyFavoritesOptions.GetExtensions(1),OptionKey.Timeout);
			this.RegisterKeys(Velrinia.Application.WebSpiderFamily.UserInterface.Model.MyFavoritesOptions.GetExtensions(2),OptionKey.Retries);
			this.RegisterKeys(Velrinia.Application.WebSpiderFamily.UserInterface.Model.MyFavoritesOptions.GetExtensions(3),OptionKey.Threads);
			this.RegisterKeys(Velrinia.Application.WebSpiderFamily.UserInterface.Model.MyFavoritesOptions.GetExtensions(4),OptionKey.Proxy);
			this.RegisterKeys(Velrinia.Application.WebSpiderFamily.UserInterface.Model.MyFavoritesOptions.GetExtensions(5) ,OptionKey.UserAgent);
			this.RegisterKeys(Velrinia.Application.WebSpiderFamily.UserInterface.Model.MyFavoritesOptions.GetExtensions(6),OptionKey.Cookies);
			this.RegisterKeys(Velrinia.Application.WebSpiderFamily.UserInterface.Model.MyFavoritesOptions.GetExtensions(7),OptionKey.Redirects);
			this.RegisterKeys(Velrinia.Application.WebSpiderFamily.UserInterface.Model.MyFavoritesOptions.GetExtensions(8), OptionKey.Images);
		}

		#region funcs

		/// <summary>
		/// A key that is already present keeps its first option. If a key appears in both list 0
		/// and list 3, it stays mapped to Depth (0).
		/// </summary>
		private void RegisterKeys(string[] keys,OptionKey value)
		{
			foreach(string key in keys)
			{
				if(!this.Options.Contains(key))
				{
					this.Options.Add(key,(int)value);
				}
			}
		}

		#endregion

		#region public funcs

		/// <summary>
		/// A null key gives 0, the same value as Depth. An unregistered key gives 9, the value of
		/// Scripts, since Scripts has no list of its own. Any other key gives its stored position.
		/// </summary>
		public int GetOptionIndex(string key)
		{
			if(key==null) return 0;
            object aobj = this.Options[key];
            if (aobj == null)
				return 9;
			return (int) aobj;
		}

		#endregion		
		
		#region Functions

		/// <summary>
		/// Each helper sets one property or forwards one call; key1 and key2 are not read.
		/// </summary>
		internal static void SetControlSize(Control control,Size size, int key1, int key2) { control.Size=size; }
		internal static void SetRadioChecked(RadioButton radioButton, bool value, int key1, int key2) { radioButton.Checked=value; }
		internal static void SetCheckBoxChecked(CheckBox checkBox, bool value, int key1, int key2) { checkBox.Checked=value; }
		internal static ulong ParseUlong(string text, int key1, int key2) { return ulong.Parse(text); }
		internal static System.Drawing.SizeF MeasureText(System.Drawing.Graphics graphics,String text,System.Drawing.Font font,int key1, int key2) { return graphics.MeasureString(text,font); }
		internal static System.Net.WebResponse FetchResponse(System.Net.WebRequest request, int key1,int key2) { return request.GetResponse(); }
		internal static void SetColorDepth(System.Windows.Forms.ImageList imageList,ColorDepth depth,int key1,int key2) { imageList.ColorDepth=depth; }
		internal static int GetRectangleTop(ref System.Drawing.Rectangle rectangle,int key1,int key2) { return rectangle.Y; }
		internal static void SetMaximum(System.Windows.Forms.TrackBar trackBar,int maximum, int key1, int key2) { trackBar.Maximum=maximum; }

		#endregion

		#endregion /Methods
    }
    #endregion
}

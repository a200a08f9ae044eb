namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	#region <<<-------------- USING -------------->>> 
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Velrinia.WebSpider;
	#endregion

	#region MyFavoritesOptions
	/// <summary>
	/// The user's favourite start addresses and favourite file types (a category, its extensions
	/// and a size range each), offered when a project is set up.
	/// </summary>
	[Serializable()]
	public class MyFavoritesOptions : ICloneable
	{
		#region <<<---------- CONST --------->>> 
		/// <summary>
		/// The built-in extension list of each file type category, in the order of
		/// DownloadConstrains.ResourceStrings.CategoryKey1 to CategoryKey10. No extension texts
		/// are defined for them, so a category matches nothing until the user gives it
		/// extensions in the favourite file types.
		/// </summary>
		private static readonly string[][] CategoryExtensions = new string[][]
		{
			new string[0], new string[0], new string[0], new string[0], new string[0],
			new string[0], new string[0], new string[0], new string[0], new string[0]
		};
		#endregion

		/// <summary>
		/// Null when no favourite addresses are stored.
		/// </summary>
		public string[] myFavoriteURLs;
		public DownloadConstrains.FileTypeSizeInfo[] myFavoriteFileTypes;

		public MyFavoritesOptions()
		{
			this.myFavoriteURLs			= null;
			this.myFavoriteFileTypes	= GetDefaultFileTypeRules();
		}

		public object Clone()
		{
			MyFavoritesOptions clone = new MyFavoritesOptions();
			if (this.myFavoriteURLs != null)
				clone.myFavoriteURLs = (string[])this.myFavoriteURLs.Clone();
			if (this.myFavoriteFileTypes == null)
			{
				clone.myFavoriteFileTypes = null;
			}
			else
			{
				clone.myFavoriteFileTypes = new DownloadConstrains.FileTypeSizeInfo[this.myFavoriteFileTypes.Length];
				for (int i = 0; i < this.myFavoriteFileTypes.Length; i++)
					clone.myFavoriteFileTypes[i] = (DownloadConstrains.FileTypeSizeInfo)this.myFavoriteFileTypes[i].Clone();
			}
			return clone;
		}

		/// <summary>
		/// One rule per category, each with the category's built-in extensions and an empty
		/// size range.
		/// </summary>
		public static DownloadConstrains.FileTypeSizeInfo[] GetDefaultFileTypeRules()
		{
			string[] categories = new string[]
			{
				DownloadConstrains.ResourceStrings.CategoryKey1, DownloadConstrains.ResourceStrings.CategoryKey2,
				DownloadConstrains.ResourceStrings.CategoryKey3, DownloadConstrains.ResourceStrings.CategoryKey4,
				DownloadConstrains.ResourceStrings.CategoryKey5, DownloadConstrains.ResourceStrings.CategoryKey6,
				DownloadConstrains.ResourceStrings.CategoryKey7, DownloadConstrains.ResourceStrings.CategoryKey8,
				DownloadConstrains.ResourceStrings.CategoryKey9, DownloadConstrains.ResourceStrings.CategoryKey10
			};
			DownloadConstrains.FileTypeSizeInfo[] rules = new DownloadConstrains.FileTypeSizeInfo[categories.Length];
			for (int i = 0; i < categories.Length; i++)
				rules[i] = new DownloadConstrains.FileTypeSizeInfo(categories[i], GetExtensions(i), new SizeRange());
			return rules;
		}

		/// <summary>
		/// A copy, so callers may change the list they get.
		/// </summary>
		internal static string[] GetExtensions(int category)
		{
			return (string[])CategoryExtensions[category].Clone();
		}

		#region <<<------------- CATEGORIES -------------->>> 
		public static string[] FILE_TYPE_HTML()			{ return GetExtensions(0); }
		public static string[] FILE_TYPE_IMAGE()		{ return GetExtensions(2); }
		public static string[] FILE_TYPE_MULTIMEDIA()	{ return GetExtensions(7); }
		#endregion

		#region <<<------------- HELPERS -------------->>> 
		/// <summary>
		/// keyA and keyB are never read.
		/// </summary>
		internal static Size GetFormSize(Form form, int keyA, int keyB)
		{
			return form.Size;
		}
		#endregion
	}
	#endregion
}

/*
 * Holds a crawler's download filters: six optional string-array filters, each with an enabled
 * flag, plus per-category size limits for file extensions. Each setter stores its array and turns
 * its flag on only when the array is non-empty; the Is... methods read those flags and the Get...
 * methods return the arrays. AddFileTypeSizeInfo feeds two structures at once: an ordered list of
 * every registered category, and an extension-to-size-range table used by GetSizeRange.
 * ClearFileTypes or InitializeFields must run before a registration pass is repeated, since
 * nothing else empties the list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Crawler;


namespace Velrinia.WebSpider
{
	/// <summary>
	/// Download constrains.
	/// </summary>
	[Serializable]
	public class DownloadConstrains : IFilterSettings
	{		
		protected string[] descriptionInclusionConstrain;
		protected string[] descriptionExclusionConstrain;

		protected bool isDescriptionInclusionConstrainEnabled;
		protected bool isDescriptionExclusionConstrainEnabled;

		protected string[] urlInclusionConstrain;
		protected string[] urlExclusionConstrain;

		protected bool isUrlInclusionConstrainEnabled;
		protected bool isUrlExclusionConstrainEnabled;


		protected string[] fileNameInclusionConstrain;
		protected string[] fileNameExclusionConstrain;

		protected bool isFileNameInclusionConstrainEnabled;
		protected bool isFileNameExclusionConstrainEnabled;

		
		protected Hashtable extensionTable;
		/// <summary>
		/// Holds FileTypeSizeInfo entries in insertion order, including categories that never reach
		/// extensionTable.
		/// </summary>
		protected ArrayList fileTypeSizeList;	//maintain an order, which would be lost if use Hashtable.
		protected Hashtable extensionCategoryTable;

		/// <summary>
		/// No method here reads or writes this field, and InitializeFields leaves it as it is.
		/// </summary>
		public object tag;


		public DownloadConstrains()
		{
			InitializeFields();
		}

		/// <summary>
		/// Replaces both file-type collections with new empty ones and clears every filter array
		/// and flag. Calling it on a used instance discards every earlier registration;
		/// extensionCategoryTable and tag are left unchanged.
		/// </summary>
		public void InitializeFields()
		{
			extensionTable = new Hashtable(80);
			fileTypeSizeList = new ArrayList(10);

			descriptionInclusionConstrain = null;
			descriptionExclusionConstrain = null;

			isDescriptionInclusionConstrainEnabled = false;
			isDescriptionExclusionConstrainEnabled = false;


			urlInclusionConstrain = null;
			urlExclusionConstrain = null;

			isUrlInclusionConstrainEnabled = false;
			isUrlExclusionConstrainEnabled = false;


			fileNameInclusionConstrain = null;
			fileNameExclusionConstrain = null;

			isFileNameInclusionConstrainEnabled = false;
			isFileNameExclusionConstrainEnabled = false;
		}


		/// <summary>
		/// Lowercases the elements in place with the current culture, so the caller's own array is
		/// changed too. A null array is skipped, but a null element throws NullReferenceException.
		/// </summary>
		public static void DecodeEntries(ref string[] parameter)
		{
			if (parameter != null)
				for (int i=0; i<parameter.Length; i++)
					parameter[i] = parameter[i].ToLower();
		}
		
		/// <summary>
		/// Registers a category and its size range. The extensions are lowercased first, so
		/// extension lookups must use lowercase keys. Null extensions, as SplitWords gives for an
		/// empty list, register no extension.
		/// </summary>
		public void AddFileTypeSizeInfo(string category, string[] extensions, SizeRange sizeRange)
		{
			DecodeEntries(ref extensions);

			// Entries whose category matches CategoryKey1 or CategoryKey2 after lowercasing are
			// kept only in the list, so GetSizeRange never returns their range;
			// GetDefaultSizeRange is the way to reach CategoryKey2.
			if (!category.ToLower().Equals(ResourceStrings.CategoryKey1) &&
				!category.ToLower().Equals(ResourceStrings.CategoryKey2))
			{
				for (int i=0; extensions != null && i<extensions.Length; i++)
				{
					String ext = extensions[i];

					// Hashtable.Add throws on a key that already exists, so the old entry is
					// removed first. As a result, when two categories name the same extension, the
					// one registered later sets its size range.
					extensionTable.Remove(ext);
					extensionTable.Add(ext, sizeRange);
				}
			}

			fileTypeSizeList.Add(new FileTypeSizeInfo(category, extensions, sizeRange));
		}


		
		/// <summary>
		/// Empties both collections but keeps the filter arrays and flags.
		/// </summary>
		public void ClearFileTypes()
		{
			extensionTable.Clear();
			fileTypeSizeList.Clear();
		}

		/// <summary>
		/// Returns null for an extension that was never registered or that belongs to a skipped
		/// category. A null argument makes the Hashtable indexer throw ArgumentNullException.
		/// </summary>
		public SizeRange GetSizeRange(string extension)
		{
			object tmp = extensionTable[extension];

			if (tmp == null)
				return null;

			return (SizeRange)tmp;
		}

		/// <summary>
		/// Returns the live list, not a copy. Entries added through it never reach extensionTable.
		/// </summary>
		public ArrayList GetFileTypeSizeList()
		{
			return fileTypeSizeList;
		}

		/// <summary>
		/// Scans the list in insertion order and returns the range of the first entry whose
		/// category equals CategoryKey2 exactly, with matching case, or null if there is none.
		/// </summary>
		public SizeRange GetDefaultSizeRange()
		{
			FileTypeSizeInfo ti;
			SizeRange sr;

			foreach (object tmp in fileTypeSizeList)
			{
				ti = (FileTypeSizeInfo)tmp;
				if (ti.category.Equals(ResourceStrings.CategoryKey2))
				{
					sr = ti.sizeRange;
					return sr;
				}
			}

			return null;
		}


		/// <summary>
		/// Case-sensitive exact match on the stored category. Duplicates are allowed in the list,
		/// so true means at least one entry matches.
		/// </summary>
		public bool HasCategory(string category)
		{
			FileTypeSizeInfo ti;

			foreach (object tmp in fileTypeSizeList)
			{
				ti = (FileTypeSizeInfo)tmp;
				if (ti.category.Equals(category))
				{
					return true;
				}
			}

			return false;
		}
		

		/// <summary>
		/// Appends each registered extension followed by ";" straight after the prefix. For "zip"
		/// and "rar" the tail is "zip;rar;" or "rar;zip;", because Hashtable enumeration order is
		/// not defined.
		/// </summary>
		public override String ToString()
		{
			String tmp = "RemoteExplorer.DownloadConstrains";
			foreach (String ext in extensionTable.Keys)
			{
				tmp = tmp + ext + ";";
			}

			return tmp;
		}

		
		/// <summary>
		/// True only when the last SetIncludePatterns call got a non-null, non-empty array. Each of
		/// the next five methods reads the flag of one matching setter in the same way.
		/// </summary>
		public bool IsActive()
		{
			return isDescriptionInclusionConstrainEnabled;
		}

		public bool IsVisible()
		{
			return isDescriptionExclusionConstrainEnabled;
		}

		public bool IsLocked()
		{
			return isUrlInclusionConstrainEnabled;
		}

		public bool IsReadOnly()
		{
			return isUrlExclusionConstrainEnabled;
		}

		public bool IsHidden()
		{
			return isFileNameInclusionConstrainEnabled;
		}

		public bool IsSelected()
		{
			return isFileNameExclusionConstrainEnabled;
		}



		public string[] GetIncludePatterns()
		{
			return descriptionInclusionConstrain;
		}

		public string[] GetExcludePatterns()
		{
			return descriptionExclusionConstrain;
		}

		public string[] GetStartUrls()
		{
			return urlInclusionConstrain;
		}

		public string[] GetAllowedHosts()
		{
			return urlExclusionConstrain;
		}

		public string[] GetBlockedHosts()
		{
			return fileNameInclusionConstrain;
		}

		public string[] GetMimeTypes()
		{
			return fileNameExclusionConstrain;
		}

		/// <summary>
		/// Stores the reference and does not copy or lowercase it. An empty array is kept as given,
		/// so GetIncludePatterns returns it, but the flag stays false. The five setters below
		/// follow the same rule for their own field and flag.
		/// </summary>
		public void SetIncludePatterns(string[] descriptionInclusionConstrain)
		{
			this.descriptionInclusionConstrain = descriptionInclusionConstrain;

			if (descriptionInclusionConstrain != null &&
				descriptionInclusionConstrain.Length > 0)
			{
				this.isDescriptionInclusionConstrainEnabled = true;
			}
			else
			{
				this.isDescriptionInclusionConstrainEnabled = false;
			}
		}

		public void SetExcludePatterns(string[] descriptionExclusionConstrain)
		{
			this.descriptionExclusionConstrain = descriptionExclusionConstrain;

			if (descriptionExclusionConstrain != null &&
				descriptionExclusionConstrain.Length > 0)
			{
				this.isDescriptionExclusionConstrainEnabled = true;
			}
			else
			{
				this.isDescriptionExclusionConstrainEnabled = false;
			}
		}

		public void SetStartUrls(string[] urlInclusionConstrain)
		{
			this.urlInclusionConstrain = urlInclusionConstrain;

			if (urlInclusionConstrain != null &&
				urlInclusionConstrain.Length > 0)
			{
				this.isUrlInclusionConstrainEnabled = true;
			}
			else
			{
				this.isUrlInclusionConstrainEnabled = false;
			}
		}

		public void SetAllowedHosts(string[] urlExclusionConstrain)
		{
			this.urlExclusionConstrain = urlExclusionConstrain;

			if (urlExclusionConstrain != null &&
				urlExclusionConstrain.Length > 0)
			{
				this.isUrlExclusionConstrainEnabled = true;
			}
			else
			{
				this.isUrlExclusionConstrainEnabled = false;
			}
		}

		public void SetBlockedHosts(string[] fileNameInclusionConstrain)
		{
			this.fileNameInclusionConstrain = fileNameInclusionConstrain;

			if (fileNameInclusionConstrain != null &&
				fileNameInclusionConstrain.Length > 0)
			{
				this.isFileNameInclusionConstrainEnabled = true;
			}
			else
			{
				this.isFileNameInclusionConstrainEnabled = false;
			}
		}

		public void SetMimeTypes(string[] fileNameExclusionConstrain)
		{
			this.fileNameExclusionConstrain = fileNameExclusionConstrain;

			if (fileNameExclusionConstrain != null &&
				fileNameExclusionConstrain.Length > 0)
			{
				this.isFileNameExclusionConstrainEnabled = true;
			}
			else
			{
				this.isFileNameExclusionConstrainEnabled = false;
			}
		}


        internal static Version GetOperatingSystemVersion(OperatingSystem operatingSystem, int key1, int key2)
        {
            return operatingSystem.Version;
        }

        internal static string GetExceptionMessage(Exception exception, int key1, int key2)
        {
            return exception.Message;
        }


		/// <summary>
		/// Each value is computed once, when the class is first used, by calling
		/// OptionsForm2.DecodeSecondString.
		/// </summary>
		internal sealed class ResourceStrings
		{
			public static readonly string CategoryKey1 = OptionsForm2.DecodeSecondString(338546747, 0);
			public static readonly string CategoryKey2 = OptionsForm2.DecodeSecondString(338546741, 7);
			public static readonly string CategoryKey3 = OptionsForm2.DecodeSecondString(338546703, 2);
			public static readonly string CategoryKey4 = OptionsForm2.DecodeSecondString(338546692, 1);
			public static readonly string CategoryKey5 = OptionsForm2.DecodeSecondString(338546716, 1);
			public static readonly string CategoryKey6 = OptionsForm2.DecodeSecondString(338546706, 7);
			public static readonly string CategoryKey7 = OptionsForm2.DecodeSecondString(338546798, 1);
			public static readonly string CategoryKey8 = OptionsForm2.DecodeSecondString(338546808, 2);
			public static readonly string CategoryKey9 = OptionsForm2.DecodeSecondString(338546807, 3);
			public static readonly string CategoryKey10 = OptionsForm2.DecodeSecondString(338546752, 1);
		}


		/// <summary>
		/// One registered category: its name, its lowercased extensions and its size range.
		/// </summary>
		[Serializable]
		public class FileTypeSizeInfo : ICloneable
		{
			public string category;
			public string[] extensions;
			public SizeRange sizeRange;

			public FileTypeSizeInfo(string category, string[] extensions, SizeRange sizeRange)
			{
				this.category = category;
				this.extensions = extensions;
				this.sizeRange = sizeRange;
			}

			/// <summary>
			/// Gives the copy its own extensions array and a SizeRange produced by SizeRange.Clone.
			/// The category string is shared, and nulls stay null.
			/// </summary>
			public object Clone()
			{
				string[] newExtensions = null;
				if (extensions != null)
				{
					newExtensions = (string[])extensions.Clone();
				}

				SizeRange newSizeRange = null;
				if (sizeRange != null)
				{
					newSizeRange = (SizeRange)sizeRange.Clone();
				}

				return new FileTypeSizeInfo(category, newExtensions, newSizeRange);				
			}

			/// <summary>
			/// Assigns the property directly; key1 and key2 do not affect the result. The same
			/// applies to the other helpers in this class and to the two helpers in the outer
			/// class.
			/// </summary>
			internal static void SetTabStop(RadioButton radioButton, bool value, int key1, int key2)
			{
				radioButton.TabStop = value;
			}

			internal static void SetScrollBars(TextBox textBox, ScrollBars scrollBars, int key1, int key2)
			{
				textBox.ScrollBars = scrollBars;
			}

			/// <summary>
			/// Uses the current culture and throws FormatException or OverflowException on bad
			/// text, and ArgumentNullException on null.
			/// </summary>
			internal static int ParseInt(string text, int key1, int key2)
			{
				return int.Parse(text);
			}

			internal static void SetShowInTaskbar(Form form, bool value, int key1, int key2)
			{
				form.ShowInTaskbar = value;
			}

			/// <summary>
			/// Builds an opaque color with alpha 255. Color.FromArgb throws ArgumentException if
			/// any component is outside 0 to 255.
			/// </summary>
			internal static Color MakeColor(int red, int green, int blue, int key1, int key2)
			{
				return Color.FromArgb(red, green, blue);
			}

			internal static void SetToolBarAppearance(ToolBar toolBar, ToolBarAppearance appearance, int key1, int key2)
			{
				toolBar.Appearance = appearance;
			}
		}


		/// <summary>
		/// Auto layout lets the runtime order these fields, so the struct must not be passed to
		/// unmanaged code that expects a fixed layout.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct FormControls
		{
			/// <summary>
			/// The three counters sit beside the control references but are not updated by any code
			/// in this class.
			/// </summary>
			internal int PendingCount;
			internal int CompletedCount;
			internal int FailedCount;
			internal Panel MainPanel;
			internal GroupBox SettingsGroup;
			internal Label StatusLabel;
			internal Label UrlLabel;
			internal Label TitleLabel;
			internal Label SizeLabel;
			internal Label TypeLabel;
			internal Label ExtensionLabel;
			internal Label MessageLabel;
			internal ProgressBar DownloadProgress;
			internal GroupBox ConstraintGroup;
			internal GroupBox FileTypeGroup;
			internal Container Components;
			internal Label HintLabel;
			internal Label NoteLabel;
			internal Label CaptionLabel;
			internal DataGrid FileTypeGrid;
			internal DataGridTableStyle FileTypeTableStyle;
			internal DataGridTextBoxColumn CategoryColumn;
			internal DataGridTextBoxColumn ExtensionsColumn;
			internal DataGridTextBoxColumn SizeMinColumn;
			internal DataGridTextBoxColumn SizeMaxColumn;
			internal DataGridTextBoxColumn EnabledColumn;
			internal DataGridTextBoxColumn NotesColumn;
			internal TextBox ExtensionInput;
			internal Panel ButtonPanel;
			internal Panel FooterPanel;
			internal Panel HeaderPanel;
			internal Panel LeftPanel;
			internal Panel RightPanel;
			internal Panel SplitPanel;
			internal Label FirstLabel;
			internal Label SecondLabel;
			internal Label ThirdLabel;
			internal Label FourthLabel;
			internal Label FifthLabel;
			internal Label SixthLabel;
			internal DataGrid UrlGrid;
			internal Label UrlHintLabel;
			internal Label UrlNoteLabel;
			internal Label UrlTitleLabel;
			internal Label UrlCaptionLabel;
			internal Label UrlStatusLabel;
			internal Label UrlInfoLabel;
			internal Label UrlErrorLabel;
			internal Label UrlCountLabel;
			internal Label UrlTotalLabel;
			internal Label MiscLabel;
			internal Panel MiscPanelA;
			internal Panel MiscPanelB;
			internal Panel MiscPanelC;
		}
	}
}

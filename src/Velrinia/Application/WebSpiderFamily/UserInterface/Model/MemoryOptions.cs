/*
 * Holds one setting, the free disk space limit in bytes, with a default and a copy made through
 * Clone. Static helpers each read or set one WinForms or drawing member on the object they are
 * given. A nested struct groups the controls of a settings form with a project context and a
 * component container.
 */
namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	#region <<<-------------- USING -------------->>> 
	using System;
	using System.IO;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	#endregion

	#region MemoryOptions
	[Serializable()]
	public class MemoryOptions : ICloneable 
	{
		#region <<<---------- CONST --------->>> 
		/// <summary>
		/// 20971520 is 20 × 1024 × 1024, so the default limit is 20 MiB.
		/// </summary>
		private const int MEMORY_TOLERANCE = 20971520;// 20 Mb
		#endregion

		/// <summary>
		/// The type is unsigned 64-bit, so it cannot hold a negative limit, and the int constant
		/// widens into it implicitly.
		/// </summary>
		public UInt64 freeDiskSpaceLimitBytes;

		public MemoryOptions()
		{
			this.freeDiskSpaceLimitBytes	= MEMORY_TOLERANCE;
		}

		public object Clone()
		{
			// The new instance first takes the constructor default, which the next line
			// overwrites; any field added to the class must also be copied here, or clones keep
			// the default.
			MemoryOptions clone				= new MemoryOptions();
			clone.freeDiskSpaceLimitBytes	= this.freeDiskSpaceLimitBytes;
			return clone;
		}

		#region <<<------------- HELPERS -------------->>> 
		internal static System.Drawing.Icon GetErrorIcon(int keyA, int keyB)
		{
			return System.Drawing.SystemIcons.Error;
		}

		internal static System.Windows.Forms.TreeNode GetParentNode(System.Windows.Forms.TreeNode node, int keyA, int keyB)
		{
			// A root node gives null, and a null node throws NullReferenceException.
			return node.Parent;
		}

		internal static bool IsInfoExisting(System.IO.FileSystemInfo info, int keyA, int keyB)
		{
			return info.Exists;
		}

		internal static bool IsControlVisible(System.Windows.Forms.Control control, int keyA, int keyB)
		{
			return control.Visible;
		}

		internal static System.Drawing.Graphics CreateControlGraphics(System.Windows.Forms.Control control, int keyA, int keyB)
		{
			// CreateGraphics returns a new Graphics that the caller owns and must dispose.
			return control.CreateGraphics();
		}

		internal static object GetControlTag(System.Windows.Forms.Control control, int keyA, int keyB)
		{
			return control.Tag;
		}

		internal static System.Drawing.Brush GetHotTrackBrush(int keyA, int keyB)
		{
			return System.Drawing.SystemBrushes.HotTrack;
		}

		internal static void AddButtonClickHandler(System.Windows.Forms.ToolBar toolBar, System.Windows.Forms.ToolBarButtonClickEventHandler handler, int keyA, int keyB)
		{
			// Because this uses +=, adding the same handler twice makes it run twice per click.
			toolBar.ButtonClick += handler;
		}

		internal static void SetColumnAlignment(System.Windows.Forms.DataGridColumnStyle columnStyle, System.Windows.Forms.HorizontalAlignment alignment, int keyA, int keyB)
		{
			columnStyle.Alignment = alignment;
		}
		#endregion

		#region <<<------------- FIELD -------------->>> 
		#region COMPONENTS
		/// <summary>
		/// Auto layout lets the runtime order the fields, so this struct cannot be marshaled to
		/// unmanaged code; copies of it still refer to the same controls.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		internal struct SettingsControls
		{
			internal System.Windows.Forms.GroupBox OptionsGroup;
			internal System.Windows.Forms.GroupBox StorageGroup;
			internal System.Windows.Forms.Label DiskLimitLabel;
			internal System.Windows.Forms.ComboBox UnitComboBox;
			internal System.Windows.Forms.Label UnitLabel;
			internal System.Windows.Forms.Label DescriptionLabel;
			internal System.Windows.Forms.ComboBox DriveComboBox;
			internal System.Windows.Forms.Label DriveLabel;
			internal System.Windows.Forms.Label PathLabel;
			internal System.Windows.Forms.Label TitleLabel;
			internal System.Windows.Forms.Button BrowseButton;
			internal System.Windows.Forms.Button CancelButton;
			internal System.Windows.Forms.Button SaveButton;
			internal Velrinia.WebSpider.ProjectContext ActiveProject;
			internal System.Windows.Forms.GroupBox PreviewGroup;
			internal System.Windows.Forms.Label PreviewLabel;
			internal System.Windows.Forms.PictureBox IconBox;
			internal System.Windows.Forms.PictureBox ErrorIconBox;
			internal System.Windows.Forms.PictureBox InfoIconBox;
			internal System.ComponentModel.Container Components;
		} 
		#endregion

		#endregion
	}
	#endregion
}

/*
 * Keeps a serializable set of save settings: target and temporary directories, a save method code
 * from SaveMethod, a file name pollution control code and a running pollution count. The
 * parameterless constructor fills in the default directory, while the three-argument one takes
 * caller values. The count is read and changed under a lock on the instance through its three
 * methods, so concurrent downloads can share one object. Clone produces an independent copy for
 * another job, except for tag.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Velrinia.WebSpider
{
	/// <summary>
	/// <para>保存计划类</para>
	/// </summary>
	[Serializable]
	public class SavePreference : Crawler.PreferenceBase, ICloneable
	{
		/// <summary>
		/// 网站保存地址
		/// </summary>
		public string saveDirectory;
		
		/// <summary>
		/// 临时文件保存地址
		/// </summary>
		public string tmpDirectory;
		
		/// <summary>
		/// 保存方式。
		/// </summary>
		public int saveMethod;

		/// <summary>
		/// 文件名污染控制方式。
		/// </summary>
		public int fileNamePollutionControlMethod;

		/// <summary>
		///统计污染次数。
		/// </summary>
		protected int fileNamePollutionCount;

		/// <summary>
		/// 其它可能要用到的对象。
		/// </summary>
		public object tag;

		/// <summary>
		/// The values of saveMethod: the page's file name alone, under its host, under its
		/// extension, or under its whole address path.
		/// </summary>
		public sealed class SaveMethod
		{
			public const int PreserveDirectoryAndFileStructure = 0;
			public const int PreserveStructureAddHashAsNecessary = 1;
			public const int PreserveAllLocal = 2;
			public const int PreserveNothingAddHashAsNecessary = 3;
		}

		/// <summary>
		///构造函数
		/// </summary>
		public SavePreference()
		{
			// The default directory is built from the user's documents folder plus a fixed subpath
			// and TextResources.Text.
			this.saveDirectory = DefaultSaveDirectory();
			// The temporary directory starts equal to the save directory until a caller changes
			// it.
			this.tmpDirectory  = this.saveDirectory;
			
			this.saveMethod = 0;
			this.fileNamePollutionControlMethod = 0;
			this.fileNamePollutionCount = 0;
		}

		/// <summary>
		/// 获取缺省的保存目录
		/// </summary>
		/// <returns>缺省的保存目录</returns>
		public static string DefaultSaveDirectory()
		{
			// ReplaceOrJoin receives the documents folder, a decoded segment and
			// TextResources.Text, and its result becomes the default.
			return Crawler.LinkClassifier.ReplaceOrJoin(Crawler.UserFolders.GetDocumentsFolder(), Crawler.SpiderResponse.DecodeString(1548444698, 1), Crawler.TextResources.Text, 608, 631);
		}

		/// <summary>
		/// 获取对象的复制。
		/// </summary>
		/// <returns>对象的复制。</returns>
		public object Clone()
		{
			// Starting from the parameterless constructor runs DefaultSaveDirectory, but every
			// field is overwritten right after.
			SavePreference result = new SavePreference();
			result.saveDirectory = this.saveDirectory;
			result.tmpDirectory = this.tmpDirectory;
			result.saveMethod = this.saveMethod;
			result.fileNamePollutionControlMethod = this.fileNamePollutionControlMethod;
			// The pollution count is copied as it is, so a clone keeps counting from the source's
			// value.
			result.fileNamePollutionCount = this.fileNamePollutionCount;
			
			// tag is copied by reference, so the clone and the original share the same tagged
			// object.
			result.tag = this.tag;
			return result;
		}

        /// <summary>
        /// Unlike the parameterless constructor, this one assigns no temporary directory or tag, so
        /// both remain null.
        /// </summary>
        public SavePreference(string saveDirectory, int saveMethod, int pollutionControlMethod)
		{
			this.saveDirectory = saveDirectory;
			this.saveMethod = saveMethod;
			this.fileNamePollutionControlMethod = pollutionControlMethod;
			this.fileNamePollutionCount = 0;
		}

		public string GetSaveDirectory()
		{
			return this.saveDirectory;
		}

		public int GetSaveMethod()
		{
			return this.saveMethod;
		}

		public void SetSaveDirectory(string directory)
		{
			this.saveDirectory = directory;
		}

		public void SetSaveMethod(int method)
		{
			this.saveMethod = method;
		}

        public int GetFileNamePollutionCount()
        {
            int result;
            // Locking on this instance makes the read wait for any increment or reset running on
            // another thread.
            lock (this)
            {
                result = this.fileNamePollutionCount;
            }
            return result;
        }

        public void IncrementFileNamePollutionCount()
        {
            lock (this)
            {
                this.fileNamePollutionCount++;
            }
        }

        public void ResetFileNamePollutionCount()
        {
            lock (this)
            {
                this.fileNamePollutionCount = 0;
            }
        }

        /// <summary>
        /// This and the next two helpers each forward to one library call and ignore key1 and key2.
        /// </summary>
        internal static void ClearTreeNodes(TreeNodeCollection nodes, int key1, int key2)
        {
            nodes.Clear();
        }

        internal static int GetBuilderLength(StringBuilder builder, int key1, int key2)
        {
            return builder.Length;
        }

        internal static void SetAutoScroll(ScrollableControl control, bool autoScroll, int key1, int key2)
        {
            control.AutoScroll = autoScroll;
        }
    }
}

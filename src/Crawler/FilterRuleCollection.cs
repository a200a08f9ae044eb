using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace Crawler
{
	public class FilterRuleCollection : CollectionBase
	{
		/// <summary>
		/// Null and duplicate rules are accepted; a null entry makes FileFilter.Matches throw when
		/// it reaches that entry.
		/// </summary>
		public void Add(FilterRule rule)
		{
			base.InnerList.Add(rule);
		}

		public FilterRule this[int index]
		{
			get
			{
				// The cast throws if the inner list holds anything other than a FilterRule.
				return (FilterRule)base.InnerList[index];
			}
			set
			{
				base.InnerList[index] = value;
			}
		}

		public FilterRuleCollection()
		{
		}

		public FilterRuleCollection(FilterRule[] rules)
		{
			// A null array throws here. The rules are added in order, and that order is the order
			// in which Matches checks them.
			foreach (FilterRule rule in rules)
			{
				base.InnerList.Add(rule);
			}
		}

		internal static decimal GetNumericValue(NumericUpDown numericUpDown, int keyA, int keyB) => numericUpDown.Value;

		internal static string NormalizePath(string path, int keyA, int keyB)
		{
			// The XOR of the keys picks the form: 48 gives the whole path in lower case, and any
			// other value gives only the file-name part of the path, with its case unchanged.
			if ((keyA ^ keyB) == 48)
				return path.ToLower();
			return Path.GetFileName(path);
		}

		internal static bool WaitForSignal(WaitHandle waitHandle, int keyA, int keyB) => waitHandle.WaitOne();

		internal static string ExceptionText(Exception exception, int keyA, int keyB) => exception.ToString();

		internal static TreeNode GetTreeNode(TreeNodeCollection nodes, int index, int keyA, int keyB) => nodes[index];

		internal static void SetOcxState(AxHost host, AxHost.State state, int keyA, int keyB) => host.OcxState = state;

		internal static PropertyDataCollection GetProperties(ManagementBaseObject managementObject, int keyA, int keyB) => managementObject.Properties;

		internal static void SetViewAllowEdit(DataView dataView, bool value, int keyA, int keyB) => dataView.AllowEdit = value;
	}
}

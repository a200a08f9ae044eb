/*
 * Holds a serializable pairing of a parent index with a job, plus a helper that asks a WMI
 * management class for all its instances.
 */
using System;
using System.Windows.Forms;

namespace Velrinia.WebSpider
{
	[Serializable]
	public partial class LinkStructureTreeSavedObject
	{
		public int parentIndex;
		public JobType job;

		public LinkStructureTreeSavedObject(int parentIndex, JobType job)
		{
			this.parentIndex = parentIndex;
			this.job = job;
		}

		internal static System.Management.ManagementObjectCollection FetchInstances(System.Management.ManagementClass managementClass, int key1, int key2)
		{
			return managementClass.GetInstances();
		}
	}

}

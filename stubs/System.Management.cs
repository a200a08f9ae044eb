// Stand-in for the WMI classes of System.Management, which Mono does not implement. It knows one
// object, the logical disk of a path of the form win32_logicaldisk.deviceid="DEVICE:", and answers
// its FreeSpace with the free space of the file system that holds DEVICE, read on each Get().
// Any other object has no properties, and a class lists no instances.
using System;
using System.Collections;
using System.IO;

namespace System.Management
{
	public class PropertyData
	{
		public object Value;
	}

	public class PropertyDataCollection
	{
		internal readonly Hashtable Items = new Hashtable(StringComparer.OrdinalIgnoreCase);

		public PropertyData this[string name]
		{
			get
			{
				PropertyData property = (PropertyData)this.Items[name];
				if (property == null)
				{
					throw new ArgumentException(name);
				}
				return property;
			}
		}
	}

	public class ManagementBaseObject
	{
		public PropertyDataCollection Properties = new PropertyDataCollection();

		public object this[string name]
		{
			get { return this.Properties[name].Value; }
		}
	}

	public class ManagementObject : ManagementBaseObject
	{
		private readonly string path;

		public ManagementObject(string path)
		{
			this.path = path;
		}

		public void Get()
		{
			string prefix = "win32_logicaldisk.deviceid=\"";
			if (!this.path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
			{
				return;
			}
			string device = this.path.Substring(prefix.Length).TrimEnd('"').TrimEnd(':');
			string full = Path.GetFullPath(device.Replace('\\', Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
			DriveInfo disk = null;
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				string root = drive.RootDirectory.FullName;
				if (full.StartsWith(root, StringComparison.OrdinalIgnoreCase) && (disk == null || root.Length > disk.RootDirectory.FullName.Length))
				{
					disk = drive;
				}
			}
			PropertyData freeSpace = new PropertyData();
			freeSpace.Value = (ulong)disk.AvailableFreeSpace;
			this.Properties.Items["FreeSpace"] = freeSpace;
		}
	}

	public class ManagementClass : ManagementObject
	{
		public ManagementClass(string path) : base(path)
		{
		}

		public ManagementObjectCollection GetInstances()
		{
			return new ManagementObjectCollection();
		}
	}

	public class ManagementObjectCollection
	{
		private readonly ArrayList objects = new ArrayList();

		public ManagementObjectEnumerator GetEnumerator()
		{
			return new ManagementObjectEnumerator(this.objects.GetEnumerator());
		}

		public class ManagementObjectEnumerator : IDisposable
		{
			private readonly IEnumerator inner;

			internal ManagementObjectEnumerator(IEnumerator inner)
			{
				this.inner = inner;
			}

			public ManagementBaseObject Current
			{
				get { return (ManagementBaseObject)this.inner.Current; }
			}

			public bool MoveNext()
			{
				return this.inner.MoveNext();
			}

			public void Dispose()
			{
			}
		}
	}
}

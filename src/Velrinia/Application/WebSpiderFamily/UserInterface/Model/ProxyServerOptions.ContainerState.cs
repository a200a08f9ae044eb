using System.Runtime.InteropServices;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	partial class ProxyServerOptions
	{
		/// <summary>
		/// The message dialog's component container and its countdown length in seconds.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		public struct ContainerState
		{
			public System.ComponentModel.Container ComponentContainer;
			public int Index;
		}
	}
}

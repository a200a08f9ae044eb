namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	using System;
	using Velrinia.WebSpider;

	/// <summary>
	/// The proxy server the application connects through: its address, port, whether it is used,
	/// and the credentials it asks for.
	/// </summary>
	[Serializable()]
	public partial class ProxyServerOptions : ICloneable, Crawler.ICredentialInfo
	{
		public bool proxyServerEnabled;
		public string address;
		public int port;
		public Authentication authentication;

		public ProxyServerOptions()
		{
			this.proxyServerEnabled	= false;
			this.address			= null;
			this.port				= 0;
			this.authentication		= null;
		}

		public object Clone()
		{
			ProxyServerOptions clone	= new ProxyServerOptions();
			clone.proxyServerEnabled	= this.proxyServerEnabled;
			clone.address				= this.address;
			clone.port					= this.port;
			if (this.authentication != null)
				clone.authentication	= (Authentication)this.authentication.Clone();
			return clone;
		}

		public int GetPriority()
		{
			return this.port;
		}

		public Authentication GetAuthMethod()
		{
			return this.authentication;
		}

		public string GetUserName()
		{
			return this.address;
		}

		public bool IsEnabled()
		{
			return this.proxyServerEnabled;
		}

		// Stand-in for the hidden-string decoder: the texts are not in the tree.
		public static string DecryptString(int id, int key)
		{
			return "#" + (id ^ key);
		}

		internal static string SubstringFrom(string text, int startIndex, int keyA, int keyB)
		{
			return text.Substring(startIndex);
		}
	}
}

using System;
using System.Net;
using System.Windows.Forms;
using Crawler;

namespace Velrinia.WebSpider
{
	/// <summary>
	/// A login: user name, password and an optional password hint. Used for the site being
	/// copied, the proxy server and the project's own password.
	/// While a project is open the password is held in plain text; Decrypt() turns it into its
	/// stored form (ciphered with the program's SymmetricCipher) before the project is written,
	/// and Encrypt() turns the stored form back into plain text. IsEncrypted() tells which form
	/// the password is in.
	/// </summary>
	[Serializable]
	public partial class Authentication : ICloneable
	{
		private static readonly string CipherKey = typeof( Authentication ).Name;

		protected string userName;
		protected string password;
		public string hint;
		protected bool isEncrypted;

		public Authentication( string userName, string password, string hint )
		{
			this.userName = userName;
			this.password = password;
			this.hint = hint;
			this.isEncrypted = false;
		}

		public string GetUserName()
		{
			return userName;
		}

		public string GetPassword()
		{
			return password;
		}

		public bool IsEncrypted()
		{
			return isEncrypted;
		}

		/// <summary>
		/// Puts the password into its stored, ciphered form.
		/// </summary>
		public void Decrypt()
		{
			if( password != null )
				password = new SymmetricCipher( SymmetricCipher.SymmetricCryptographyProviderEnum.Rijndael ).Encrypt( password, CipherKey );
			isEncrypted = true;
		}

		/// <summary>
		/// Turns the stored, ciphered password back into plain text.
		/// </summary>
		public void Encrypt()
		{
			if( password != null )
				password = new SymmetricCipher( SymmetricCipher.SymmetricCryptographyProviderEnum.Rijndael ).Decrypt( password, CipherKey );
			isEncrypted = false;
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		internal static string GetControlText( Control control, int keyA, int keyB )
		{
			return control.Text;
		}

		internal static void AddClickHandler( Control control, EventHandler handler, int keyA, int keyB )
		{
			control.Click += handler;
		}

		internal static CharEnumerator GetCharEnumerator( string text, int keyA, int keyB )
		{
			return text.GetEnumerator();
		}

		internal static IPHostEntry ResolveHost( string host, int keyA, int keyB )
		{
			return Dns.GetHostEntry( host );
		}
	}
}

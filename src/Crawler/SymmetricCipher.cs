/*
 * Encrypts strings to Base64 text and decrypts them back with DES, RC2 or Rijndael, using a key
 * built from a password. GetKeyBytes pads or truncates the password to a legal key length, and
 * Encrypt and Decrypt both reuse those key bytes, cut or zero-filled to the block size, as the IV.
 * So text decrypts only with the same algorithm and password that encrypted it. Every call resets
 * Key and IV on the algorithm kept in cipherHolder, so all calls on one instance share that state.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.InteropServices;

namespace Crawler
{
	public class SymmetricCipher
	{
		[Serializable]
		public enum SymmetricCryptographyProviderEnum
		{
			DES = 0,
			RC2 = 1,
			Rijndael = 2
		}
		/// <summary>
		/// A value outside the three listed cases leaves no cipher set.
		/// </summary>
		public SymmetricCipher(SymmetricCryptographyProviderEnum provider)
		{
			switch (provider)
			{
			case SymmetricCryptographyProviderEnum.DES:
				this.cipherHolder.Cipher = new DESCryptoServiceProvider();
				break;
			case SymmetricCryptographyProviderEnum.RC2:
				this.cipherHolder.Cipher = new RC2CryptoServiceProvider();
				break;
			case SymmetricCryptographyProviderEnum.Rijndael:
				this.cipherHolder.Cipher = new RijndaelManaged();
				break;
			}
		}
		public SymmetricCipher(SymmetricAlgorithm algorithm)
		{
			this.cipherHolder.Cipher = algorithm;
		}
		/// <summary>
		/// Raises the key size from MinSize by SkipSize until it covers the password's bits or
		/// reaches MaxSize, then space-pads or truncates to that many characters. For example,
		/// Rijndael allows 128 to 256 bits in steps of 64, so a 20-character password (160 bits)
		/// gets 192 bits and is padded to 24 characters. DES has a fixed 64-bit size, so only the
		/// first 8 characters count. Encoding.ASCII turns non-ASCII characters into '?'.
		/// </summary>
		private byte[] GetKeyBytes(string password)
		{
			string paddedPassword;
			int keySize;
			if (this.cipherHolder.Cipher.LegalKeySizes.Length > 0)
			{
				KeySizes keySizes = this.cipherHolder.Cipher.LegalKeySizes[0];
				keySize = keySizes.MinSize;
				while ((password.Length * 8) > keySize && keySizes.SkipSize > 0 && keySize < keySizes.MaxSize)
				{
					keySize += keySizes.SkipSize;
				}
				paddedPassword = password.PadRight(keySize / 8, '\u0020').Substring(0, keySize / 8);
			}
			else
			{
				paddedPassword = password;
			}
			return Encoding.ASCII.GetBytes(paddedPassword);
		}
		public string Encrypt(string plainText, string password)
		{
			byte[] plainBytes = StringTable.PickEncoding(483, 462).GetBytes(plainText);
			MemoryStream memoryStream = new MemoryStream();
			byte[] keyBytes = this.GetKeyBytes(password);
			this.cipherHolder.Cipher.Key = keyBytes;
			// Array.Resize keeps the leading key bytes and zero-fills any shortfall, giving a
			// 16-byte IV for Rijndael's 128-bit block.
			byte[] ivBytes = keyBytes;
			Array.Resize(ref ivBytes, this.cipherHolder.Cipher.BlockSize / 8);
			this.cipherHolder.Cipher.IV = ivBytes;
			ICryptoTransform encryptor = this.cipherHolder.Cipher.CreateEncryptor();
			CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
			cryptoStream.Write(plainBytes, 0, plainBytes.Length);
			cryptoStream.FlushFinalBlock();
			// GetBuffer can be longer than the written data, so only Length bytes are encoded.
			byte[] buffer = memoryStream.GetBuffer();
			return Convert.ToBase64String(buffer, 0, ((int) memoryStream.Length));
		}
		public string Decrypt(string cipherText, string password)
		{
			byte[] cipherBytes = Convert.FromBase64String(cipherText);
			MemoryStream memoryStream = new MemoryStream(cipherBytes, 0, cipherBytes.Length);
			byte[] keyBytes = this.GetKeyBytes(password);
			this.cipherHolder.Cipher.Key = keyBytes;
			byte[] ivBytes = keyBytes;
			Array.Resize(ref ivBytes, this.cipherHolder.Cipher.BlockSize / 8);
			this.cipherHolder.Cipher.IV = ivBytes;
			ICryptoTransform decryptor = this.cipherHolder.Cipher.CreateDecryptor();
			CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
			// Decodes with the StreamReader default of UTF-8 with BOM detection, not with
			// StringTable.PickEncoding. Text round-trips only when both produce the same bytes.
			StreamReader reader = new StreamReader(cryptoStream);
			return reader.ReadToEnd();
		}
		/// <summary>
		/// Thin wrappers over framework calls; the trailing int arguments play no part in any
		/// result.
		/// </summary>
		internal static object GetExceptionObject(UnhandledExceptionEventArgs args, int first, int second)
		{
			return args.ExceptionObject;
		}
		internal static string FormatText(string format, object firstArg, object secondArg, int first, int second)
		{
			return string.Format(format, firstArg, secondArg);
		}

		internal static System.Drawing.Brush GetControlTextBrush(int first, int second)
		{
			return SystemBrushes.ControlText;
		}
		internal static Process StartProcess(string fileName, string arguments, int first, int second)
		{
			return Process.Start(fileName, arguments);
		}
		internal static void SetButtonImage(System.Windows.Forms.ButtonBase button, Image image, int first, int second)
		{
			button.Image = image;
		}
		internal static System.Windows.Forms.Form GetFormOwner(System.Windows.Forms.Form form, int first, int second)
		{
			return form.Owner;
		}

		private MainMenuHandler.CipherHolder cipherHolder;

		/// <summary>
		/// With LayoutKind.Auto the runtime chooses the field order, so this struct must not be
		/// handed to native code that expects a fixed layout.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct ControlState
		{
			internal string Title;
			internal bool Enabled;
			internal bool Visible;
			internal string Caption;
			internal string Path;
			internal string Name;
			internal string Description;
			internal string Tag;
			internal IntPtr Handle;
			internal string Text;
			internal FileFilter Formatter;
			internal EventHandler Changed;
			internal ItemSelectedHandler Layout;
			internal JobCompletedHandler Options;
		}
	}
}

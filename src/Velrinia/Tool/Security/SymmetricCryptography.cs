/*
 * Encrypts and decrypts strings with DES, RC2, Rijndael or a caller-supplied SymmetricAlgorithm.
 * The key comes from a text key, and the IV from the first bytes of that key. Encryption output is
 * Base64. Decryption needs the same algorithm and key text.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Velrinia.Tool.Security
{
    /// <summary>
    /// Summary description for SymmetricCryptography.
    /// </summary>
    public class SymmetricCryptography
    {
        [Serializable]
            public enum SymmetricCryptographyProviderEnum
        {
            DES,
            RC2,
            Rijndael
        }

        /// <summary>
        /// The algorithm is shared by encrypt and decrypt, and both reassign its Key and IV on
        /// every call.
        /// </summary>
        private SymmetricAlgorithm mobjCryptoService;

        public SymmetricCryptography(SymmetricCryptographyProviderEnum NetSelected)
        {
            SymmetricCryptographyProviderEnum selectedLibrary = NetSelected;
            switch (selectedLibrary)
            {
                case SymmetricCryptographyProviderEnum.DES:
                    mobjCryptoService = new DESCryptoServiceProvider();
                    break;
                    
                case SymmetricCryptographyProviderEnum.RC2:
                
                    mobjCryptoService = new RC2CryptoServiceProvider();
                    break;
                    
                case SymmetricCryptographyProviderEnum.Rijndael:
                
                    mobjCryptoService = new RijndaelManaged();
                    break;
            }
        }

        public SymmetricCryptography( SymmetricAlgorithm ServiceProvider)
        {
            mobjCryptoService = ServiceProvider;
        }

        /// <summary>
        /// Finds the smallest legal key size, stepping up from MinSize by SkipSize until it covers
        /// the key text or reaches MaxSize. It then pads the text with spaces or cuts it to that
        /// size. For example, with sizes 128 to 256 in steps of 64, a 20-character key moves from
        /// 128 to 192 bits and is padded to 24 characters.
        /// </summary>
        private byte[] getLegalKey(string Key)
        {
            string sTemp;
            if (mobjCryptoService.LegalKeySizes.Length > 0)
            {
                int moreSize = mobjCryptoService.LegalKeySizes[0].MinSize;
                while (Key.Length * 8 > moreSize && moreSize < mobjCryptoService.LegalKeySizes[0].MaxSize)
                {

                    moreSize += mobjCryptoService.LegalKeySizes[0].SkipSize;

                }
                sTemp = Key.PadRight(moreSize / 8, ' ').Substring(0, moreSize / 8);
            }
            else
            {
                sTemp = Key;
            }
            
            return ASCIIEncoding.ASCII.GetBytes(sTemp);
        }

        /// <summary>
        /// The IV is BlockSize/8 bytes copied from the start of the key. If the key is shorter, the
        /// remaining bytes stay zero.
        /// </summary>
        private byte[] getLegalIV(byte[] bytKey)
        {
            byte[] bytIV = new byte[mobjCryptoService.BlockSize / 8];
            Array.Copy(bytKey, bytIV, Math.Min(bytKey.Length, bytIV.Length));
            return bytIV;
        }


        /// <summary>
        /// The source text is read as ASCII bytes. Only the bytes actually written are encoded to
        /// Base64.
        /// </summary>
        public string encrypt(string Source, string Key)
        {
            byte[] bytIn = ASCIIEncoding.ASCII.GetBytes(Source);
            MemoryStream ms = new MemoryStream();
            byte[] bytKey = getLegalKey (Key);
        	
            mobjCryptoService.Key = bytKey;
            mobjCryptoService.IV = getLegalIV(bytKey);
        	
            ICryptoTransform encrypto = mobjCryptoService.CreateEncryptor();
            
            CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Write);
            cs.Write(bytIn, 0, bytIn.Length);
            // FlushFinalBlock writes the padded last block. Without it, the output would be
            // missing its final block.
            cs.FlushFinalBlock();
            byte[] bytOut = ms.GetBuffer();

            // GetBuffer can return more than was written, so ms.Length limits the encoded range.
            return Convert.ToBase64String (bytOut, 0, (int)ms.Length);
        }

        /// <summary>
        /// The Base64 text is decoded, then decrypted while being read through a CryptoStream.
        /// Decryption fails if the algorithm or the key text differs from the one used to encrypt.
        /// </summary>
        public string decrypt(string Source, string Key)
        {
            byte[] bytIn = System.Convert.FromBase64String (Source);
            MemoryStream ms = new MemoryStream(bytIn, 0, bytIn.Length);
            byte[] bytKey = getLegalKey (Key);

            mobjCryptoService.Key = bytKey;
            mobjCryptoService.IV = getLegalIV(bytKey);
            
            ICryptoTransform decrypto = mobjCryptoService.CreateDecryptor();

            CryptoStream cs = new CryptoStream(ms, decrypto, CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cs);
            return sr.ReadToEnd();
        }
    }
}

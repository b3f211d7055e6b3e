using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Solmevo.Utility {
    public class Crypto {

        // Define a DES key and an initialization vector.
        private static byte[] key = {1, 2, 3, 4, 5, 6, 7, 8};
        private static byte[] iv = {1, 2, 3, 4, 5, 6, 7, 8};

        // Encrypt with SHA-1
        public static string hash(string srcStr) {
            using (SHA1 SHA1 = new SHA1CryptoServiceProvider()) {
                // Encoding.Default depends on the machine's code page, so non-ASCII text can hash
                // differently between machines.
                using (MemoryStream memStr = new MemoryStream(Encoding.Default.GetBytes(srcStr))) {
                    return bytesToHexStr(SHA1.ComputeHash(memStr)); ;
                }
            }
        }

		// Encrypt with MD5
		public static string GetMd5Sum(string str)  {
			// First we need to convert the string into bytes, which means using a text encoder.
			Encoder enc = Encoding.Unicode.GetEncoder();

			// Create a buffer large enough to hold the string
			byte[] unicodeText = new byte[str.Length * 2];
			enc.GetBytes(str.ToCharArray(), 0, str.Length, unicodeText, 0, true);

			using (MD5 md5 = new MD5CryptoServiceProvider()) {
				// Now that we have a byte array we can ask the CSP to hash it
				byte[] result = md5.ComputeHash(unicodeText);

				// Build the final string by converting each byte into hex.
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < result.Length; i++) {
					sb.Append(result[i].ToString("X2"));
				}
				return sb.ToString();
			}
		}

        //Encrypt with DES (returns a hex string of bytes)
        public static string encrypt(string srcStr) {

            byte[] byStr = (new UTF8Encoding()).GetBytes(srcStr);
            using (DESCryptoServiceProvider DES = new DESCryptoServiceProvider()) {
                ICryptoTransform ct = DES.CreateEncryptor(key, iv);
                using (MemoryStream memStr = new MemoryStream()) {
                    CryptoStream cs = new CryptoStream(memStr, ct, CryptoStreamMode.Write);
                    cs.Write(byStr, 0, byStr.Length);
                    // FlushFinalBlock adds padding to a whole 8-byte block. For example, 5 input
                    // bytes give 8 bytes (16 hex chars), and 8 input bytes give 16.
                    cs.FlushFinalBlock();
                    // Writing left the position at the end, so rewind before reading the result.
                    memStr.Position = 0;
                    byte[] encryptBytes = new byte[memStr.Length];
                    memStr.Read(encryptBytes, 0, (int)memStr.Length);
                    cs.Close();
                    memStr.Close();
                    return bytesToHexStr(encryptBytes);
                }
            }
        }

        // Decrypt from DES (takes a hex string of bytes)
        public static string decrypt(string srcStr) {
            using (DESCryptoServiceProvider DES = new DESCryptoServiceProvider()) {
                ICryptoTransform ct = DES.CreateDecryptor(key, iv);
                using (MemoryStream memStr = new MemoryStream()) {
                    CryptoStream cs = new CryptoStream(memStr, ct, CryptoStreamMode.Write);
                    // Input must come from encrypt with the same key and iv. Other input generally
                    // fails the padding check in FlushFinalBlock with a CryptographicException.
                    byte[] byEnStr = hexStrToBytes(srcStr);
                    cs.Write(byEnStr, 0, byEnStr.Length);
                    cs.FlushFinalBlock();
                    memStr.Position = 0;
                    byte[] decryptBytes = new byte[memStr.Length];
                    memStr.Read(decryptBytes, 0, (int)memStr.Length);
                    cs.Close();
                    return (new UTF8Encoding()).GetString(decryptBytes);
                }
            }
        }

        // Convert an array of bytes to a hex string

        public static string bytesToHexStr(byte[] bytes) {
			StringBuilder builder = new StringBuilder(bytes.Length);
			for (int i = 0; i < bytes.Length; i++) {
				// Two uppercase hex characters per byte, for example { 0x0A, 0xFF } gives "0AFF".
				// An empty array gives "".
				builder.Append(bytes[i].ToString("X2"));
			}
			return builder.ToString();
		}

        // Convert hex string to bytes
        public static byte[] hexStrToBytes(string str) {
            int icount = 0;
            int j = 0;
            // An odd trailing character is ignored, so "0AF" gives { 0x0A }. A non-hex pair throws
            // FormatException.
            byte[] bytes = new byte[str.Length / 2];
            while (str.Length > icount + 1) {
                long x = Convert.ToInt32(str.Substring(icount, 2), 16);
                bytes[j] = Convert.ToByte(x);
                icount = icount + 2;
                j++;
            }
            return bytes;
        }
    }
}

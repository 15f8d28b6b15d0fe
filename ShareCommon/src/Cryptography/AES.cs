/*
 * Encrypts and decrypts text with AES using a key derived from a passphrase. The random IV goes in
 * front of the ciphertext, and the two are returned as one Base64 string. Encrypt and Decrypt must
 * get the same passphrase and key size, because both build the key through GetKey and
 * ApplyKeySize.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Cryptography
{
	public class AES
	{
		/// <summary>
		/// Expects the layout Encrypt writes: the first 16 bytes are the IV and the rest is
		/// ciphertext. Input shorter than 16 bytes after Base64 decoding throws when the cipher
		/// array is sized.
		/// </summary>
		public static string Decrypt(string input, string passphrase, int? keySize = null)
		{
			byte[] key = GetKey(passphrase);
			byte[] data = Convert.FromBase64String(input);
			byte[] iv = new byte[16];
			byte[] cipher = new byte[data.Length - iv.Length];
			Buffer.BlockCopy(data, 0, iv, 0, iv.Length);
			Buffer.BlockCopy(data, iv.Length, cipher, 0, data.Length - iv.Length);

			Aes aes = Aes.Create();
			ApplyKeySize(aes, keySize);
			ICryptoTransform decryptor = aes.CreateDecryptor(key, iv);
			using (StreamReader reader = new StreamReader(new CryptoStream(new MemoryStream(cipher), decryptor, CryptoStreamMode.Read)))
			{
				return reader.ReadToEnd();
			}
		}

		public static string Encrypt(string input, string passphrase, int? keySize = null)
		{
			byte[] key = GetKey(passphrase);
			Aes aes = Aes.Create();
			ApplyKeySize(aes, keySize);
			ICryptoTransform encryptor = aes.CreateEncryptor(key, aes.IV);
			MemoryStream output = new MemoryStream();
			// The writer must be disposed before output.ToArray(), so that the CryptoStream writes
			// its final padded block.
			using (StreamWriter writer = new StreamWriter(new CryptoStream(output, encryptor, CryptoStreamMode.Write)))
			{
				writer.Write(input);
			}
			byte[] iv = aes.IV;
			byte[] cipher = output.ToArray();
			byte[] result = new byte[iv.Length + cipher.Length];
			Buffer.BlockCopy(iv, 0, result, 0, iv.Length);
			Buffer.BlockCopy(cipher, 0, result, iv.Length, cipher.Length);
			return Convert.ToBase64String(result);
		}

		/// <summary>
		/// A positive keySize wins. Otherwise the largest size in LegalKeySizes is used, which is
		/// 256 bits for AES.
		/// </summary>
		private static void ApplyKeySize(Aes aes, int? keySize)
		{
			if (keySize.HasValue && keySize.Value > 0)
			{
				aes.KeySize = keySize.Value;
			}
			else if (aes.LegalKeySizes != null && aes.LegalKeySizes.Length != 0)
			{
				aes.KeySize = aes.LegalKeySizes.Max(k => k.MaxSize);
			}
		}

		/// <summary>
		/// The 16-byte MD5 hash becomes 32 lowercase hex characters, and their UTF-8 bytes make a
		/// 32-byte key.
		/// </summary>
		private static byte[] GetKey(string passphrase)
		{
			MD5 md5 = MD5.Create();
			byte[] hash = md5.ComputeHash(Encoding.ASCII.GetBytes(passphrase));
			StringBuilder builder = new StringBuilder();
			for (int i = 0; i < hash.Length; i++)
			{
				builder.Append(hash[i].ToString("x2"));
			}
			return Encoding.UTF8.GetBytes(builder.ToString());
		}
	}
}

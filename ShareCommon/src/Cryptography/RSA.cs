/*
 * Wraps RSA encryption with OAEP-SHA1 padding, passing keys around as XML made by serializing
 * RSAParameters. GenerateKeys produces the two key strings. The string overloads of Encrypt and
 * Decrypt deserialize such a string and call the byte-array overloads, reading text as UTF-8 and
 * ciphertext as Base64.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace Cryptography
{
	public class RSA
	{
		/// <summary>
		/// Needs the private-key XML from GenerateKeys, because the public-key XML lacks the
		/// private components.
		/// </summary>
		public static string Decrypt(string input, string key)
		{
			StringReader reader = new StringReader(key);
			XmlSerializer serializer = new XmlSerializer(typeof(RSAParameters));
			RSAParameters parameters = (RSAParameters)serializer.Deserialize(reader);
			byte[] plain = Decrypt(Convert.FromBase64String(input), parameters);
			return Encoding.UTF8.GetString(plain);
		}

		public static byte[] Decrypt(byte[] input, RSAParameters key)
		{
			return System.Security.Cryptography.RSA.Create(key).Decrypt(input, RSAEncryptionPadding.OaepSHA1);
		}

		public static string Encrypt(string input, string key)
		{
			StringReader reader = new StringReader(key);
			XmlSerializer serializer = new XmlSerializer(typeof(RSAParameters));
			RSAParameters parameters = (RSAParameters)serializer.Deserialize(reader);
			return Convert.ToBase64String(Encrypt(Encoding.UTF8.GetBytes(input), parameters));
		}

		/// <summary>
		/// OAEP-SHA1 limits plaintext to the key length in bytes minus 42. For a 2048-bit key that
		/// is 256 − 42 = 214 bytes, and longer input throws.
		/// </summary>
		public static byte[] Encrypt(byte[] input, RSAParameters key)
		{
			return System.Security.Cryptography.RSA.Create(key).Encrypt(input, RSAEncryptionPadding.OaepSHA1);
		}

		/// <summary>
		/// The result is always true, and any failure surfaces as an exception instead.
		/// </summary>
		public static bool GenerateKeys(out string privateKey, out string publicKey, int keySize = 2048)
		{
			using RSACryptoServiceProvider provider = new RSACryptoServiceProvider(keySize);

			// ExportParameters(false) keeps only the modulus and exponent, so the public string
			// can be handed out. The private string, exported with true, carries every component.
			RSAParameters publicParameters = provider.ExportParameters(false);
			StringWriter writer = new StringWriter();
			XmlSerializer publicSerializer = new XmlSerializer(typeof(RSAParameters));
			publicSerializer.Serialize(writer, publicParameters);
			publicKey = writer.ToString();

			RSAParameters privateParameters = provider.ExportParameters(true);
			writer = new StringWriter();
			XmlSerializer privateSerializer = new XmlSerializer(typeof(RSAParameters));
			privateSerializer.Serialize(writer, privateParameters);
			privateKey = writer.ToString();
			return true;
		}
	}
}

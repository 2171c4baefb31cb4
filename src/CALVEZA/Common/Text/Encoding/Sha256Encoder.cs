using System.Security.Cryptography;
using System.Text;

namespace CALVEZA.Common.Text.Encoding
{
	public static class Sha256Encoder
	{
		/// <summary>
		/// The SHA-256 of the text's UTF-8 bytes as lower-case hex.
		/// </summary>
		public static string Hashify(string text)
		{
			using (var sha256 = SHA256.Create())
			{
				byte[] hash = sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text));
				var builder = new StringBuilder(hash.Length * 2);
				foreach (byte b in hash)
				{
					builder.Append(b.ToString("x2"));
				}
				return builder.ToString();
			}
		}
	}
}

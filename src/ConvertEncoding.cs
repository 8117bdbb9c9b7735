/*
 * Re-reads a string by encoding it with one Encoding and decoding the bytes with another, so the
 * output depends on both.
 */
using System.Text;

namespace DataEditor
{
	class ConvertEncoding{
		public static string ToUTF8String(string str)
		{
			byte[] bytes = Encoding.Default.GetBytes(str);
			return Encoding.UTF8.GetString(bytes);
		}
		public static string ToASCIIString(string str)
		{
			// Each non-ASCII character is encoded as '?'.
			byte[] bytes = Encoding.ASCII.GetBytes(str);
			return Encoding.UTF8.GetString(bytes);
		}
		public static string ToUnicodeString(string str)
		{
			byte[] bytes = Encoding.Unicode.GetBytes(str);
			return Encoding.Unicode.GetString(bytes);
		}
	};
}

/*
 * String encoder whose CanEncode and CanDecode flags report which direction it supports.
 */
namespace CALVEZA.Common.Text.Encoding
{
	public interface IEncoder
	{
		bool CanEncode { get; }
		bool CanDecode { get; }
		string Encode(string input);
		string Decode(string input);
	}
}

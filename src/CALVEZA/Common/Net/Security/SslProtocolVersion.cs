/*
 * TLS and SSL version codes; numbering is not contiguous, running 512 then 768 to 771.
 */
namespace CALVEZA.Common.Net.Security
{
	public enum SslProtocolVersion
	{
		Ssl2 = 512,
		Ssl3 = 768,
		Tls10 = 769,
		Tls11 = 770,
		Tls12 = 771
	}
}

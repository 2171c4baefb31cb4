/*
 * Three SameSite cookie modes; None is zero, so an unset value reads as None.
 */
namespace CALVEZA.Common.Net
{
	public enum SameSitePolicy
	{
		None = 0,
		Lax = 1,
		Strict = 2
	}
}

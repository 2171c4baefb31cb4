/*
 * View state format tags; Unknown is zero, so an unset value reads as Unknown.
 */
namespace CALVEZA.Common.Text.Parsing
{
	public enum ViewStateVersion
	{
		Unknown = 0,
		NetFramework1 = 1,
		NetFramework2 = 2,
		Encrypted = 3
	}
}

/*
 * Assembly load outcome codes; zero, the default value, is Loaded, and six codes follow it.
 */
namespace CALVEZA.Common.Reflection
{
	public enum AssemblyLoadResult
	{
		Loaded = 0,
		BadImageFormat = 1,
		NotFound = 2,
		Permission = 3,
		NoPublicParameterlessConstructor = 4,
		TypeNotFound = 5,
		GenericError = 6
	}
}

/*
 * Container for reference types only, indexed by a value of type T, with a Clear method.
 */
namespace CALVEZA.Common.Utilities
{
	public interface ISingleValueContainer<T> where T : class
	{
		T this[T value] { get; }
		void Clear();
	}
}

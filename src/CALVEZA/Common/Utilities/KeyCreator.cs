namespace CALVEZA.Common.Utilities
{
	/// <summary>
	/// Makes the instance to store for a value; it must stay equal to the value.
	/// </summary>
	public delegate T KeyCreator<T>(T value);
}

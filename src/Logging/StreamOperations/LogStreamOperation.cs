/*
 * Members match the three ILogScanner methods by name; Consume is zero, the default.
 */
namespace Logging.StreamOperations
{
	internal enum LogStreamOperation
	{
		Consume = 0,
		Annotate = 1,
		ConsumeAnnotated = 2
	}
}

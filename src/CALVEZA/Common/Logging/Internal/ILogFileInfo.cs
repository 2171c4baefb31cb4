namespace CALVEZA.Common.Logging.Internal
{
	public interface ILogFileInfo
	{
		/// <summary>
		/// The log that is read.
		/// </summary>
		string Filename { get; set; }
		/// <summary>
		/// The file that annotated items are written to.
		/// </summary>
		string AnnotatedFilename { get; set; }
	}
}

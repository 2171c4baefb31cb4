using System.IO;
using System.IO.Compression;
using System.Text;

namespace CALVEZA.Common.Text.Compression
{
    /// <summary>
    /// Writes text into a zip archive beside the file name (&lt;filename&gt;.zip), as one entry named after the file.
    /// </summary>
    public class ZipStreamWriter : TextWriter
    {
        private readonly FileStream _file;
        private readonly ZipArchive _archive;
        private readonly StreamWriter _entryWriter;
        private bool _disposed;

        public ZipStreamWriter(string filename)
        {
            _file = new FileStream(filename + ".zip", FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            _archive = new ZipArchive(_file, ZipArchiveMode.Create);
            _entryWriter = new StreamWriter(_archive.CreateEntry(Path.GetFileName(filename)).Open(), new UTF8Encoding(false));
        }

        public override System.Text.Encoding Encoding => _entryWriter.Encoding;

        public override void Write(char value) => _entryWriter.Write(value);

        public override void Write(char[] buffer, int index, int count) => _entryWriter.Write(buffer, index, count);

        public override void Write(string value) => _entryWriter.Write(value);

        public override void Flush() => _entryWriter.Flush();

        /// <summary>
        /// Closes the entry, the archive and the file; a second call does nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && !_disposed)
            {
                _disposed = true;
                _entryWriter.Dispose();
                _archive.Dispose();
                _file.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

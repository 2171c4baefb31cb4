using System;
using System.IO;
using System.Reflection;

namespace CALVEZA.Common
{
    /// <summary>
    /// Tells whether the process runs a console application.
    /// </summary>
    internal class ConsoleApplicationInformation
    {
        private const int WindowsConsoleSubsystem = 3;
        private readonly Lazy<bool> _isRunningConsoleApplication = new Lazy<bool>(ReadIsConsoleApplication);

        public static ConsoleApplicationInformation Instance { get; } = new ConsoleApplicationInformation();

        /// <summary>
        /// True when the entry assembly is a console executable (PE subsystem Windows CUI); false when it is
        /// not or there is none.
        /// </summary>
        public bool IsRunningConsoleApplication => _isRunningConsoleApplication.Value;

        private static bool ReadIsConsoleApplication()
        {
            string location = Assembly.GetEntryAssembly()?.Location;
            if (string.IsNullOrEmpty(location)) return false;

            using (var reader = new BinaryReader(File.OpenRead(location)))
            {
                reader.BaseStream.Seek(0x3C, SeekOrigin.Begin);
                int peHeader = reader.ReadInt32();
                // The PE signature (4 bytes) and the file header (20 bytes) come before the optional
                // header, whose Subsystem field is at offset 68.
                reader.BaseStream.Seek(peHeader + 4 + 20 + 68, SeekOrigin.Begin);
                return reader.ReadUInt16() == WindowsConsoleSubsystem;
            }
        }
    }
}

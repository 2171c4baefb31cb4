/*
 * Checks the platform identifiers against values the tests derive independently from what Linux
 * exposes under /sys and /proc. It also covers task registration, shell moves and the browser
 * cache call. Task registration is checked through the text file that appears for the task in a
 * directory named by an environment variable, so that test sets the variable first and removes the
 * directory afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using CALVEZA.Common.Controls.Browser;
using CALVEZA.Common.IO;
using CALVEZA.Common.Platform;
using CALVEZA.Common.TaskScheduler;
using Microsoft.Win32.TaskScheduler;
using Xunit;

namespace CALVEZA.Common.Tests
{
    public class PlatformInfoTests
    {
        /// <summary>
        /// Reads one sysfs attribute file of an interface directory, trimmed of its trailing
        /// newline.
        /// </summary>
        private static string Read(string dir, string name) => File.ReadAllText(Path.Combine(dir, name)).Trim();

        [Fact]
        public void MacAddressIsTheFirstUpNonLoopbackInterface()
        {
            // Interfaces are taken in ifindex order, and the first that is up and whose type is
            // not 772 gives the expected address. The address has its colons removed and is
            // upper-cased, so aa:bb:cc:dd:ee:0f becomes AABBCCDDEE0F. If no interface qualifies,
            // an empty string is expected.
            var expected = Directory.GetDirectories("/sys/class/net")
                .OrderBy(dir => int.Parse(Read(dir, "ifindex")))
                .Where(dir => Read(dir, "operstate") == "up" && Read(dir, "type") != "772")
                .Select(dir => Read(dir, "address").Replace(":", "").ToUpperInvariant())
                .FirstOrDefault() ?? string.Empty;
            Assert.Equal(expected, PlatformInfo.GetMacAddress());
        }

        [Fact]
        public void VolumeSerialOfCIsTheRootDevice()
        {
            // In mountinfo, field 4 is the mount point and field 2 is the major:minor device. Last
            // picks the most recent mount on /, the one that shadows any earlier ones.
            string[] device = File.ReadAllLines("/proc/self/mountinfo").Select(line => line.Split(' ')).Last(fields => fields[4] == "/")[2].Split(':');
            uint major = uint.Parse(device[0]), minor = uint.Parse(device[1]);
            // The serial packs the device numbers as follows: the low minor byte first, the major
            // from bit 8, and the rest of the minor from bit 20. Device 8:1 gives 0x801, written
            // "00000801". A drive other than C must throw.
            Assert.Equal(((minor & 0xff) | (major << 8) | ((minor & ~0xffu) << 12)).ToString("X8"), PlatformInfo.GetVolumeSerial('C'));
            Assert.ThrowsAny<Exception>(() => PlatformInfo.GetVolumeSerial('D'));
        }

        [Fact]
        public void CpuIdEndsWithTheProcessorSignature()
        {
            // Collects key/value pairs from the first processor block, which ends at the first
            // blank line; lines without exactly one colon are skipped.
            var first = File.ReadLines("/proc/cpuinfo").TakeWhile(line => line.Trim().Length > 0)
                .Select(line => line.Split(':')).Where(pair => pair.Length == 2)
                .ToDictionary(pair => pair[0].Trim(), pair => pair[1].Trim());
            string id = PlatformInfo.GetCpuId();
            Assert.Matches("^[0-9A-F]{16}$", id);
            // Blocks with CPU part and CPU revision give part then revision, so part 0xd08 with
            // revision 3 gives "D083". Other blocks give the stepping in hex, so 10 gives "A".
            string tail = first.ContainsKey("CPU part")
                ? first["CPU part"].Substring(2).ToUpperInvariant().PadLeft(3, '0') + int.Parse(first["CPU revision"]).ToString("X")
                : int.Parse(first["stepping"]).ToString("X");
            Assert.EndsWith(tail, id);
        }
    }

    public class TaskScheduleHelperTests
    {
        /// <summary>
        /// A recurrence whose trigger fires every second day from a fixed start.
        /// </summary>
        private class EveryOtherDay : IRecurrence
        {
            public Trigger CreateTrigger() => new DailyTrigger(2) { StartBoundary = new DateTime(2026, 1, 2, 3, 4, 5) };
        }

        [Fact]
        public void RegistersTheTaskWithItsTriggerAndUser()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tasks-" + Guid.NewGuid().ToString("N"));
            // The variable directs task registration to a fresh directory, so the result can be
            // read back from Backup.txt there.
            Environment.SetEnvironmentVariable("TASKSCHEDULER_STANDIN_DIR", dir);
            try
            {
                // With arguments, a recurrence and credentials, the file lists the action with its
                // arguments, the trigger, the user and a password logon type.
                TaskScheduleHelper.ScheduleTask("Backup", "/bin/backup", "--all", new EveryOtherDay(), "alice", "secret");
                Assert.Equal(new[]
                {
                    "Action: /bin/backup --all",
                    "Trigger: Daily every 2 day(s) from 2026-01-02T03:04:05",
                    "User: alice",
                    "LogonType: InteractiveTokenOrPassword"
                }, File.ReadAllLines(Path.Combine(dir, "Backup.txt")));

                // Registering the same name again with no arguments, no recurrence and no
                // credentials replaces the file, leaving only the action line.
                TaskScheduleHelper.ScheduleTask("Backup", "/bin/backup", null, null);
                Assert.Equal(new[] { "Action: /bin/backup" }, File.ReadAllLines(Path.Combine(dir, "Backup.txt")));
            }
            finally
            {
                // The variable is cleared in finally so later tests do not inherit the directory.
                Environment.SetEnvironmentVariable("TASKSCHEDULER_STANDIN_DIR", null);
                Directory.Delete(dir, true);
            }
        }
    }

    public class ShellFileOperationTests
    {
        [Fact]
        public void MoveCreatesMissingDestinationFolders()
        {
            string dir = Path.Combine(Path.GetTempPath(), "move-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string source = Path.Combine(dir, "a.txt");
                File.WriteAllText(source, "content");
                string destination = Path.Combine(dir, "new", "sub", "b.txt");
                // Neither new nor sub exists yet, so Move has to create both before placing the
                // file.
                ShellFileOperation.Move(source, destination);
                Assert.False(File.Exists(source));
                Assert.Equal("content", File.ReadAllText(destination));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }

    public class BrowserCacheManagerTests
    {
        [Fact]
        public void ClearCachesReachesInternetSetOption()
        {
            // ClearCaches must run without throwing before the direct calls below.
            BrowserCacheManager.ClearCaches();
            IntPtr value = Marshal.AllocHGlobal(4);
            try
            {
                // A four-byte unmanaged int holding 3 is passed to both calls. Option 81 must
                // succeed and option 39 must fail with the same buffer.
                Marshal.WriteInt32(value, 3);
                Assert.True(BrowserOptionManager.InternetSetOption(IntPtr.Zero, 81, value, 4));
                Assert.False(BrowserOptionManager.InternetSetOption(IntPtr.Zero, 39, value, 4));
            }
            finally
            {
                // The unmanaged memory is freed in finally even when an assertion fails.
                Marshal.FreeHGlobal(value);
            }
        }
    }
}

// Stand-in for System.Management's WMI classes on Linux, where Mono's System.Management throws
// NotImplementedException. Only the members that PlatformInfo calls, answered from /proc and /sys:
// win32_logicaldisk.deviceid="C:" is the file system mounted at /, Win32_NetworkAdapterConfiguration
// is one instance per /sys/class/net/* and win32_processor is the first processor in /proc/cpuinfo.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>
    /// Thrown when a WMI object is not found.
    /// </summary>
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    /// <summary>
    /// One WMI object: a bag of named properties.
    /// </summary>
    public class ManagementObject : IDisposable
    {
        private readonly string _path;
        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public ManagementObject(string path)
        {
            _path = path;
        }

        internal ManagementObject(IDictionary<string, object> properties)
        {
            foreach (var property in properties) _properties[property.Key] = property.Value;
        }

        public object this[string propertyName] => _properties.TryGetValue(propertyName, out var value) ? value : null;

        public PropertyDataCollection Properties => new PropertyDataCollection(_properties);

        /// <summary>
        /// Binds the object to its path; only the logical disk C:, the root file system, is found.
        /// </summary>
        public void Get()
        {
            var match = Regex.Match(_path ?? string.Empty, "^win32_logicaldisk\\.deviceid=\"([A-Za-z]):\"$", RegexOptions.IgnoreCase);
            if (!match.Success || char.ToUpperInvariant(match.Groups[1].Value[0]) != 'C') throw new ManagementException("Not found");

            // /proc/self/mountinfo: "id parent major:minor root mountpoint ..."; the last mount at / is on top.
            string device = File.ReadAllLines("/proc/self/mountinfo").Select(line => line.Split(' ')).Last(fields => fields[4] == "/")[2];
            string[] numbers = device.Split(':');
            ulong major = ulong.Parse(numbers[0]), minor = ulong.Parse(numbers[1]);
            // The kernel's dev_t encoding of major and minor.
            ulong dev = (minor & 0xff) | ((major & 0xfff) << 8) | ((minor & ~0xffUL) << 12) | ((major & ~0xfffUL) << 32);
            _properties["VolumeSerialNumber"] = ((uint)dev).ToString("X8");
        }

        public void Dispose() { }
    }

    public class PropertyData
    {
        internal PropertyData(object value) { Value = value; }

        public object Value { get; }
    }

    public class PropertyDataCollection
    {
        private readonly IDictionary<string, object> _properties;

        internal PropertyDataCollection(IDictionary<string, object> properties) { _properties = properties; }

        public PropertyData this[string propertyName] => new PropertyData(_properties.TryGetValue(propertyName, out var value) ? value : null);
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(IEnumerable<ManagementObject> objects) { _objects = objects.ToList(); }

        public IEnumerator GetEnumerator() => _objects.GetEnumerator();
    }

    /// <summary>
    /// A WMI class whose instances are read from the machine.
    /// </summary>
    public class ManagementClass
    {
        private readonly string _path;

        public ManagementClass(string path)
        {
            _path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            switch (_path.ToLowerInvariant())
            {
                case "win32_networkadapterconfiguration":
                    return new ManagementObjectCollection(NetworkAdapters());
                case "win32_processor":
                    return new ManagementObjectCollection(new[] { Processor() });
                default:
                    throw new ManagementException("Invalid class");
            }
        }

        private static IEnumerable<ManagementObject> NetworkAdapters()
        {
            const int loopbackFlag = 0x8;
            return Directory.GetDirectories("/sys/class/net")
                .OrderBy(dir => int.Parse(Read(dir, "ifindex")))
                .Select(dir => new ManagementObject(new Dictionary<string, object>
                {
                    ["IPEnabled"] = Read(dir, "operstate") == "up" && (Convert.ToInt32(Read(dir, "flags"), 16) & loopbackFlag) == 0,
                    ["MacAddress"] = Read(dir, "address").ToUpperInvariant()
                }));
        }

        private static string Read(string dir, string name) => File.ReadAllText(Path.Combine(dir, name)).Trim();

        /// <summary>
        /// The first processor's id: 8 hex digits of feature bits (x86 EDX order, from "flags") and
        /// 8 of its signature (x86 family, model and stepping, or the ARM MIDR fields).
        /// </summary>
        private static ManagementObject Processor()
        {
            var info = File.ReadLines("/proc/cpuinfo").TakeWhile(line => line.Trim().Length > 0)
                .Select(line => line.Split(new[] { ':' }, 2)).Where(pair => pair.Length == 2)
                .GroupBy(pair => pair[0].Trim()).ToDictionary(group => group.Key, group => group.First()[1].Trim());

            uint Field(string name) => !info.TryGetValue(name, out string text) ? 0 :
                text.StartsWith("0x") ? uint.Parse(text.Substring(2), NumberStyles.HexNumber) : uint.Parse(text);

            string[] edxOrder = ("fpu vme de pse tsc msr pae mce cx8 apic - sep mtrr pge mca cmov pat pse36 pn clflush - " +
                                 "dts acpi mmx fxsr sse sse2 ss ht tm ia64 pbe").Split(' ');
            var flags = new HashSet<string>((info.TryGetValue("flags", out string list) ? list : string.Empty).Split(' '));
            uint features = 0;
            for (int bit = 0; bit < edxOrder.Length; bit++)
            {
                if (flags.Contains(edxOrder[bit])) features |= 1u << bit;
            }

            uint signature;
            if (info.ContainsKey("cpu family"))
            {
                uint family = Field("cpu family"), model = Field("model");
                uint extendedFamily = family > 15 ? family - 15 : 0;
                signature = (extendedFamily << 20) | ((model >> 4) << 16) | (Math.Min(family, 15) << 8) | ((model & 0xf) << 4) | (Field("stepping") & 0xf);
            }
            else
            {
                signature = (Field("CPU implementer") << 24) | ((Field("CPU variant") & 0xf) << 20) | ((Field("CPU architecture") & 0xf) << 16) |
                            ((Field("CPU part") & 0xfff) << 4) | (Field("CPU revision") & 0xf);
            }

            return new ManagementObject(new Dictionary<string, object> { ["ProcessorId"] = features.ToString("X8") + signature.ToString("X8") });
        }
    }
}

// Stand-in for Windows' WMI (System.Management): Mono's own throws NotImplementedException.
// It answers the three queries the program makes from this machine's own facts:
//   Win32_processor ProcessorID  - /proc/cpuinfo (vendor, family, model and stepping of the first processor)
//   Win32_DiskDrive SerialNumber - /sys/block/*/device/serial, one object a disk
//   Win32_BaseBoard SerialNumber - /sys/class/dmi/id/board_serial
// A fact that can't be read gives no object; a value is never null.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string property;
        private readonly string wmiClass;

        public ManagementObjectSearcher(string queryString)
        {
            // Only the single-property "select X from Y" form is accepted, and a bad query throws
            // here in the constructor; the real searcher also takes WHERE clauses and several
            // properties, and reports a bad query when Get runs.
            Match query = Regex.Match(queryString, @"^\s*select\s+(\w+)\s+from\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!query.Success)
            {
                throw new ManagementException("Invalid query: " + queryString);
            }
            property = query.Groups[1].Value;
            wmiClass = query.Groups[2].Value;
        }

        public ManagementObjectCollection Get()
        {
            IEnumerable<string> values;
            switch (wmiClass.ToLowerInvariant())
            {
                case "win32_processor":
                    values = ProcessorIds();
                    break;
                case "win32_diskdrive":
                    values = Directory.Exists("/sys/block")
                        ? Directory.GetDirectories("/sys/block").Select(disk => ReadFact(Path.Combine(disk, "device/serial")))
                        : Enumerable.Empty<string>();
                    break;
                case "win32_baseboard":
                    values = new[] { ReadFact("/sys/class/dmi/id/board_serial") };
                    break;
                default:
                    throw new ManagementException("Invalid class: " + wmiClass);
            }
            return new ManagementObjectCollection(values.Where(value => value != null)
                .Select(value => new ManagementObject(property, value)).ToList());
        }

        private static IEnumerable<string> ProcessorIds()
        {
            string cpuinfo = ReadFact("/proc/cpuinfo");
            if (cpuinfo == null)
            {
                yield break;
            }
            string firstProcessor = cpuinfo.Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries)[0];
            string[] fields = { "vendor_id", "cpu family", "model", "stepping" };
            string[] found = fields.Select(field => Regex.Match(firstProcessor, "^" + field + @"\s*:\s*(.*)$", RegexOptions.Multiline))
                .Where(match => match.Success).Select(match => match.Groups[1].Value.Trim()).ToArray();
            if (found.Length > 0)
            {
                yield return string.Join("-", found);
            }
        }

        private static string ReadFact(string path)
        {
            try
            {
                string fact = File.ReadAllText(path).Trim();
                return fact.Length > 0 ? fact : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Unlike the real collection, this one is not IDisposable and is filled once, when Get is
    /// called.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            get { return objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly string property;
        private readonly string value;

        internal ManagementObject(string property, string value)
        {
            this.property = property;
            this.value = value;
        }

        public object this[string propertyName]
        {
            get
            {
                if (!string.Equals(propertyName, property, StringComparison.OrdinalIgnoreCase))
                {
                    throw new ManagementException("Not found: " + propertyName);
                }
                return value;
            }
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}

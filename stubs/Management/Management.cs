// Stand-in for System.Management (WMI), which Mono does not implement: ManagementClass(name).GetInstances()
// and the property indexer, answered from this machine's own facts, for the classes Hardware.cs asks:
//   Win32_Processor  - /proc/cpuinfo (+ cpufreq, midr_el1): Name, Manufacturer, ProcessorId, MaxClockSpeed
//   Win32_BIOS       - /sys/class/dmi/id/bios_*: Manufacturer, Version, ReleaseDate
//   Win32_BaseBoard  - /sys/class/dmi/id/board_*: Manufacturer, Product, SerialNumber
//                      (SerialNumber falls back to /etc/machine-id when the board's is unreadable)
//   Win32_DiskDrive  - /sys/block/* (not loop/ram/zram/dm/md/sr/fd/nbd, by name): Model, SerialNumber,
//                      Size (Signature, the MBR's disk signature, is not read: null)
// A class it cannot answer has no instance; a property it cannot answer reads null. Nothing is made up.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace System.Management
{
    /// <summary>
    /// Each instance holds fixed values read once from Linux files when GetInstances runs; Dispose
    /// releases nothing. The indexer gives null for a property name it does not hold, where
    /// System.Management throws a ManagementException.
    /// </summary>
    public class ManagementBaseObject : IDisposable
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            this.properties = new Dictionary<string, object>(properties, StringComparer.OrdinalIgnoreCase);
        }

        public object this[string propertyName]
        {
            get
            {
                object v;
                return propertyName != null && properties.TryGetValue(propertyName, out v) ? v : null;
            }
        }

        public void Dispose() { }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> properties) : base(properties) { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public int Count { get { return items.Count; } }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public void Dispose() { }
    }

    public class ManagementClass : IDisposable
    {
        private readonly string className;

        /// <summary>A class name such as "Win32_Processor" (a "root\cimv2:" prefix is allowed).</summary>
        public ManagementClass(string path)
        {
            string p = path ?? "";
            int colon = p.LastIndexOf(':');
            className = (colon >= 0 ? p.Substring(colon + 1) : p).Trim();
        }

        public ManagementObjectCollection GetInstances()
        {
            List<Dictionary<string, object>> found;
            switch (className.ToLowerInvariant())
            {
                case "win32_processor": found = MachineFacts.Processor(); break;
                case "win32_bios": found = MachineFacts.Bios(); break;
                case "win32_baseboard": found = MachineFacts.BaseBoard(); break;
                case "win32_diskdrive": found = MachineFacts.DiskDrives(); break;
                // An unknown class gives an empty collection in this stub, where System.Management
                // raises a ManagementException for a class that does not exist.
                default: found = new List<Dictionary<string, object>>(); break;
            }
            return new ManagementObjectCollection(found.Select(p => new ManagementObject(p)).ToList());
        }

        public void Dispose() { }
    }

    internal static class MachineFacts
    {
        private const string Dmi = "/sys/class/dmi/id/";

        /// <summary>The trimmed first line of a file; null when missing, unreadable or empty.</summary>
        private static string Read(string path)
        {
            try
            {
                if (!File.Exists(path))
                    return null;
                string s = File.ReadAllText(path);
                int nl = s.IndexOf('\n');
                if (nl >= 0) s = s.Substring(0, nl);
                s = s.Trim();
                return s.Length == 0 ? null : s;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static bool AnyValue(Dictionary<string, object> d)
        {
            return d.Values.Any(v => v != null);
        }

        // ---- Win32_Processor ----
        public static List<Dictionary<string, object>> Processor()
        {
            List<Dictionary<string, object>> r = new List<Dictionary<string, object>>();
            Dictionary<string, string> cpu = FirstCpu();
            if (cpu.Count == 0)
                return r;
            Dictionary<string, object> p = new Dictionary<string, object>();
            p["UniqueId"] = null;
            p["Name"] = Get(cpu, "model name") ?? Get(cpu, "Model name") ?? Get(cpu, "Hardware");
            p["Manufacturer"] = Get(cpu, "vendor_id") ?? ArmVendor(Get(cpu, "CPU implementer"));
            p["ProcessorId"] = X86ProcessorId(cpu) ?? ArmProcessorId(cpu);
            p["MaxClockSpeed"] = MaxClockSpeed(cpu);
            // Only one instance is given, from the first processor block of /proc/cpuinfo, where
            // WMI gives one per processor socket.
            r.Add(p);
            return r;
        }

        private static Dictionary<string, string> FirstCpu()
        {
            Dictionary<string, string> d = new Dictionary<string, string>(StringComparer.Ordinal);
            try
            {
                foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
                {
                    if (line.Trim().Length == 0)
                    {
                        if (d.ContainsKey("processor")) break; // the end of the first processor's block
                        continue;
                    }
                    int colon = line.IndexOf(':');
                    if (colon < 0) continue;
                    string key = line.Substring(0, colon).Trim();
                    if (!d.ContainsKey(key)) d[key] = line.Substring(colon + 1).Trim();
                }
            }
            catch (Exception) { }
            return d;
        }

        private static string Get(Dictionary<string, string> d, string key)
        {
            string v;
            return d.TryGetValue(key, out v) && v.Length > 0 ? v : null;
        }

        private static long? Number(string s)
        {
            if (s == null) return null;
            long v;
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return long.TryParse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v) ? v : (long?)null;
            return long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : (long?)null;
        }

        /// <summary>CPUID leaf 1 as WMI shows it: EDX (feature flags) then EAX (signature), 16 hex digits.</summary>
        private static string X86ProcessorId(Dictionary<string, string> cpu)
        {
            long? family = Number(Get(cpu, "cpu family")), model = Number(Get(cpu, "model")), stepping = Number(Get(cpu, "stepping"));
            string flags = Get(cpu, "flags");
            if (family == null || model == null || stepping == null || flags == null)
                return null;
            long f = family.Value, m = model.Value;
            long baseFamily = f < 15 ? f : 15, extFamily = f < 15 ? 0 : f - 15;
            long baseModel = (f == 6 || f >= 15) ? m & 0xF : m, extModel = (f == 6 || f >= 15) ? m >> 4 : 0;
            uint eax = (uint)((stepping.Value & 0xF) | (baseModel << 4) | (baseFamily << 8) | (extModel << 16) | (extFamily << 20));
            string[] bits = { "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", null, "sep", "mtrr", "pge",
                              "mca", "cmov", "pat", "pse36", "pn", "clflush", null, "dts", "acpi", "mmx", "fxsr", "sse", "sse2",
                              "ss", "ht", "tm", "ia64", "pbe" };
            HashSet<string> have = new HashSet<string>(flags.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            uint edx = 0;
            for (int i = 0; i < bits.Length; i++)
                if (bits[i] != null && have.Contains(bits[i])) edx |= 1u << i;
            return edx.ToString("X8") + eax.ToString("X8");
        }

        /// <summary>The ARM main ID register (MIDR_EL1), 16 hex digits.</summary>
        private static string ArmProcessorId(Dictionary<string, string> cpu)
        {
            string midr = Read("/sys/devices/system/cpu/cpu0/regs/identification/midr_el1");
            long? m = Number(midr);
            if (m == null)
            {
                long? impl = Number(Get(cpu, "CPU implementer")), variant = Number(Get(cpu, "CPU variant")),
                      part = Number(Get(cpu, "CPU part")), rev = Number(Get(cpu, "CPU revision"));
                if (impl == null || variant == null || part == null || rev == null)
                    return null;
                // Architecture field 0xF: the features are given by the ID registers (every ARMv7+/ARMv8 core).
                m = (impl.Value << 24) | (variant.Value << 20) | (0xFL << 16) | (part.Value << 4) | rev.Value;
            }
            return m.Value.ToString("X16");
        }

        private static string ArmVendor(string implementer)
        {
            long? i = Number(implementer);
            if (i == null) return null;
            switch (i.Value)
            {
                case 0x41: return "ARM";
                case 0x42: return "Broadcom";
                case 0x43: return "Cavium";
                case 0x46: return "Fujitsu";
                case 0x48: return "HiSilicon";
                case 0x4E: return "NVIDIA";
                case 0x50: return "APM";
                case 0x51: return "Qualcomm";
                case 0x61: return "Apple";
                case 0xC0: return "Ampere";
                default: return implementer;
            }
        }

        /// <summary>MHz: cpufreq's maximum, else x86's "cpu MHz"; null when neither is there.</summary>
        private static object MaxClockSpeed(Dictionary<string, string> cpu)
        {
            long? khz = Number(Read("/sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq"));
            if (khz != null && khz.Value > 0)
                return (uint)(khz.Value / 1000);
            double mhz;
            // "cpu MHz" is the current clock of the first processor, so on this path the value can
            // be lower than the maximum WMI reports.
            string s = Get(cpu, "cpu MHz");
            if (s != null && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out mhz))
                return (uint)Math.Round(mhz);
            return null;
        }

        // ---- Win32_BIOS ----
        public static List<Dictionary<string, object>> Bios()
        {
            Dictionary<string, object> b = new Dictionary<string, object>();
            b["Manufacturer"] = Read(Dmi + "bios_vendor");
            b["Version"] = Read(Dmi + "bios_version");
            b["ReleaseDate"] = CimDate(Read(Dmi + "bios_date"));
            List<Dictionary<string, object>> r = new List<Dictionary<string, object>>();
            if (AnyValue(b)) r.Add(b);
            return r;
        }

        /// <summary>"MM/DD/YYYY" as a WMI date: "YYYYMMDD000000.000000+000".</summary>
        private static string CimDate(string dmiDate)
        {
            DateTime d;
            if (dmiDate != null && DateTime.TryParseExact(dmiDate, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "000000.000000+000";
            return null;
        }

        // ---- Win32_BaseBoard ----
        public static List<Dictionary<string, object>> BaseBoard()
        {
            Dictionary<string, object> b = new Dictionary<string, object>();
            b["Manufacturer"] = Read(Dmi + "board_vendor");
            b["Product"] = Read(Dmi + "board_name");
            b["SerialNumber"] = Read(Dmi + "board_serial") ?? Read("/etc/machine-id");
            List<Dictionary<string, object>> r = new List<Dictionary<string, object>>();
            if (AnyValue(b)) r.Add(b);
            return r;
        }

        // ---- Win32_DiskDrive ----
        public static List<Dictionary<string, object>> DiskDrives()
        {
            List<Dictionary<string, object>> r = new List<Dictionary<string, object>>();
            string[] blocks;
            try
            {
                blocks = Directory.GetDirectories("/sys/block").Select(Path.GetFileName).ToArray();
            }
            catch (Exception)
            {
                return r;
            }
            string[] skip = { "loop", "ram", "zram", "dm-", "md", "sr", "fd", "nbd" };
            foreach (string name in blocks.Where(n => !skip.Any(n.StartsWith)).OrderBy(n => n, StringComparer.Ordinal))
            {
                string dir = "/sys/block/" + name + "/";
                Dictionary<string, object> d = new Dictionary<string, object>();
                d["Model"] = Read(dir + "device/model");
                d["SerialNumber"] = Read(dir + "device/serial") ?? Read(dir + "serial");
                long? sectors = Number(Read(dir + "size"));
                // Size here is the full sector count times 512, since the kernel counts /sys/block
                // size in 512-byte units. WMI computes Size from the reported cylinder geometry,
                // which usually comes out somewhat smaller.
                d["Size"] = sectors != null ? (object)(ulong)(sectors.Value * 512) : null;
                d["Signature"] = null;
                r.Add(d);
            }
            return r;
        }
    }
}

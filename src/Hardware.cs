/*
 * Builds a per-machine identifier from Windows Management Instrumentation (WMI) hardware
 * properties. GetSerial joins the CPU, BIOS, baseboard and disk strings in that fixed order. It
 * hashes their ASCII bytes with MD5, formats the digest as dash-grouped uppercase hex, and caches
 * the result in a static field for the rest of the process. Each Get*ID helper reads one or two
 * properties through the identifier overloads, which take only the first usable instance of a WMI
 * class. The two-argument overload also appends each value it reads to Temp.
 */
using System;
using System.Management;
using System.Text;
using System.Security.Cryptography;

namespace SelvoNo
{
    public class Hardware
    {
        /// <summary>
        /// Empty until the first GetSerial call. After that it holds the 39-character hash text, so
        /// it is never empty again and the hardware is queried only once per process.
        /// </summary>
        private static string PCSerial = string.Empty;
        /// <summary>
        /// Grows by one newline-prefixed "property: value" line per two-argument identifier call
        /// and is never cleared.
        /// </summary>
        private static string Temp = "";
        public static string GetSerial()
        {
            if (string.IsNullOrEmpty(PCSerial))
            {
                // The pieces are joined without separators, so reordering them or changing any
                // property read changes the serial on every machine.
                PCSerial = GetCPUID() + GetBiosID() + GetBaseID() + GetDiskID();
                PCSerial = GetHash(PCSerial);
            }
            return PCSerial;
        }
        /// <summary>
        /// Under ASCIIEncoding, non-ASCII characters in WMI values become '?' before hashing, so
        /// values that differ only in such characters hash the same.
        /// </summary>
        private static string GetHash(string s)
        {
            MD5 sec = new MD5CryptoServiceProvider();
            ASCIIEncoding enc = new ASCIIEncoding();
            byte[] bt = enc.GetBytes(s);
            return GetHexString(sec.ComputeHash(bt));
        }
        private static string GetHexString(byte[] bt)
        {
            string s = string.Empty;
            for (int i = 0; i < bt.Length; i++)
            {
                byte b = bt[i];
                int n, n1, n2;
                n = (int)b;
                // Splits the byte into nibbles and emits the high one first. For 0x3C, n = 60
                // gives n2 = 3 and n1 = 12, which becomes 'C', so the pair is "3C".
                n1 = n & 15;
                n2 = (n >> 4) & 15;
                if (n2 > 9)
                    s += ((char)(n2 - 10 + (int)'A')).ToString();
                else
                    s += n2.ToString();
                if (n1 > 9)
                    s += ((char)(n1 - 10 + (int)'A')).ToString();
                else
                    s += n1.ToString();
                // A dash follows every second byte except the last, so a 16-byte MD5 digest
                // becomes eight groups of four hex digits joined by seven dashes.
                if ((i + 1) != bt.Length && (i + 1) % 2 == 0) s += "-";
            }
            return s;
        }
        private static string GetASCIIString(byte[] bt)
        {
            string s = string.Empty;
            for (int i = 0; i < bt.Length; i++)
            {
                byte b = bt[i];
                int n = (int)b;

                // Maps every byte onto a digit or uppercase letter. 35 becomes '5' (35 % 10 + 48),
                // 60 becomes '9' (57 - 60 % 10), and 200 becomes 'H' (90 - 200 % 26 = 72). Bytes
                // 48–57 and 65–90 pass through unchanged.
                if (n < 48)
                {
                    s += Encoding.ASCII.GetString(new byte[] { (byte)((n % 10) + 48) });
                }
                else if (n > 57 && n < 65)
                {
                    s += Encoding.ASCII.GetString(new byte[] { (byte)(57 - (n % 10)) });
                }
                else if (n > 90)
                {
                    s += Encoding.ASCII.GetString(new byte[] { (byte)(90 - (n % 26)) });
                }
                else
                {
                    s += Encoding.ASCII.GetString(new byte[] { (byte)n });
                }
                // Here the dash falls after every fourth byte, again not after the last one.
                if ((i + 1) != bt.Length && (i + 1) % 4 == 0) s += "-";
            }
            return s;
        }
        #region Original Device ID Getting Code

        //Return a hardware identifier
        private static string identifier
        (string wmiClass, string wmiProperty, string wmiMustBeTrue)
        {
            string result = "";
            using (System.Management.ManagementClass mc =
                new System.Management.ManagementClass(wmiClass))
            using (System.Management.ManagementObjectCollection moc = mc.GetInstances())
            foreach (System.Management.ManagementObject mo in moc)
            using (mo)
            {
                // Only instances whose flag property reads exactly "True" are considered, and the
                // first of those whose value reads without error ends the loop.
                if (mo[wmiMustBeTrue].ToString() == "True")
                {
                    //Only get the first one
                    if (result == "")
                    {
                        // A failed read leaves result empty, so the next instance is tried. If
                        // none succeeds, an empty string is returned.
                        try
                        {
                            result = mo[wmiProperty].ToString();
                            break;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            return result;
        }
        //Return a hardware identifier
        private static string identifier(string wmiClass, string wmiProperty)
        {
            string result = "";
            using (System.Management.ManagementClass mc =
                new System.Management.ManagementClass(wmiClass))
            using (System.Management.ManagementObjectCollection moc = mc.GetInstances())
            foreach (System.Management.ManagementObject mo in moc)
            using (mo)
            {
                //Only get the first one
                if (result == "")
                {
                    try
                    {
                        // A null property still stops the loop, returning an empty string. Only an
                        // exception moves on to the next instance.
                        result = mo[wmiProperty] != null ? mo[wmiProperty].ToString() : "";
                        break;
                    }
                    catch
                    {
                    }
                }
            }
            // Recorded even when the result is empty.
            Temp += string.Format("\n{0}: {1}", wmiProperty, result);
            return result;
        }
        //Return a hardware identifier
        private static string GetCPUID()
        {
            // Falls back in order: UniqueId, then ProcessorId, then Name (or Manufacturer when
            // Name is empty) with MaxClockSpeed appended. For example, empty UniqueId and
            // ProcessorId give the processor name followed by the clock-speed digits.
            string result = identifier("Win32_Processor", "UniqueId");
            if (result == "")
            {
                result = identifier("Win32_Processor", "ProcessorId");
                if (result == "")
                {
                    result = identifier("Win32_Processor", "Name");
                    if (result == "")
                    {
                        result = identifier("Win32_Processor", "Manufacturer");
                    }
                    result += identifier("Win32_Processor", "MaxClockSpeed");
                }
            }
            return result;
        }
        //Return a hardware identifier
        private static string GetBiosID()
        {
            return identifier("Win32_BIOS", "ReleaseDate")
            + identifier("Win32_BIOS", "Version");
        }
        //Return a hardware identifier
        private static string GetDiskID()
        {
            // Only the first disk WMI enumerates contributes, so with several drives the result
            // follows enumeration order.
            return identifier("Win32_DiskDrive", "Model")
            + identifier("Win32_DiskDrive", "Signature");
        }
        //Return a hardware identifier
        private static string GetBaseID()
        {
            return identifier("Win32_BaseBoard", "Manufacturer")
            + identifier("Win32_BaseBoard", "SerialNumber");
        }
        //Return a hardware identifier
        private static string GetVideoID()
        {
            return identifier("Win32_VideoController", "DriverVersion")
            + identifier("Win32_VideoController", "Name");
        }
        //Return a hardware identifier
        private static string GetMACID()
        {
            return identifier("Win32_NetworkAdapterConfiguration",
                "MACAddress", "IPEnabled");
        }
        #endregion
    }

}

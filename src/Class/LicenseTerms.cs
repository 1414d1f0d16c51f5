/*
 * Checks a 39-character license key bound to a product serial. CheckValidate verifies a
 * four-character MD5-derived checksum against either of two prefixes, which also selects offline
 * mode. It then matches key groups against a code built from the serial's bytes, reads the start
 * date and day count from hex pairs, and compares them with the current date. Callers set License
 * and ProductSerial first; StartDate, EndDate and Offline are filled as it runs.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace SelvoNo.Class
{
    [Serializable]
    public class LicenseTerms
    {
        /// <summary>
        /// Write-only through License; CheckValidate replaces it with a partly reversed copy for
        /// offline keys.
        /// </summary>
        string _License;
        public string License
        {
            set { _License = value; }
        }

        public string ProductSerial { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public bool Offline { get; set; }

        /// <summary>
        /// Strips hyphens and parses pairs of hex digits, so "0A-FF" gives {10, 255}; an odd digit
        /// count or a non-hex pair throws and yields null.
        /// </summary>
        private byte[] StringToByteArray(string hex)
        {
            try
            {
                hex = hex.Replace("-", "");
                return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Maps each byte to a digit or capital letter, adding a hyphen after every fourth
        /// character except the last. Bytes 48-57 and 65-90 are kept; 42 becomes '2'; 60 becomes 57
        /// - 0 = '9'; 200 becomes 90 - 200 % 26 = 72, 'H'.
        /// </summary>
        private string GetASCIIString(byte[] bt)
        {
            string result = string.Empty;
            for (int i = 0; i < bt.Length; i++)
            {
                byte b = (byte)bt[i];
                int y = ((int)b);
                if (y < 48)
                {
                    result += Encoding.ASCII.GetString(new byte[] { (byte)((y % 10) + 48) });
                }
                else if (y > 57 && y < 65)
                {
                    result += Encoding.ASCII.GetString(new byte[] { (byte)(57 - (y % 10)) }); ;
                }
                else if (y > 90)
                {
                    result += Encoding.ASCII.GetString(new byte[] { (byte)(90 - (y % 26)) });
                }
                else
                    result += Encoding.ASCII.GetString(new byte[] { (byte)(y) });
                if (i + 1 != bt.Length && (i + 1) % 4 == 0) result += "-";
            }
            return result;
        }

        /// <summary>
        /// Formats a byte as two uppercase hex digits, high nibble first, so 47 becomes "2F".
        /// </summary>
        private static string GetHexString(byte b)
        {
            string result = string.Empty;
            int OneChar = (b & 0x0F);
            int SecondHexchar = ((b & 0xF0) / 16);
            if (SecondHexchar > 9)
                result += ((char)(SecondHexchar - 10 + 0x41)).ToString();
            else
                result += ((int)SecondHexchar).ToString();
            if (OneChar > 9)
                result += ((char)(OneChar - 10 + 0x41)).ToString();
            else
                result += ((int)OneChar).ToString();
            return result;
        }

        private static byte GetByteHex(string hex)
        {
            return Convert.ToByte(hex.Substring(0, 2), 16);
        }

        public bool CheckValidate(bool CheckTime, ref string Msg)
        {
            try
            {
                // The groups L[1] to L[7] read below fit eight four-character groups joined by
                // seven hyphens.
                if (_License.Length != 39)
                {
                    Msg = AppDictionary.pnlSplash.License.Message.InvalidateLicense;
                    return false;
                }

                byte[] bt = StringToByteArray(ProductSerial);
                if (bt == null)
                {
                    Msg = AppDictionary.pnlSplash.License.Message.InvalidateLicense;
                    return false;
                }
                // The checksum covers the key with its first four characters replaced by one of
                // two fixed prefixes; the one that matches decides Offline.
                string NormalOffline = "0000" + _License.Substring(4);
                string TheftOffline = "1111" + _License.Substring(4);

                MD5 md5Hasher = new MD5CryptoServiceProvider();

                ASCIIEncoding encoder = new ASCIIEncoding();
                Byte[] data = encoder.GetBytes(NormalOffline);
                // Sixteen hash bytes sum to at most 4080, so sum / 100 and sum % 100 each fit a
                // byte; a sum of 2047 yields "14" + "2F" = "142F".
                int sum = md5Hasher.ComputeHash(data).Sum(x => x);
                string CheckSum = GetHexString((byte)(sum / 100)) + GetHexString((byte)(sum % 100));
                string CheckSumInLicense = _License.Substring(0, 4);
                if (CheckSum.ToUpper() == CheckSumInLicense.ToUpper())
                {
                    Offline = false;
                }
                else
                {
                    md5Hasher = new MD5CryptoServiceProvider();
                    encoder = new ASCIIEncoding();
                    data = encoder.GetBytes(TheftOffline);
                    sum = md5Hasher.ComputeHash(data).Sum(x => x);
                    CheckSum = GetHexString((byte)(sum / 100)) + GetHexString((byte)(sum % 100));
                    if (CheckSum.ToUpper() == CheckSumInLicense.ToUpper())
                    {
                        Offline = true;
                        // Offline keys are reversed from the sixth character on, after the
                        // checksum passes and before the groups are split.
                        _License = _License.Substring(0, 5) + string.Concat(_License.Substring(5).Reverse());
                    }
                    else
                    {
                        Msg = AppDictionary.pnlSplash.License.Message.InvalidateLicense;
                        return false;
                    }
                }
                string[] L = _License.ToUpper().Split("-".ToCharArray());
                string TheProductSerial = GetASCIIString(bt);
                string[] P = TheProductSerial.ToUpper().Split("-".ToCharArray());
                // Groups 1, 3, 5 and 7 must equal the first four serial-derived groups; a serial
                // under 13 bytes makes the index throw, and the catch returns false.
                if (P[0] != L[1] || P[1] != L[3] || P[2] != L[5] || P[3] != L[7])
                {
                    Msg = AppDictionary.pnlSplash.License.Message.InvalidateLicense;
                    return false;
                }

                // Each field is a hex pair printed as two decimal digits, so "0C" gives "12":
                // first halves of groups 2 and 6 form the year, group 4 holds month then day,
                // second halves give the day count.
                string StartYear = string.Format("{0:00}{1:00}", GetByteHex(L[2].Substring(0, 2)), GetByteHex(L[6].Substring(0, 2)));
                string StartMonth = string.Format("{0:00}", GetByteHex(L[4].Substring(0, 2)));
                string StartDay = string.Format("{0:00}", GetByteHex(L[4].Substring(2, 2)));
                string Days = string.Format("{0:00}{1:00}", GetByteHex(L[2].Substring(2, 2)), GetByteHex(L[6].Substring(2, 2)));
                StartDate = Utility.GetDateTime(int.Parse(StartYear), int.Parse(StartMonth), int.Parse(StartDay));
                EndDate = Utility.GetDateTime(StartDate, int.Parse(Days));
                DateTime? Now = Utility.GetDateTime();
                // Only online keys checked with CheckTime use the network date; otherwise local
                // time stands.
                if (!Offline & CheckTime)
                {
                    Now = Utility.GetOnlineDate();
                    if(!Now.HasValue){
                        Msg = AppDictionary.pnlSplash.License.Message.CheckInternet;
                        return false;
                    }
                }

                if ((EndDate.Date - Now.Value.Date).TotalDays < 0)
                {
                    Msg = AppDictionary.pnlSplash.License.Message.ExpiredApp;
                    return false;
                }

                if ((Now.Value.Date - StartDate.Date).TotalDays < 0)
                {
                    Msg = AppDictionary.pnlSplash.License.Message.StartLicense(StartDate.ToShortDateString());
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.GetLogger().WriteLog(ex, "License");
                return false;
            }
        }
    }
}

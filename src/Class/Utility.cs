using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace SelvoNo.Class
{
    /// <summary>
    /// Program-wide state and helpers. The UI helpers may be called from worker threads, so each
    /// one runs its work on the control's own thread.
    /// </summary>
    public static class Utility
    {
        #region State

        /// <summary>
        /// Size.Empty until the splash saves the window's size at login.
        /// </summary>
        public static Size FormSize = Size.Empty;
        public static Company CompanyInfo;
        /// <summary>
        /// Null until the first login.
        /// </summary>
        public static User UserInfo;
        public static Metrics MetricInfo;
        public static DateTime? ExpiredDate;

        /// <summary>
        /// The program's folder, without a trailing separator.
        /// </summary>
        public static string appPath
        {
            get { return Path.GetDirectoryName(typeof(Utility).Assembly.Location); }
        }

        public static string CurrentVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        #endregion

        #region Assets

        /// <summary>
        /// The chart pages, their scripts and the report template are embedded under this prefix
        /// and written to the Assets folder beside the program.
        /// </summary>
        private const string AssetPrefix = "SelvoNo.Assets.";

        private static string AssetPath
        {
            get { return Path.Combine(appPath, "Assets"); }
        }

        public static string ChartUrl
        {
            get { return new Uri(Path.Combine(AssetPath, "Chart.html")).AbsoluteUri; }
        }

        public static string MonitorUrl
        {
            get { return new Uri(Path.Combine(AssetPath, "Monitor.html")).AbsoluteUri; }
        }

        public static string ReportTemplate
        {
            get { return Path.Combine(AssetPath, "ReportTemplate.docx"); }
        }

        /// <summary>
        /// Writes every embedded asset that is not on disk yet.
        /// </summary>
        public static void ExtractAsset()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            foreach (string name in assembly.GetManifestResourceNames())
            {
                if (!name.StartsWith(AssetPrefix)) continue;
                string path = Path.Combine(AssetPath, name.Substring(AssetPrefix.Length));
                if (File.Exists(path)) continue;
                Directory.CreateDirectory(AssetPath);
                using (Stream source = assembly.GetManifestResourceStream(name))
                using (FileStream target = File.Create(path))
                    source.CopyTo(target);
            }
        }

        /// <summary>
        /// Removes the written assets; a locked or missing file is left alone.
        /// </summary>
        public static void RemovingAsset()
        {
            if (!Directory.Exists(AssetPath)) return;
            foreach (string file in Directory.GetFiles(AssetPath))
            {
                try { File.Delete(file); }
                catch (Exception) { }
            }
            try { Directory.Delete(AssetPath); }
            catch (Exception) { }
        }

        #endregion

        #region Dates

        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public static string DateToString()
        {
            return DateToString(DateTime.Now);
        }

        public static string DateToString(DateTime date)
        {
            return date.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        public static DateTime GetDateTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Reads the text of DateToString and the en-US text of DateTime.ToString().
        /// </summary>
        public static DateTime GetDateTime(string date)
        {
            DateTime result;
            if (DateTime.TryParseExact(date, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                return result;
            return DateTime.Parse(date, CultureInfo.GetCultureInfo("en-US"));
        }

        public static DateTime GetDateTime(int year, int month, int day)
        {
            return new DateTime(year, month, day);
        }

        public static DateTime GetDateTime(DateTime start, int days)
        {
            return start.AddDays(days);
        }

        /// <summary>
        /// The date that a web server states in its answer; null when none answers in time.
        /// </summary>
        public static DateTime? GetOnlineDate()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://www.microsoft.com");
                request.Method = "HEAD";
                request.Timeout = 5000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    return DateTime.ParseExact(response.Headers["date"], "ddd, dd MMM yyyy HH:mm:ss 'GMT'",
                        CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal).ToLocalTime();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static DateTime UnixTimeStampToDateTime(double seconds)
        {
            return UnixEpoch.AddSeconds(seconds).ToLocalTime();
        }

        public static double DateTimeToUnixTimeStamp(DateTime date)
        {
            return (date.ToUniversalTime() - UnixEpoch).TotalSeconds;
        }

        #endregion

        #region Data

        /// <summary>
        /// One-way and deterministic, so a stored value can be compared and encrypted again.
        /// </summary>
        public static string EncryptePass(string pass)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(pass));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }

        public static byte[] ConvertImageToByteArray(Image image, ImageFormat format)
        {
            if (image == null) return new byte[0];
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, format);
                return ms.ToArray();
            }
        }

        public static byte[] ConvertFileToByteArray(string path)
        {
            return File.ReadAllBytes(path);
        }

        public static void WriteToBinaryFile(string path, byte[] data)
        {
            File.WriteAllBytes(path, data ?? new byte[0]);
        }

        /// <summary>
        /// Reads a structure from the raw bytes it was marshalled to.
        /// </summary>
        public static T ReadFromBinaryFile<T>(string path)
        {
            byte[] data = File.ReadAllBytes(path);
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }

        public static Stream ToStream(Image image, ImageFormat format)
        {
            MemoryStream ms = new MemoryStream();
            image.Save(ms, format);
            ms.Position = 0;
            return ms;
        }

        public static byte[] ToByte(Image image)
        {
            return ConvertImageToByteArray(image, ImageFormat.Jpeg);
        }

        /// <summary>
        /// The "#RRGGBB" of a colour drawn over a background.
        /// </summary>
        public static string RemoveAlpha(this Color foreground, Color background)
        {
            double alpha = foreground.A / 255.0;
            int r = (int)Math.Round(foreground.R * alpha + background.R * (1 - alpha));
            int g = (int)Math.Round(foreground.G * alpha + background.G * (1 - alpha));
            int b = (int)Math.Round(foreground.B * alpha + background.B * (1 - alpha));
            return string.Format("#{0:X2}{1:X2}{2:X2}", r, g, b);
        }

        #endregion

        #region UI

        private static void OnControlThread(Control control, Action action)
        {
            // Mono tells the thread by the control's own handle, which a hidden control gets late,
            // on whatever thread shows it; the window the control lives in tells it reliably.
            Control owner = control;
            while (owner.Parent != null) owner = owner.Parent;
            if (owner.InvokeRequired)
                owner.Invoke(action);
            else
                action();
        }

        public static void ChangeVisibe(Control control, bool visible)
        {
            OnControlThread(control, () => control.Visible = visible);
        }

        public static void SetText(Control control, string text)
        {
            OnControlThread(control, () => control.Text = text);
        }

        /// <summary>
        /// The texts of the buttons that wait; Tag stays free for the callers.
        /// </summary>
        private static readonly Dictionary<MetroButton, string> WaitingTexts = new Dictionary<MetroButton, string>();

        public static void AddWaiting(MetroButton button)
        {
            OnControlThread(button, () =>
            {
                if (!WaitingTexts.ContainsKey(button))
                    WaitingTexts[button] = button.Text;
                button.Text = AppDictionary.Public.Message.WaitingButton;
                button.Enabled = false;
                Application.DoEvents();
            });
        }

        public static void RemoveWaiting(MetroButton button)
        {
            OnControlThread(button, () =>
            {
                string text;
                if (!WaitingTexts.TryGetValue(button, out text)) return;
                WaitingTexts.Remove(button);
                button.Text = text;
                button.Enabled = true;
            });
        }

        public static void SetTransparentPanel(ref Panel panel)
        {
            panel.BackColor = Color.Transparent;
        }

        public static void SetTransparentPanel(ref MetroPanel panel)
        {
            panel.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Hides the panels of a control until they are shown on purpose.
        /// </summary>
        public static void SetHideControl(Control control)
        {
            foreach (Control child in control.Controls)
                if (child is Panel) child.Visible = false;
        }

        /// <summary>
        /// Calls the action once, on the UI thread, after the delay.
        /// </summary>
        public static void SetTimeout(Action action, int milliseconds)
        {
            Timer timer = new Timer { Interval = milliseconds };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                timer.Dispose();
                action();
            };
            timer.Start();
        }

        /// <summary>
        /// Calls a script function of the page; nothing happens while the browser has no document.
        /// </summary>
        public static void InvokeScript(WebBrowser browser, string function, object[] args = null)
        {
            OnControlThread(browser, () =>
            {
                if (browser.Document == null) return;
                browser.Document.InvokeScript(function, args);
            });
        }

        #endregion
    }
}

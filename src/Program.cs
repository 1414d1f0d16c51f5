/*
 * Starts the application. It fixes the application and main-thread culture to en-US and updates
 * the login date through the database singleton. It then runs MainForm until it closes, and
 * finally calls Utility.RemovingAsset and disposes the logger.
 */
using System;
using System.Windows.Forms;
using SelvoNo.Class;

namespace SelvoNo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            System.Globalization.CultureInfo newCulture = new System.Globalization.CultureInfo("en-US");
            Application.CurrentCulture = newCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;

            SelvoNo.Class.DBUtility.getInstance().UpdateLoginDate();

            Application.Run(new MainForm());
            Utility.RemovingAsset();
            Logger.GetLogger().dispose();
        }
    }
}

/*
 * Decides whether the program may run by comparing the machine serial from Hardware.GetSerial with
 * copies kept in user settings and in the database, then validating the stored license through
 * LicenseTerms. Activate validates a newly entered key and records it through DBUtility. On
 * success both publish the license end date to Utility.ExpiredDate.
 */
using System;
using System.Data;

namespace SelvoNo.Class
{
    public class AppLicense
    {
        AppLicense()
        { }

        /// <summary>
        /// Single shared instance created with the type; the private constructor keeps other code
        /// from creating more.
        /// </summary>
        private static readonly AppLicense _appLicense = new AppLicense();

        public static AppLicense GetLicense()
        {
            return _appLicense;
        }

        /// <summary>
        /// Returns true when licensed, false with a reason in Msg, or null when the clock reads
        /// earlier than the stored LoginDate. A settings mismatch saves the new serial before
        /// failing, so the next call reaches the database comparison, which updates its row and
        /// fails once more.
        /// </summary>
        public bool? Check(ref string Msg)
        {
            string SerialNumber = Hardware.GetSerial();
            if (Properties.Settings.Default.ProductSerial != "")
            {
                if (SerialNumber != Properties.Settings.Default.ProductSerial)
                {
                    Properties.Settings.Default.ProductSerial = SerialNumber;
                    Properties.Settings.Default.Save();
                    Msg = AppDictionary.pnlSplash.License.Message.CopiedApp;
                    return false;
                }
            }
            else
            {
                // First run: the empty setting is filled and checking continues.
                Properties.Settings.Default.ProductSerial = SerialNumber;
                Properties.Settings.Default.Save();
            }

            DataRow dr = DBUtility.getInstance().GetProductSerial();
            if (dr == null)
            {
                DBUtility.getInstance().AddProductSerial(SerialNumber);
                Msg = AppDictionary.pnlSplash.License.Message.NeedActive;
                return false;
            }

            if (dr["Serial"].ToString() != SerialNumber)
            {
                DBUtility.getInstance().UpdateProductSerial(SerialNumber);
                Msg = AppDictionary.pnlSplash.License.Message.CopiedApp;
                return false;
            }
            else
            {
                if (string.IsNullOrEmpty(dr["License"].ToString()))
                {
                    Msg = AppDictionary.pnlSplash.License.Message.NeedActive;
                    return false;
                }

                try
                {
                    DateTime LoginDate = Utility.GetDateTime(dr["LoginDate"].ToString());
                    DateTime Now = Utility.GetDateTime();
                    // A current time before the last recorded login returns null rather than
                    // false, asking for the system clock to be corrected.
                    if ((Now - LoginDate).TotalSeconds < 0)
                    {
                        Msg = AppDictionary.Public.Message.CorrectWindowsTime;
                        return null;
                    }

                    LicenseTerms LT = new LicenseTerms();
                    LT.ProductSerial = Properties.Settings.Default.ProductSerial;
                    LT.License = dr["License"].ToString();
                    // Passing false judges expiry against local time, never the online date.
                    bool IsValidate = LT.CheckValidate(false, ref Msg);
                    if (!IsValidate) return false;

                    if ((LT.EndDate.Date - Now.Date).TotalDays < 0)
                    {
                        Msg = AppDictionary.pnlSplash.License.Message.ExpiredApp;
                        return false;
                    }
                    Utility.ExpiredDate = LT.EndDate.Date;
                    return true;
                }
                catch (Exception ex)
                {
                    // Any parse or validation exception is reported as a copied install.
                    Logger.GetLogger().WriteLog(ex, "License");
                    Msg = AppDictionary.pnlSplash.License.Message.CopiedApp;
                    return false;
                }
            }
        }

        public bool Activate(string License, ref string Msg)
        {
            LicenseTerms LT = new LicenseTerms();
            LT.ProductSerial = Properties.Settings.Default.ProductSerial;
            LT.License = License;
            // Passing true checks a non-offline key against the online date, so activation fails
            // without Internet access.
            bool IsValidate = LT.CheckValidate(true, ref Msg);
            if (!IsValidate) return false;

            // Msg is set before the database write, so it reads as activated even when
            // ActivateProduct returns false.
            Msg = AppDictionary.pnlSplash.License.Message.Activated;
            Utility.ExpiredDate = LT.EndDate;
            return DBUtility.getInstance().ActivateProduct(License, LT.StartDate, LT.EndDate);
        }
    }
}

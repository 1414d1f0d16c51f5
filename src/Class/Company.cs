/*
 * Loads the company name and logo, along with the IDs of their stored records, from DBUtility when
 * constructed. Saving sends those IDs with the new values, and the object then reloads itself.
 */
using System.Drawing;

namespace SelvoNo.Class
{
    public class Company
    {
        private int? _nameID = null;
        private int? _logoID = null;

        private string _companyName = null;
        private Image _logo = null;

        public string CompanyName
        {
            get
            {
                return _companyName;
            }
        }
        public Image Logo
        {
            get
            {
                return _logo;
            }
        }

        public Company()
        {
            Load();
        }

        private void Load()
        {
            DBUtility.getInstance().GetCompanyInfo(ref _nameID, ref _companyName, ref _logoID, ref _logo);
        }

        public bool SaveCompanyInfo(string companyName, Image logo)
        {
            bool result = DBUtility.getInstance().SaveCompanyInfo(_nameID, companyName, _logoID, logo);
            // Reloading only after a successful save means a failed save leaves the properties at
            // the last loaded values.
            if (result) Load();
            return result;
        }
    }
}

/*
 * Holds the logged-in user's identity, credentials, profile and role as read-only properties. When
 * constructed, it records whether it replaces a different user already held in Utility.UserInfo.
 */
namespace SelvoNo.Class
{
    public class User
    {
        private string _UserID;
        private string _UserName;
        private string _Password;
        private string _Name;
        private string _Position;
        private string _Role;
        private bool _newLogin;

        public string UserID
        {
            get { return _UserID; }
        }
        public string UserName
        {
            get { return _UserName; }
        }
        public string Password
        {
            get { return _Password; }
        }
        public string Name
        {
            get { return _Name; }
        }
        public string Position
        {
            get { return _Position; }
        }
        public string Role
        {
            get { return _Role; }
        }
        public bool IsAdmin
        {
            get
            {
                // The role comparison ignores case, so "Admin" and "ADMIN" both count; a null role
                // throws.
                if (_Role.ToLower() == "admin") return true;
                return false;
            }
        }
        public bool newLogin
        {
            get { return _newLogin; }
        }

        public User(string ID, string UserName, string Password, string Name, string Position, string Role)
        {
            _newLogin = false;
            // newLogin is true only when a user is already set in Utility.UserInfo and has a
            // different ID. It stays false for the first login and when the same user logs in
            // again.
            if (Utility.UserInfo != null && Utility.UserInfo.UserID != ID)
            {
                _newLogin = true;
            }

            _UserID = ID;
            _Name = Name;
            _Position = Position;
            _UserName = UserName;
            _Password = Password;
            _Role = Role;
        }

        /// <summary>
        /// Changes only the in-memory name and position; nothing is saved.
        /// </summary>
        public void Update(string Name, string Position)
        {
            _Name = Name;
            _Position = Position;
        }
    }

}

// Stand-in for Microsoft Access as a COM server ("Access.Application") over SQLite (Mono.Data.Sqlite):
// Mono has no COM, and in this build an Access database file is a SQLite file.
// Microsoft.VisualBasic.Interaction.CreateObject("Access.Application") under Mono creates the class of
// the program marked with that ProgId, which is this one. Only what DBBase.TransferToAccess uses:
// OpenCurrentDatabase, DoCmd.TransferText (a delimited import, see AccessDoCmd), CloseCurrentDatabase
// and Quit.
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Access;
using Mono.Data.Sqlite;

namespace SelvoNo.Stubs
{
    [ComVisible(true)]
    [ProgId("Access.Application")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class AccessApplication : Application
    {
        private readonly AccessDoCmd doCmd;
        private SqliteConnection current;

        public AccessApplication()
        {
            doCmd = new AccessDoCmd(this);
        }

        /// <summary>
        /// Opens the SQLite file (a backslash in the path becomes '/'); exclusive mode and password are
        /// ignored. A missing file is an error, as in Access.
        /// </summary>
        public void OpenCurrentDatabase(string filepath, bool Exclusive = false, string bstrPassword = "")
        {
            if (string.IsNullOrEmpty(filepath))
                throw new ArgumentException("No database file given.", "filepath");
            string path = filepath.Replace('\\', '/');
            if (!File.Exists(path))
                throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            CloseCurrentDatabase();
            SqliteConnection c = new SqliteConnection("Data Source=" + path + ";Version=3;FailIfMissing=True;Default Timeout=30");
            c.Open();
            current = c;
        }

        public void CloseCurrentDatabase()
        {
            SqliteConnection c = current;
            current = null;
            if (c != null)
            {
                c.Close();
                c.Dispose();
            }
        }

        /// <summary>Closes the database; every import is already committed, so the option changes nothing.</summary>
        public void Quit(AcQuitOption Option = AcQuitOption.acQuitSaveAll)
        {
            CloseCurrentDatabase();
        }

        public DoCmd DoCmd
        {
            get { return doCmd; }
        }

        internal SqliteConnection CurrentDatabase
        {
            get
            {
                if (current == null)
                    throw new InvalidOperationException("There is no current database.");
                return current;
            }
        }
    }
}

using System;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;
using SelvoNo.Class;

namespace SelvoNo.Tests
{
    /// <summary>
    /// The program keeps its application database in the working directory and holds it in
    /// singletons, so every test of a run shares one fresh working directory made here.
    /// </summary>
    public static class TestEnvironment
    {
        private static string folder;

        public static string BinFolder
        {
            get { return Path.GetDirectoryName(typeof(TestEnvironment).Assembly.Location); }
        }

        public static string Folder
        {
            get
            {
                if (folder == null)
                {
                    string path = Path.Combine(Path.GetTempPath(), "SelvoNoTests-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(path);
                    Environment.CurrentDirectory = path;
                    ExecuteScript(Path.Combine(path, "WRGdb.efdb"), File.ReadAllText(Path.Combine(BinFolder, "WRGdb.sql")));
                    folder = path;
                }
                return folder;
            }
        }

        public static string NewPath(string extension)
        {
            return Path.Combine(Folder, Guid.NewGuid().ToString("N") + extension);
        }

        public static void ExecuteScript(string dbPath, string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + dbPath + ";Version=3;"))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                    command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Registers the user when needed and logs in, as the splash does.
        /// </summary>
        public static User LogIn(string userName, string password = "secret", string name = "Test User")
        {
            string unused = Folder;
            if (DBUtility.getInstance().ValidUserName(userName))
                DBUtility.getInstance().SaveUser("", name, "Engineer", userName, password, "Admin");
            if (!DBUtility.getInstance().Login(userName, password))
                throw new InvalidOperationException("login failed for " + userName);
            return Utility.UserInfo;
        }

        /// <summary>
        /// The display units as a user sets them in Settings: Meter, Bar, ° F, Kg, Meter/Min.
        /// </summary>
        public static Metrics DisplayUnits()
        {
            Metrics units = new Metrics();
            units.Depth = new Metric { Title = "Meter" };
            units.Pressure = new Metric { Title = "Bar" };
            units.Temperature = new Metric { Title = "° F" };
            units.Tension = new Metric { Title = "Kg" };
            units.Speed = new Metric { Title = "Meter/Min" };
            return units;
        }

        /// <summary>
        /// A winch-pilot log: one row a second from the start time.
        /// </summary>
        public static string WinchPilotFile(DateTime start, int rows)
        {
            string path = NewPath(".mdb");
            StringBuilder sql = new StringBuilder("CREATE TABLE Data (Time TEXT, Depth REAL, Speed REAL, Tension REAL);");
            for (int i = 0; i < rows; i++)
                sql.AppendFormat(System.Globalization.CultureInfo.InvariantCulture,
                    "INSERT INTO Data VALUES ('{0:yyyy-MM-dd HH:mm:ss}', {1}, {2}, {3});", start.AddSeconds(i), 100 + i * 2.5, 1.5, 500 + i);
            ExecuteScript(path, sql.ToString());
            return path;
        }

        /// <summary>
        /// The three files a gauge export writes, in the shared formats: a .cal whose pressure and
        /// temperature decode as raw * 0.01, one .inf snapshot and a .cmp of samples two ticks
        /// apart (raw pressure 100000 + 1000 i, raw temperature 2500 + 10 i). Returns .cal, .inf,
        /// .cmp.
        /// </summary>
        public static string[] SensorFiles(int samples)
        {
            string name = NewPath("");
            byte[] cal = new byte[256];
            WriteCalibration(cal, 24, 1);
            WriteCalibration(cal, 140, 2);
            File.WriteAllBytes(name + ".cal", cal);

            byte[] inf = new byte[150];
            Encoding.ASCII.GetBytes("MQG").CopyTo(inf, 28 + 16);
            Encoding.ASCII.GetBytes("SIM-TEST").CopyTo(inf, 28 + 34);
            File.WriteAllBytes(name + ".inf", inf);

            using (BinaryWriter writer = new BinaryWriter(File.Create(name + ".cmp")))
                for (int i = 0; i < samples; i++)
                {
                    writer.Write((uint)(16 + 16 * i));
                    writer.Write((uint)(100000 + 1000 * i));
                    writer.Write((uint)(2500 + 10 * i));
                }
            return new[] { name + ".cal", name + ".inf", name + ".cmp" };
        }

        private static void WriteCalibration(byte[] cal, int offset, byte category)
        {
            cal[offset] = category;
            BitConverter.GetBytes(0.01f).CopyTo(cal, offset + 4);
        }
    }
}

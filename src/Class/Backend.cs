/*
 * Wraps the exported functions of a native library through platform invoke and turns their results
 * into managed values. Each native call returns a pointer to an ANSI string, which ResultToString
 * copies into a managed string. Most wrappers then parse that string as JSON into a DataResult,
 * which holds a message code, a description and a table of column names and string rows. The
 * wrappers keep no fields, so any state between calls lives inside the native library.
 */
using System;
using System.Linq;

using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace SelvoNo.Class
{
    public static class Backend
    {
        /// <summary>
        /// Every import uses the stdcall convention and CharSet.Ansi, so string arguments go to the
        /// library as single-byte ANSI text.
        /// </summary>
        [DllImport(@"Backend_x86.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr g_BACKEND_Test([MarshalAs(UnmanagedType.LPStr)] string Test);

        [DllImport(@"Backend_x86.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr g_BACKEND_Initialize();

        [DllImport(@"Backend_x86.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void g_BACKEND_Release();

        [DllImport(@"Backend_x86.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr g_BACKEND_Register_Wireline([MarshalAs(UnmanagedType.LPStr)] string Mdb);

        /// <summary>
        /// Cmp and Cal have no MarshalAs attribute, but CharSet.Ansi still marshals them as ANSI
        /// strings, the same as Inf.
        /// </summary>
        [DllImport(@"Backend_x86.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr g_BACKEND_Register_Sensor([MarshalAs(UnmanagedType.LPStr)] string Inf, string Cmp, string Cal);

        [DllImport(@"Backend_x86.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr g_BACKEND_Read_Data();

        [DllImport(@"Backend_x86.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr g_BACKEND_Read_Info();

        [DllImport(@"Backend_x86.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr g_BACKEND_Read_Tags();

        [DllImport(@"Backend_x86.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr g_BACKEND_Read_Regions();

        [DllImport(@"Backend_x86.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr g_BACKEND_Read_Steps();


        /// <summary>
        /// PtrToStringAnsi reads bytes up to the first null terminator and gives null for a zero
        /// pointer.
        /// </summary>
        private static string ResultToString(IntPtr Result)
        {
            string Return = Marshal.PtrToStringAnsi(Result); // copy the returning result from unmanaged memory to managed memory
            return Return;
        }

        /// <summary>
        /// Holds the table payload. Newtonsoft fills these properties by JSON property name,
        /// matching names without regard to case.
        /// </summary>
        public class RetValue
        {
            public string[] ColumnDefs { get; set; }
            public string[][] Data { get; set; }
        }

        /// <summary>
        /// Common envelope for every JSON reply. A field missing from the JSON leaves its property
        /// at the default value, null or 0.
        /// </summary>
        public class DataResult
        {
            public Int32 MessageCode { get; set; }
            public string MessageDescription { get; set; }
            public RetValue ReturnValue { get; set; }
        }


        #region Exported Function
        public static bool Test()
        {
            string TestMessage = ResultToString(g_BACKEND_Test("test"));
            
            return true;
        }

        /// <summary>
        /// Unlike the Register and Read wrappers, this returns the native string as it comes,
        /// without parsing it as JSON.
        /// </summary>
        public static string Initialize()
        {
            string Test = ResultToString(g_BACKEND_Initialize());
            return Test;
        }

        /// <summary>
        /// The native function returns nothing, so this call reports no status to the caller.
        /// </summary>
        public static void Release()
        {
            g_BACKEND_Release();
        }

        /// <summary>
        /// The path is passed through unchanged, and the native reply is parsed into a DataResult.
        /// </summary>
        public static DataResult RegisterWireline(string FilePath)
        {
            string Register = ResultToString(g_BACKEND_Register_Wireline(FilePath));
            DataResult MessageData = JsonConvert.DeserializeObject<DataResult>(Register);

            return MessageData;
        }

        public static DataResult RegisterSensor(string InfoPath, string DataPath, string CalibrationPath)
        {
            string Register = ResultToString(g_BACKEND_Register_Sensor(InfoPath, DataPath, CalibrationPath));
            DataResult MessageData = JsonConvert.DeserializeObject<DataResult>(Register);

            return MessageData;
        }

        /// <summary>
        /// This wrapper and the other Read wrappers take no arguments, so what they return depends
        /// only on state held inside the native library.
        /// </summary>
        public static DataResult ReadData()
        {
            string Register = ResultToString(g_BACKEND_Read_Data());
            DataResult MessageData = JsonConvert.DeserializeObject<DataResult>(Register);

            return MessageData;
        }

        public static DataResult ReadRegions()
        {
            string Register = ResultToString(g_BACKEND_Read_Regions());
            DataResult MessageData = JsonConvert.DeserializeObject<DataResult>(Register);

            return MessageData;
        }

        public static DataResult ReadInfo()
        {
            string Register = ResultToString(g_BACKEND_Read_Info());
            DataResult MessageData = JsonConvert.DeserializeObject<DataResult>(Register);

            return MessageData;
        }

        public static DataResult ReadTags()
        {
            string Register = ResultToString(g_BACKEND_Read_Tags());
            DataResult MessageData = JsonConvert.DeserializeObject<DataResult>(Register);

            return MessageData;
        }
                
        public static DataResult ReadSteps()
        {
            string Register = ResultToString(g_BACKEND_Read_Steps());
            DataResult MessageData = JsonConvert.DeserializeObject<DataResult>(Register);

            return MessageData;
        }
        #endregion
    }
}

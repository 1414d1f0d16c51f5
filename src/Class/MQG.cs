/*
 * Drives a sampling device through a native library: it finds the device's serial port, checks the
 * device, starts, stops and erases jobs, exports a finished job to files, and upgrades firmware in
 * boot mode. Native calls return pointers to packed blocks, which are copied into the nested
 * sequential classes, and a read of the library's error code after each call decides whether the
 * result is kept. A thread-pool timer polls the device status and raises CheckedStatus. While a
 * job runs, the poll takes info snapshots at state changes and stores them through DBUtility.
 * Methods that issue device commands first stop that timer and restart it afterwards, so a poll
 * never runs alongside them; Inits must run before anything that logs.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Management;
using MetroFramework.Forms;
using MetroFramework.Controls;
using SelvoNo.Class;
using SelvoNo.Class.Events;

namespace SelvoNo.Class
{
    public class MQG
    {
        /// <summary>
        /// All imports use ANSI strings and StdCall, except g_MQG_Shutdown, which is declared
        /// Cdecl. Imports that return IntPtr hand back library-owned memory, which is read through
        /// PtrToStructureSafe or Marshal.PtrToStringAnsi and is never freed in this class.
        /// </summary>
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Init")]
        static private extern void g_MQG_Init();
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "g_MQG_Shutdown")]
        static private extern void g_MQG_Shutdown();
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Error_Code")]
        static private extern int g_MQG_Error_Code();
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Error_String")]
        static private extern IntPtr g_MQG_Error_String();
        /// <summary>
        /// Connect passes Direction, which is +1 or -1, and reads the result as a port name such as
        /// "COM 5"; an empty result means no port was found, and the error string then says why.
        /// </summary>
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Switch_Port")]
        static private extern IntPtr g_MQG_Switch_Port(int Delta);
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Read_Device_Status")]
        static private extern IntPtr g_MQG_Read_Device_Status();
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Write_Device_Info")]
        static private extern void g_MQG_Write_Device_Info(device_info DevInfo);
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Read_Device_Info")]
        static private extern IntPtr g_MQG_Read_Device_Info();
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Write_Operation_Info")]
        static private extern void g_MQG_Write_Operation_Info(operation_info OprInfo);
        /// <summary>
        /// Every caller in this class passes MQG_PASS_CODE here rather than a job's operation key.
        /// </summary>
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Read_Operation_Info")]
        static private extern IntPtr g_MQG_Read_Operation_Info(uint OpKey);
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Read_Sensor")]
        static private extern IntPtr g_MQG_Read_Sensor();
        /// <summary>
        /// Export passes the job's MemoryStart and a size of 0, then collects the data in chunks
        /// through g_MQG_Export.
        /// </summary>
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Read_Flash")]
        static private extern void g_MQG_Read_Flash(uint Address, int Size);
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Write_Flash")]
        static private extern void g_MQG_Write_Flash(byte[] Buffer, int Size);
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Bootloader_Init")]
        static private extern void g_MQG_Bootloader_Init();
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Bootloader_Exit")]
        static private extern void g_MQG_Bootloader_Exit();
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Bootloader_Status")]
        static private extern IntPtr g_MQG_Bootloader_Status();
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Upgrade")]
        static private extern void g_MQG_Upgrade(string FName);
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Scan")]
        static private extern void g_MQG_Scan();
        /// <summary>
        /// Takes a pointer to a job_specs block that Start allocates, fills and frees around the
        /// call.
        /// </summary>
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Start")]
        static private extern bool g_MQG_Start(IntPtr Specs);
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Stop")]        
        static private extern bool g_MQG_Stop(uint OpKey);
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Erase")]
        static private extern void g_MQG_Erase();
        /// <summary>
        /// Fills the caller's buffer and returns the number of bytes written; Export treats 0 as
        /// the end of the data.
        /// </summary>
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Export")]
        static private extern int g_MQG_Export([Out] byte[] Destination);
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Extract")]
        static private extern int g_MQG_Extract(ref int Destination, ref int Source, int Size, sensor_info Sensor, job_specs Specs);
        /// <summary>
        /// Decodes raw pressure and temperature counts with one calibration block and its
        /// coefficient array; ReadDeviceData keeps the result only when it is finite.
        /// </summary>
        [DllImport("LIBMQG_DotNet.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "g_MQG_Decode")]
        static private extern float g_MQG_Decode(uint Xp, uint Xt, calibration_info Cal, int[] Coeff);

        /// <summary>
        /// The values 0 to 9 and 32 are compared with device_status.State. MQG_Disconnect is the
        /// value CurrentDeviceState reports when no status has been read yet.
        /// </summary>
        public enum  DeviceState : byte
        {
            MQG_Disconnect = 0x30,
            MQG_STATE_IDLE = 0,
            MQG_STATE_STARTED = 1,
            MQG_STATE_FAILED = 2,
            MQG_STATE_INITIAL = 3,
            MQG_STATE_ERASE = 4,
            MQG_STATE_STOPPED = 5,
            MQG_STATE_WSTART = 6,
            MQG_STATE_WSTOP = 7,
            MQG_STATE_CALINFO = 8,
            MQG_STATE_SCAN = 9,
            MQG_STATE_MEMORY = 32,
        }
        #region "Class Internal"

        /// <summary>
        /// Holds one job's timing as raw timer ticks, 32 per second, with second-based properties
        /// over them. A caller fills it for StartJob, or GetLastJob builds it from what the device
        /// reports.
        /// </summary>
        public class Job
        {
            /// <summary>
            /// Starts as true, but GetLastJob sets it from the device's count and CheckOwner then
            /// overwrites it from the database row.
            /// </summary>
            public bool Finished = true;
            public DateTime? StartDate { get; set; }
            /// <summary>
            /// Set by StartJob from CurrentOperationKey, or by GetLastJob from the device's last
            /// job.
            /// </summary>
            public uint OperationKey;
            /// <summary>
            /// Set only by GetLastJob, and only for a job with a finite count; otherwise it stays
            /// 0. Export reads flash from this address.
            /// </summary>
            public uint MemoryStart;
            public uint _Delay;
            public uint _Period;
            /// <summary>
            /// The Count property stores 0 as UInt32.MaxValue, and reading UInt32.MaxValue back
            /// gives 0.
            /// </summary>
            public uint _Count;
            public uint _GateTime;
            public bool IsMyJob { get; set; }

            #region "Properties"

            /// <summary>
            /// Converts between seconds and ticks. For example, 2.5 s becomes 80 ticks; 0.1 s
            /// becomes 3.2, which the uint cast truncates to 3 ticks, read back as 0.09375 s.
            /// </summary>
            public double Delay
            {
                get { return (double)_Delay / MQG_TIMER_FREQUENCY; }
                set { _Delay = (uint)(value * MQG_TIMER_FREQUENCY); }
            }
            public double Period
            {
                get { return (double)_Period / MQG_TIMER_FREQUENCY; }
                set { _Period = (uint)(value * MQG_TIMER_FREQUENCY); }
            }
            /// <summary>
            /// Ticks per second. A field initializer runs before the constructor, so the properties
            /// above can use this value even though it is declared after them.
            /// </summary>
            private uint MQG_TIMER_FREQUENCY = 32;
            /// <summary>
            /// Milliseconds per tick: 1000 / 32 = 31.25.
            /// </summary>
            public double MQG_TIMER_PERIOD
            {
                get { return 1000.0 / MQG_TIMER_FREQUENCY; }
            }
            public Int32 Count
            {
                get { return (Int32)(_Count == UInt32.MaxValue ? 0 : _Count); }
                // The unchecked cast turns -1 into UInt32.MaxValue; any other negative value also
                // wraps to a large uint.
                set { _Count = (uint)(value == 0 ? -1 : value); }
            }
            #endregion

            #region "Methods"
            /// <summary>
            /// Clamps the timing before the values are sent to the device. Delay is at least 16
            /// ticks (500 ms). Gate time is period - 1 when the period is 32 ticks or less,
            /// otherwise 32 ticks, and is then kept between 4 and 64 ticks (125 ms to 2 s). The
            /// period is raised until it exceeds the gate time. Example: a period of 3 gives gate 2
            /// (62.5 ms), which is raised to 4, so the period becomes 5. A period of 100 gives gate
            /// 32 (1000 ms) and stays at 100.
            /// </summary>
            public void Validating()
            {
                // uint times double gives a double, so the millisecond comparison cannot overflow.
                if (_Delay * MQG_TIMER_PERIOD < 500)
                {
                    _Delay = (uint)(0.5 * MQG_TIMER_FREQUENCY);
                }

                // With _Period 0, the uint subtraction wraps to UInt32.MaxValue. The 2000 ms check
                // below then cuts it to 64 ticks, and the period becomes 65.
                _GateTime = (_Period <= MQG_TIMER_FREQUENCY) ? (_Period - 1) : MQG_TIMER_FREQUENCY;
                if (_GateTime * MQG_TIMER_PERIOD < 125)
                {
                    _GateTime = (uint)(0.125 * MQG_TIMER_FREQUENCY);
                }
                if (_GateTime * MQG_TIMER_PERIOD > 2000)
                {
                    _GateTime = (uint)(2.0 * MQG_TIMER_FREQUENCY);
                }
                // The device needs the gate to close before the next period starts, so the period
                // becomes exactly one tick longer than the gate.
                if (!(_GateTime < _Period))
                {
                    _Period = _GateTime + 1;
                }
            }
            /// <summary>
            /// Looks up OperationKey in the local database. No row means the job was not recorded
            /// on this computer, so IsMyJob and Finished are false. A row gives the start date,
            /// IsMyJob true, and Finished true when the row has an EndDate.
            /// </summary>
            public void CheckOwner()
            {
                DataRow dr = DBUtility.getInstance().GetJobInfo(OperationKey); 
                if (dr == null) { IsMyJob = false;  Finished = false; }
                else
                {
                    StartDate = Utility.GetDateTime(dr["StartDate"].ToString());
                    IsMyJob = true; 
                    Finished = !string.IsNullOrEmpty(dr["EndDate"].ToString());
                }
            }
            #endregion
        }

        /// <summary>
        /// Pack = 1 makes the managed layout match the native block byte for byte: 1 + 6×4 + 1 + 2
        /// = 28 bytes. ReadInfo and the .inf parser rely on this size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential , Pack = 1)]
        public class device_status
        {
            public byte State;
            public uint Error;
            /// <summary>
            /// Raw counts, not physical units; ReadDeviceData turns them into pressure and
            /// temperature with g_MQG_Decode.
            /// </summary>
            public uint Pressure;
            public uint Temperature;
            /// <summary>
            /// In timer ticks. CheckStatusElapsed divides by 32 to get seconds, while
            /// IsSamplingMode returns it as it is.
            /// </summary>
            public uint Global_Time;
            public uint Memory_Address;
            public uint Stop_Time;
            public byte Bad_Clusters;
            public ushort Battery_Voltage;
        }

        /// <summary>
        /// The ByValTStr fields are fixed-width ANSI buffers, so each holds at most SizeConst - 1
        /// characters and ends at the first null. The block is 66 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential , Pack = 1)]
        public class device_info
        {
            [MarshalAs(UnmanagedType.ByValTStr , SizeConst = 16)]
            public string Manufacturer;
            [MarshalAs(UnmanagedType.ByValTStr , SizeConst = 8)]
            public string Device;
            [MarshalAs(UnmanagedType.ByValTStr , SizeConst = 6)]
            public string Version;
            public uint Production_Date;
            [MarshalAs(UnmanagedType.ByValTStr , SizeConst = 16)]
            public string Serial_Number;
            public uint Memory_Size;
            public ushort Voltage_Min;
            public ushort Voltage_Max;
            public uint Current_Consumption;
            public ushort Operating_Temperature_Min;
            public ushort Operating_Temperature_Max;
        }

        /// <summary>
        /// 16 bytes packed. Being a class, it is passed to g_MQG_Decode as a pointer to this
        /// layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential , Pack = 1)]
        class calibration_info
        {
            public byte Category;
            public byte Prescale;
            public sbyte N1;
            public sbyte N2;
            public float S1;
            public float S2;
            public Int32 Offset;
        }

        /// <summary>
        /// The sensor's calibration block. It comes from the device through g_MQG_Read_Sensor, from
        /// a .cal file, or from bytes kept in the database, and CheckSensorInfo converts it back to
        /// bytes to store it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential , Pack = 1)]
        class sensor_info
        {
            public ushort File_Type;
            public ushort Version;
            public uint SerNo;
            [MarshalAs(UnmanagedType.ByValTStr , SizeConst = 8)]
            public string PortNo;
            public uint CalDate;
            public sbyte PMin;
            public sbyte PMax;
            public sbyte TMin;
            public sbyte TMax;
            public calibration_info CalP;
            /// <summary>
            /// The fixed counts set the marshaled layout; the two coefficient arrays are passed to
            /// g_MQG_Decode together with their calibration blocks.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public Int32[] CoeffP;
            public calibration_info CalT;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public Int32[] CoeffT;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] End_Of_File;
            public byte Checksum;
        }

        /// <summary>
        /// Six uints, 24 bytes, with all times in ticks. StartJob builds one for g_MQG_Start, and
        /// the device reports one back as operation_info.Last_Job.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class job_specs
        {
            public uint Delay;
            public uint Period;
            public uint Gate_Time;
            public uint Count;
            public uint Memory_Start;
            /// <summary>
            /// GetLastJob reads a key of 0 as "no job on the device".
            /// </summary>
            public uint Operation_Key;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class operation_info
        {
            /// <summary>
            /// Marshaled inline as the first 24 bytes of the block.
            /// </summary>
            public job_specs Last_Job;
            public uint Operation_Counter;
            public uint Write_Cycle_Counter;
            public uint Reset_Counter;
            public uint Battery_Voltage;
            public uint Stop_Address;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public float[] Crystal_Compensation;
        }

        /// <summary>
        /// Returned by the bootloader. Upgrade compares Current_Address with Application_Size to
        /// measure progress.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        class boot_state
        {
            /// <summary>
            /// Four bytes hold at most three characters, so "MQG", which IsBootMode checks for,
            /// just fits.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
            public string Device_Name;
            public ushort Version;
            public ushort Page_Size;
            public ushort Page_Count;
            public ushort Application_Size;
            public ushort Current_Address;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public ushort[] Reserved;
        }

        #endregion

        #region "Events"
        /// <summary>
        /// Raised from a thread-pool thread, so a WinForms handler must switch to the UI thread
        /// before it touches controls.
        /// </summary>
        public event CheckStatusEventHandler CheckedStatus;
        public delegate void CheckStatusEventHandler(object sender, DeviceStateArgs e);
        public event UpgradeStatusEventHandler UpgradingStatus;
        public delegate void UpgradeStatusEventHandler(object sender, UpgradeArgs e);
        /// <summary>
        /// Raised when the last end snapshot has been stored and LastJob reloaded, on the polling
        /// thread and while statusLock is still held.
        /// </summary>
        public event FinishJobEventHandler FinishedJob;
        public delegate void FinishJobEventHandler();
        #endregion

        #region "Variables"
        /// <summary>
        /// 0 means no port is selected; Connect sets it from the port name's number.
        /// </summary>
        private int     COM_Port;
        /// <summary>
        /// Search direction passed to g_MQG_Switch_Port; Connect flips it between 1 and -1.
        /// </summary>
        private int     Direction;
        private string  PortName;
        private string  SerialNumber;
        /// <summary>
        /// null when the device reports no job; set by GetLastJob and cleared by a successful
        /// Erase.
        /// </summary>
        public  Job     LastJob;
        private bool Connected;
        /// <summary>
        /// Turns on the snapshot steps in CheckStatus. Start and GetLastJob set it, and the poll
        /// clears it once the final end snapshot is stored.
        /// </summary>
        private bool JobStarted = false;
        /// <summary>
        /// Passed as the key argument of g_MQG_Read_Operation_Info.
        /// </summary>
        private uint MQG_PASS_CODE = 0xA2CD1958;
        private uint MQG_TIMER_FREQUENCY = 32;
        /// <summary>
        /// Connect tries at most seven ports, and turns the search around after NumTry / 2 = 3
        /// empty results.
        /// </summary>
        private int NumTry = 7;
        /// <summary>
        /// Filled by CheckSensorInfo. ReadDeviceData reads its calibration blocks, so
        /// CheckSensorInfo must have filled it first.
        /// </summary>
        private sensor_info SensorInfo;

        /// <summary>
        /// Each snapshot joins the status, info and operation blocks from ReadInfo. Start1 and End1
        /// are taken at the start and stop commands, Start2 and End2 when a poll sees WSTART or
        /// WSTOP, and Start3 and End3 when it then sees STARTED or IDLE. They go to the database in
        /// that order, and Export writes them out in the same order.
        /// </summary>
        private byte[]  InfoStart1;
        private byte[]  InfoStart2;
        private byte[]  InfoStart3;
        private byte[] InfoEnd1;
        private byte[] InfoEnd2;
        private byte[] InfoEnd3;
        #endregion

        #region "Properties"
        public bool IsConnected { get { return Connected; } }
        /// <summary>
        /// Holds the text from the latest parameterless IsValidateResult or from Connect; it is
        /// empty after a successful check.
        /// </summary>
        public string Message { get { return Msg; } }
        private string Msg;
        public string DeviceName { get { return _DeviceName; } }
        public string Version { get { return _Version; } }
        public int COMPort { get { return COM_Port; } }

        public DeviceState CurrentDeviceState
        { 
            get 
            {                 
                // LastState changes only on a successful poll, so after failed reads this still
                // reports the last state read, until Connected goes false.
                return (LastState == null) ? DeviceState.MQG_Disconnect : (DeviceState) LastState.State;
            } 
        }
        private string _DeviceName;
        private string _Version;
        private System.Threading.Timer tmr;
        public string CurrentDeviceStateText
        {
            get
            {
                // A State byte outside the enum falls to "Unknown".
                switch (CurrentDeviceState)
	            {
                    case DeviceState.MQG_Disconnect:
                        return "Disconnected";
                    case DeviceState.MQG_STATE_IDLE:
                        return "Device is in IDLE state";
                    case DeviceState.MQG_STATE_STARTED:
                        return "Device is taking samples";
                    case DeviceState.MQG_STATE_FAILED:
                        return "Device is damaged";
                    case DeviceState.MQG_STATE_INITIAL:
                        return "Device is being initialized";
                    case DeviceState.MQG_STATE_ERASE:
                        return "Device is being erased";
                    case DeviceState.MQG_STATE_STOPPED:
                        return "Device is waiting to receive Stop";
                    case DeviceState.MQG_STATE_WSTART:
                        return "Device is waiting for Start trigger";
                    case DeviceState.MQG_STATE_WSTOP:
                        return "Device is waiting for Stop trigger";
                    case DeviceState.MQG_STATE_CALINFO:
                        return "Device is reading sensor info block";
                    case DeviceState.MQG_STATE_SCAN:
                        return "Device is scanning itself";
                    case DeviceState.MQG_STATE_MEMORY:
                        return "Device is reading Flash Memory";
                    default:
                        return "Unknown";
	            }
            }
        }

        /// <summary>
        /// Replaced only when a poll succeeds; BeforeLastState keeps the previous poll's object.
        /// </summary>
        private device_status LastState;
        private device_status BeforeLastState;
        /// <summary>
        /// Set by CreateOperationKey or adopted from the device by GetLastJob. Stop sends it, and
        /// AddMessage with clearFile uses it as a file name.
        /// </summary>
        public uint CurrentOperationKey;
        /// <summary>
        /// Created in Inits, so calling AddMessage before Inits has run would dereference null.
        /// </summary>
        private List<string> lstMessage;

        /// <summary>
        ///  زمان شروع عملیات نمونه برداری
        /// </summary>
        private DateTime StartDate
        {
            get
            {               
                // Falls back to the current time when there is no last job or the database gave no
                // start date.
                return LastJob == null ? DateTime.Now : (LastJob.StartDate ?? DateTime.Now);                
            }
        }
        #endregion

        #region "Class Methods"
        private string ResultToString(IntPtr Result)
        {
            // PtrToStringAnsi returns null for a zero pointer, which Connect catches with
            // IsNullOrEmpty.
            return Marshal.PtrToStringAnsi(Result);
        }
        /// <summary>
        /// Next(1073741824) gives a value below 2^30. Shifted left by two it fills the upper 30
        /// bits, and the second draw (0 to 3) fills the low two. Example: v1 = 5 and v2 = 3 give 20
        /// | 3 = 23.
        /// </summary>
        private void CreateOperationKey()
        {
            Random rnd = new Random();
            uint v1 = (uint) rnd.Next(1073741824);
            uint v2 = (uint) rnd.Next(4);
            CurrentOperationKey = (v1 << 2) | v2;
        }

        /// <summary>
        /// Returns null for a zero pointer. Otherwise it reads each byte of the block once and
        /// discards it, then copies the whole block into a new T with PtrToStructure.
        /// </summary>
        private T PtrToStructureSafe<T>(IntPtr ptr) where T : class
        {
            #region "Check for empty string."                        
            if (ptr == IntPtr.Zero) 
                return null;
            #endregion

            #region "Get the size of data struct."
            var t = typeof(T);
            int size = Marshal.SizeOf(t);
            #endregion

            #region "Get data block from unmanaged memory."            
            for (int i = 0; i < size; i++)
                Marshal.ReadByte(ptr, i);
            #endregion

            #region "Convert Pointer structure to Data struct."
            return (T)Marshal.PtrToStructure(ptr, t);
            #endregion
        }
        /// <summary>
        /// Marshals the object's packed layout into a temporary unmanaged block and copies it into
        /// a managed array of Marshal.SizeOf(obj) bytes, for example 28 for a device_status. The
        /// array is what is returned.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return null;
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter bw = new BinaryWriter(ms);

                int size = Marshal.SizeOf(obj);
                IntPtr idm = Marshal.AllocHGlobal(size);

                // fDeleteOld is false because the block was just allocated and holds nothing to
                // free.
                Marshal.StructureToPtr(obj, idm, false);
                byte[] arr = Array.CreateInstance(typeof(byte), size) as byte[];
                Marshal.Copy(idm, arr, 0, arr.Length);

                bw.Write(arr);
                Marshal.FreeHGlobal(idm);
                ms.Close();
                return arr;
            }
        }
        /// <summary>
        /// Pins the array so the garbage collector cannot move it while PtrToStructure copies from
        /// it. The array must be at least the marshaled size of T.
        /// </summary>
        private T ByteArrayObject<T>(byte[] obj) where T : class
        {
            if (obj == null) return null;
            GCHandle gcHandle = GCHandle.Alloc(obj, GCHandleType.Pinned);
            T data = (T)Marshal.PtrToStructure(gcHandle.AddrOfPinnedObject(), typeof(T));
            gcHandle.Free();
            return data;
        }       

        /// <summary>
        /// Reads the library's current error code, so callers call it straight after the native
        /// call they want to check. A nonzero code returns false and the library's error text.
        /// </summary>
        private bool IsValidateResult(ref string msg)
        {
            if (g_MQG_Error_Code() != 0)
            {
                msg = ResultToString(g_MQG_Error_String());
                return false;
            }
            else
            { 
                msg = "";
                return true;
            }
        }

        /// <summary>
        /// Writes into Msg, so the Message property always shows the result of the latest check
        /// made this way.
        /// </summary>
        private bool IsValidateResult()
        {
            return IsValidateResult(ref Msg);
        }

        /// <summary>
        /// Keeps a timestamped copy in the list, in year/day/month order, but returns the text as
        /// it was passed; null stays null.
        /// </summary>
        private string AddMessage(string msg)
        {
            string _m = string.IsNullOrEmpty(msg) ? "" : msg.ToString();
            _m = string.Format("{0} - {1}", DateTime.Now.ToString("yyyy/dd/MM HH:mm:ss.fff"), _m);
            lstMessage.Add(_m);
            return msg;
        }

        public string GetMessages()
        {
            // Returns all logged lines, oldest first, one per line.
            return string.Join("\n" , lstMessage.ToArray());
        }

        /// <summary>
        /// With clearFile, deletes the text file named after CurrentOperationKey in
        /// Utility.appPath, then logs only to the list. Any exception, such as a locked file,
        /// returns "".
        /// </summary>
        private string AddMessage(string msg, bool clearFile)
        {
            try
            {
                if (clearFile && File.Exists(string.Format("{0}\\{1}.txt" , Utility.appPath , CurrentOperationKey)))
                    File.Delete(string.Format("{0}\\{1}.txt", Utility.appPath, CurrentOperationKey));

                AddMessage(msg);
                return msg;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Held while a poll reads the device and while the timer is disposed, so disposal waits
        /// for a running read to finish.
        /// </summary>
        private readonly object statusLock = new object();
        /// <summary>
        /// 1 while a tick is inside CheckStatusElapsed; only Interlocked.Exchange sets it.
        /// </summary>
        private int polling = 0;

        public void StartCheckStatusTimer()
        {
            int dueTime = 600;
            TimerCallback tcb = CheckStatusElapsed;
            // The first tick runs at once; the value named dueTime is used as the 600 ms period
            // between ticks.
            tmr = new System.Threading.Timer(tcb, null, 0, dueTime);
        }
        /// <summary>
        /// Waits for a status read in progress, so the caller's device calls never run beside it.
        /// </summary>
        public void StopCheckStatusTimer()
        {
            lock (statusLock)
            {
                if (tmr != null)
                {
                    tmr.Dispose();
                    tmr = null;
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The timer stops itself once CheckStatus decides the device
        /// is gone. Global_Time is divided by 32 to report whole seconds. A tick that comes while
        /// the previous poll still runs is dropped, and one queued before the timer stopped reads
        /// nothing.
        /// </summary>
        private void CheckStatusElapsed(Object state)
        {
            // Exchange sets the flag and returns its old value, so only one tick at a time gets
            // past this check.
            if (Interlocked.Exchange(ref polling, 1) == 1)
                return;
            try
            {
                string msg;
                lock (statusLock)
                {
                    // StopCheckStatusTimer nulls tmr under this same lock, so a tick that was
                    // already queued finds it null and returns.
                    if (tmr == null)
                        return;
                    msg = CheckStatus();
                }

                // Raised outside the lock. The time is integer division of ticks, so 3200 ticks
                // gives 100 s and 3231 also gives 100 s.
                if (CheckedStatus != null)
                    CheckedStatus(this, new DeviceStateArgs(Connected, CurrentDeviceState, CurrentDeviceStateText, LastState == null ? 0 : LastState.Global_Time / MQG_TIMER_FREQUENCY) );

                if (!Connected)
                {
                    // Called here, after the lock is released, because StopCheckStatusTimer takes
                    // the same lock.
                    StopCheckStatusTimer();
                }
            }
            finally
            {
                // Cleared in finally so a throwing handler or a read cannot leave every later tick
                // skipped.
                polling = 0;
            }
        }

        /// <summary>
        /// Counts consecutive failed status reads and resets on any success. With MaxTryCheck 10,
        /// failures 1 to 11 raise it to 11, and the 12th failure sees 11 &gt; 10 and declares the
        /// device gone, about 7 s at 600 ms per tick.
        /// </summary>
        private int tryCheck = 0;
        private int MaxTryCheck = 10;
        /// <summary>
        /// Reads the status once per tick. While a job is running, it takes each snapshot once, on
        /// the state that calls for it, and stores them. Then it records the new status or counts
        /// the failure.
        /// </summary>
        private string CheckStatus()
        {
            BeforeLastState = LastState == null ? null : LastState;            

            // addLog is false so that a read every 600 ms does not flood the message list.
            device_status state = ReadDeviceStatus(false);

            if (state != null)
            {
                tryCheck = 0;
                if (JobStarted)
                {
                    // The device is armed and waiting for its start trigger; the snapshot is taken
                    // only on the first such poll.
                    if (state.State == (int) DeviceState.MQG_STATE_WSTART)
                    {
                        if (InfoStart2 == null)
                        {
                            InfoStart2 = ReadInfo();
                        }
                    }

                    // Same for the stop trigger; End2 must exist before the IDLE step below will
                    // take End3.
                    if (state.State == (int)DeviceState.MQG_STATE_WSTOP)
                    {
                        if (InfoEnd2 == null)
                        {
                            InfoEnd2 = ReadInfo();
                        }
                    }
                    
                    if (state.State == (int)DeviceState.MQG_STATE_STARTED)
                    {
                        // Snapshot 3 is taken only after snapshot 2. A job started here whose WSTART
                        // poll was missed takes snapshot 2 now.
                        if (InfoStart1 != null && InfoStart2 == null)
                            InfoStart2 = ReadInfo();
                        if (InfoStart2 != null && InfoStart3 == null)
                        {
                            InfoStart3 = ReadInfo();
                            if (InfoStart3 != null)
                            {
                                // Sends only the two new start snapshots, with null in the other
                                // four positions.
                                DBUtility.getInstance().UpdateJobInfo(CurrentOperationKey, InfoStart2, InfoStart3, null, null, null);
                            }
                        }
                    }
                    // IDLE after End2 means the job has ended. The final snapshot is stored,
                    // snapshot handling stops, LastJob is reloaded from the device, and
                    // FinishedJob is raised.
                    if (state.State == (int)DeviceState.MQG_STATE_IDLE)
                    {
                        if (InfoEnd2 != null && InfoEnd3 == null)
                        {
                            InfoEnd3 = ReadInfo();
                            if (InfoEnd3 != null)
                            {
                                DBUtility.getInstance().UpdateJobInfo(CurrentOperationKey, null, null, null, InfoEnd2, InfoEnd3);
                                JobStarted = false;
                                GetLastJob();
                                if (FinishedJob != null)
                                    FinishedJob();
                            }
                        }
                    }
                }

                // Stored only here, so a failed read leaves the previous status in place.
                LastState = state;
                return "";
            }
            else
            {
                if (tryCheck > MaxTryCheck)
                {
                    tryCheck = 0;
                    // CheckStatusElapsed sees this after the lock is released and stops the timer.
                    Connected = false;
                    return "Disconnected";
                }
                else
                {
                    tryCheck++;
                    return "";
                }
            }            
        }

        #endregion

        #region "Methods"
        /// <summary>
        /// Sets nothing; Inits must be called before the library or the message list is used.
        /// </summary>
        public MQG()
        {            
        }

        /// <summary>
        /// فراخوانی کتابخانه و آماده سازی اتصالات 
        /// </summary>
        /// <returns>پیغام خطا در صورت وقوع</returns>
        public string Inits()
        {
            // Starts the library and stores any error in Msg, then resets the search state and
            // empties the message list. It returns Message, which is empty on success.
            // GoAppToBootMode calls it again to restart the library.
            g_MQG_Init();
            IsValidateResult();
            
            Direction = 1;
            Connected = false;

            lstMessage = new List<string>();
            COM_Port = 0;
            return Message;
        }

        /// <summary>
        /// Stops polling before closing the library so no tick calls into it afterwards. Clears the
        /// boot-mode name and version and returns the library's error check; an exception is logged
        /// and returns false.
        /// </summary>
        public bool Shutdown()
        {
            try
            {
                StopCheckStatusTimer();
                g_MQG_Shutdown();
                _DeviceName = "";
                _Version = "";
                Connected = false;
                return IsValidateResult();        
            }
            catch (Exception ex)
            {
                Logger.GetLogger().WriteLog(ex, "Shutdown");
                return false;
            }        
        }

        /// <summary>
        /// تست پورت های در دسترس 
        /// </summary>
        public void Connect()
        {
            // Each empty result, repeated port or rejected port uses one of NumTry tries. A port
            // number above 1 connects and ends the search.
            int i = 0;
            while(i < NumTry)
            {
                // Returns at once while already connected, so a caller must clear Connected before
                // a new search, as GoBootToAppMode does.
                if(Connected)
                {
                    return;
                }
                string Name = ResultToString(g_MQG_Switch_Port(Direction));
                if(string.IsNullOrEmpty(Name))
                {
                    Msg = ResultToString(g_MQG_Error_String());
                    AddMessage(Msg);
                    if(i == (NumTry/2)) //can't find it searching forwards, start searching backwards
                        Direction = Direction * -1;
                    i++;
                }
                else
                {
                    // Removing the "COM " prefix leaves only the number, for example "COM 5" gives
                    // "5", which int.Parse reads below.
                    string str = Name.Replace("COM " , "");
                    if(str == COM_Port.ToString()) //no other ports found.
                    {
                        Direction = Direction * -1; //reverse direction
                        COM_Port = 0;
                        Msg = "No other COM ports found. Reversing search direction...";
                        AddMessage(Msg);
                        i++;
                    }
                    else
                    {
                        COM_Port = int.Parse(str);
                        // A number of 1 or less, COM1 included, is rejected, and the search turns
                        // around.
                        if(COM_Port > 1)
                        {
                            Connected = true;
                            PortName = Name.ToString();
                            Msg = string.Format("Found COM Port: {0}", Name);
                            AddMessage(Msg);
                            break;
                        }
                        else
                        {
                            Connected = false;
                            Msg = "Valid COM port not found.";
                            AddMessage(Msg);
                            Direction = Direction * -1; // reverse direction
                            i++;
                        }
                    }
                }
            }
            // i reaches NumTry only when the loop runs out of tries, because a successful break
            // leaves it below 7.
            if(i == NumTry)
            {
                COM_Port = 0;
                Direction = 1; // search for EFQGs using device manager order.
                Msg = "No device found ...";
                AddMessage(Msg);
            }
        }
        /// <summary>
        /// Clears the name and version first so a false result leaves them empty. Version is the
        /// boot block's number written in decimal.
        /// </summary>
        public bool IsBootMode()
        {
            _DeviceName = "";
            _Version = "";
            boot_state bootInfo = ReadBootStatus();
            if (bootInfo != null && bootInfo.Device_Name == "MQG")
            {              
                _DeviceName = bootInfo.Device_Name;
                _Version = bootInfo.Version.ToString();
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Leaves the bootloader and waits one second before clearing the connection. With
        /// reconnect, it searches again and resumes polling only when the device passes
        /// IsMQGDevice; otherwise it shuts the library down.
        /// </summary>
        public void GoBootToAppMode(bool reconnect)
        {
            g_MQG_Bootloader_Exit();
            Thread.Sleep(1000);
            Connected = false;
            COM_Port = 0;
            if (reconnect)
            {
                Connect();
                if (Connected)
                {
                    if (IsMQGDevice())
                    {
                        StartCheckStatusTimer();
                    }
                    else
                    {
                        Shutdown();
                    }
                }
            }
        }
        /// <summary>
        /// Stops polling, waits a second, and asks the device to enter its bootloader. Shutdown and
        /// Inits then restart the library, which also empties the message list and resets the port.
        /// </summary>
        public void GoAppToBootMode()
        {
            StopCheckStatusTimer();
            Thread.Sleep(1000);
            g_MQG_Bootloader_Init();
            string msg = "";
            bool b = IsValidateResult(ref msg);
            Shutdown();
            Connected = false;
            COM_Port = 0;
            Inits();
        }

        /// <summary>
        /// Requires boot mode. It starts the library's upgrade, then reads the boot status every 40
        /// ms and reports progress until Current_Address reaches Application_Size, when it switches
        /// back to the application and reconnects. It returns "Finish", the upgrade error text if a
        /// status read fails, or Message if the upgrade call itself failed.
        /// </summary>
        public String Upgrade(string FilePath)
        {
            if (!IsBootMode())
                return AddMessage(AppDictionary.pnlConnection.Message.CantUpgrade);

            // A local copy of the delegate keeps the handler stable even if a subscriber is
            // removed during the loop.
            UpgradeStatusEventHandler hv = UpgradingStatus;
            g_MQG_Upgrade(FilePath);
            if (IsValidateResult())
            {
                while(true)
                {
                    boot_state bootInfo = ReadBootStatus();
                    if (bootInfo == null)
                        return AppDictionary.pnlConnection.Message.ErrorUpgrade;

                    if (bootInfo.Current_Address == bootInfo.Application_Size)
                    {
                        if (hv != null) hv(this, new UpgradeArgs(100));
                        _DeviceName = bootInfo.Device_Name;
                        _Version = bootInfo.Version.ToString();
                        GoBootToAppMode(true);
                        return "Finish";
                    }

                    // ushort values are promoted to int, so the product cannot overflow. For
                    // example, 300 of 1200 gives 25, which is reported; 310 also gives 25 and is
                    // reported again, so the same percentage can repeat.
                    int pro = (bootInfo.Current_Address * 100) / bootInfo.Application_Size;
                    if (pro % 5 == 0)
                    {
                        if (hv != null) hv(this, new UpgradeArgs(pro));
                    }
                    Thread.Sleep(40);
                }
            }
            return Message;
        }
        /// <summary>
        /// Stops polling and writes three files beside the given path: .cal with the sensor info
        /// kept in the database, .inf with the job's snapshots, and .cmp with the flash data. A
        /// path such as run1.dat gives run1.cal, run1.inf and run1.cmp. A missing LastJob or a path
        /// without a dot throws, and the catch returns the exception text.
        /// </summary>
        public string Export(string FolderPath)
        {
            try
            {
                StopCheckStatusTimer();
                uint OperationKey = LastJob.OperationKey;

                string FilePath = FolderPath.Substring(0, FolderPath.LastIndexOf('.'));

                //Export Sensor Info
                string calFilePath = string.Format("{0}.cal", FilePath);
                string hash_final = "";
                // SerialNumber comes from IsMQGDevice, so the device must have been checked first.
                byte[] cal = DBUtility.getInstance().ReadSensorInfo(SerialNumber, ref hash_final);
                Utility.WriteToBinaryFile(calFilePath, cal);

                //Export Device and Operation Info
                string infFilePath = string.Format("{0}.inf", FilePath);
                List<byte[]> infList = new List<byte[]>();

                // For a job recorded here, adds the stored snapshots in order and stops at the
                // first empty one, so the .inf file holds a leading part of the sequence S1, S2,
                // S3, E1, E2, E3. A DBNull value gives an empty string, which is what the checks
                // test.
                if (LastJob.IsMyJob)
                {
                    DataRow row = DBUtility.getInstance().GetJobInfo(OperationKey);
                    if (!string.IsNullOrEmpty(row["InfoS1"].ToString()))
                    {
                        infList.Add((byte[])row["InfoS1"]);

                        if (!string.IsNullOrEmpty(row["InfoS2"].ToString()))
                        {
                            infList.Add((byte[])row["InfoS2"]);
                            if (!string.IsNullOrEmpty(row["InfoS3"].ToString()))
                            {
                                infList.Add((byte[])row["InfoS3"]);
                                if (!string.IsNullOrEmpty(row["InfoE1"].ToString()))
                                {
                                    infList.Add((byte[])row["InfoE1"]);
                                    if (!string.IsNullOrEmpty(row["InfoE2"].ToString()))
                                    {
                                        infList.Add((byte[])row["InfoE2"]);
                                        if (!string.IsNullOrEmpty(row["InfoE3"].ToString()))
                                            infList.Add((byte[])row["InfoE3"]);
                                    }
                                }
                            }
                        }
                    }
                }

                // If nothing was stored, a fresh snapshot from the device is used instead, or the
                // export stops when it cannot be read.
                if (infList.Count == 0)
                {
                    byte[] info = ReadInfo();
                    if (info == null)
                    {
                        StartCheckStatusTimer();
                        return "Error in export job ...";
                    }
                    infList.Add(info);
                }
                Utility.WriteToBinaryFile(infFilePath, infList.SelectMany(byteArr => byteArr).ToArray());

                //Export Flash Memory Info
                string cmpFilePath = string.Format("{0}.cmp", FilePath);
                g_MQG_Read_Flash(LastJob.MemoryStart, 0); // Read from start address to end of sensor.
                string msg = "";
                bool ok = IsValidateResult(ref msg);
                if (!ok)
                {
                    StartCheckStatusTimer();
                    return "Error in export job ...";
                }

                infList.Clear();
                // Pulls up to 2000 bytes per call and trims each chunk to the returned length. A
                // length of 0 ends the data, and an error at any point stops without writing the
                // .cmp file.
                while (true)
                {
                    byte[] buf = new byte[2000];
                    int len = g_MQG_Export(buf);

                    msg = "";
                    ok = IsValidateResult(ref msg);
                    if (!ok)
                    {
                        StartCheckStatusTimer();
                        return "Error in export job ...";
                    }
                    if (len == 0)
                        break;
                    
                    byte[] result = new byte[len];
                    Array.Copy(buf, result, len);
                    infList.Add(result);
                }

                Utility.WriteToBinaryFile(cmpFilePath, infList.SelectMany(byteArr => byteArr).ToArray());
                // Every way out of Export, the catch included, restarts polling.
                StartCheckStatusTimer();

                return "Export job successfully";
            }
            catch (Exception ex)
            {
                StartCheckStatusTimer();
                return ex.Message;
            }
        }
        /// <summary>
        /// The status, device info and operation info must all read without error, and the device
        /// name must be "MQG". Only then is SerialNumber kept; otherwise it stays empty, and
        /// CheckSensorInfo will refuse to run.
        /// </summary>
        public bool IsMQGDevice()
        {
            bool retValue = false;
            SerialNumber = "";

            device_status state = ReadDeviceStatus(true);
            if (state != null)
            {
                device_info info = ReadDeviceInfo();
                if (info != null)
                {
                    operation_info oprInfo = ReadOperationInfo(MQG_PASS_CODE);
                    if (oprInfo != null)
                    {                        
                        if (info.Device == "MQG")
                        {
                            retValue = true;
                            SerialNumber = info.Serial_Number;
                        }
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Builds one snapshot by joining the status block (28 bytes), the device info block (66
        /// bytes) and the operation info block. It returns null when not connected or when any read
        /// reports an error. A null block with no error is left out, so the snapshot comes out
        /// shorter.
        /// </summary>
        public byte[] ReadInfo()
        {
            List<byte[]> arrlist = new List<byte[]>();           

            IntPtr v;
            
            device_status state = null;
            device_info info = null;
            operation_info oprInfo = null;
            if (Connected)
            {
                Msg = "Reading Device Information...";
                #region Read Device Status
                v = g_MQG_Read_Device_Status();
                state = PtrToStructureSafe<device_status>(v);
                if (IsValidateResult())
                {
                    if (state != null)
                    {   
                        arrlist.Add(ObjectToByteArray(state));
                    }
                }
                else
                    return null;
                #endregion

                #region Read Device Info
                v = g_MQG_Read_Device_Info();
                info = PtrToStructureSafe<device_info>(v);
                if (IsValidateResult())
                {
                    if (info != null)
                    {
                        arrlist.Add(ObjectToByteArray(info));                        
                    }
                }
                else
                    return null;
                #endregion

                #region Read Operation Info
                v = g_MQG_Read_Operation_Info(MQG_PASS_CODE);
                oprInfo = PtrToStructureSafe<operation_info>(v);
                if (IsValidateResult())
                {
                    if (oprInfo != null)
                    {
                        arrlist.Add(ObjectToByteArray(oprInfo));
                    }
                }
                else 
                    return null;
                #endregion

                return arrlist.SelectMany(byteArr => byteArr).ToArray();
            }
            return null;
        }

        private sensor_info ReadSensorInfo(string SerialNumber)
        {
            try
            {
                // Looks for a file named after the serial number in the current working directory;
                // any read failure returns null.
                string myFile = string.Format(@"{0}\{1}.cal" , System.Environment.CurrentDirectory , SerialNumber);
                return Utility.ReadFromBinaryFile<sensor_info>(myFile);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Parses a snapshot file as repeated groups of status, device info and operation info,
        /// reading each block by its marshaled size. The results stay in a local list, and any
        /// exception ends the read silently.
        /// </summary>
        public void ReadInfo(string PathFile)
        {
            try
            {
                List<object> arrlist = new List<object>();

                using (Stream source = File.Open(PathFile, FileMode.Open))
                {
                    BinaryReader reader = new BinaryReader(source);
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        int len = Marshal.SizeOf(typeof(device_status));
                        byte[] bytes = reader.ReadBytes(len);
                        GCHandle gcHandle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                        device_status status = (device_status)Marshal.PtrToStructure(gcHandle.AddrOfPinnedObject(), typeof(device_status));
                        gcHandle.Free();

                        len = Marshal.SizeOf(typeof(device_info));
                        bytes = reader.ReadBytes(len);
                        gcHandle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                        device_info info = (device_info)Marshal.PtrToStructure(gcHandle.AddrOfPinnedObject(), typeof(device_info));
                        gcHandle.Free();

                        len = Marshal.SizeOf(typeof(operation_info));
                        bytes = reader.ReadBytes(len);
                        gcHandle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                        operation_info oprInfo = (operation_info)Marshal.PtrToStructure(gcHandle.AddrOfPinnedObject(), typeof(operation_info));
                        gcHandle.Free();

                        arrlist.Add(new
                        {
                            DeviceStatus = status,
                            DeviceInfo = info,
                            OperationInfo = oprInfo,
                        });
                   
                    }
                }

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Needs SerialNumber. The sensor block is taken from the device first, then from a .cal
        /// file, but the file is tried only when the database has no copy either. A block from the
        /// device or the file is saved to the database; otherwise the stored bytes are used. It
        /// returns an error text, or "" on success.
        /// </summary>
        public string CheckSensorInfo()
        {
            if (string.IsNullOrEmpty(SerialNumber)) return AppDictionary.pnlConnection.Message.ErrorDeviceSerial; 

            //دریافت اطلاعات سنسور از پایگاه داده
            string hash_final = "";
            byte[] cal = DBUtility.getInstance().ReadSensorInfo(SerialNumber, ref hash_final);

            // The overload without a parameter reads the block from the device, not from a file.
            SensorInfo = ReadSensorInfo();
            if (SensorInfo == null && cal == null)
            {
                SensorInfo = ReadSensorInfo(SerialNumber);
                if (SensorInfo == null)
                    return AppDictionary.pnlConnection.Message.ErrorSensorInfo(SerialNumber);
            }

            // Reached with SensorInfo null only when the database had bytes, so converting them
            // here always has input.
            if (SensorInfo == null)
            {
                SensorInfo = ByteArrayObject<sensor_info>(cal);

                return "";
            }
            else
            {
                byte[] b = ObjectToByteArray(SensorInfo);
                bool re = DBUtility.getInstance().SaveSensorInfo(hash_final, SerialNumber, b);
                if (!re) return AppDictionary.pnlConnection.Message.ErrorReadSaveSensorInfo;
            }
            return "";
        }

        /// <summary>
        /// اطلاعات آخرین فعالیت دستگاه اتصالی را استخراج می کند
        /// </summary>
        public void GetLastJob()
        {
            // Reads the device's last job. A failed read or a key of 0 means no job. Otherwise it
            // copies the timing, adopts the key as CurrentOperationKey so Stop targets that job,
            // and sets JobStarted so polling resumes snapshots.
            operation_info oprInfo = ReadOperationInfo(MQG_PASS_CODE);
            
            if (oprInfo == null || oprInfo.Last_Job == null || oprInfo.Last_Job.Operation_Key == 0)
            {                
                LastJob = null;
            }
            else
            {
                LastJob = new Job();
                LastJob.OperationKey = oprInfo.Last_Job.Operation_Key;
                LastJob._Delay = oprInfo.Last_Job.Delay;
                LastJob._Period = oprInfo.Last_Job.Period;
                LastJob._Count = oprInfo.Last_Job.Count;
                LastJob._GateTime = oprInfo.Last_Job.Gate_Time;
                LastJob.Finished = false;
                CurrentOperationKey = LastJob.OperationKey;
                // Count 0, and any count at or above 0xC0000000 (UInt32.MaxValue from Job.Count
                // included), leaves Finished false and MemoryStart 0.
                if (oprInfo.Last_Job.Count != 0 && oprInfo.Last_Job.Count < 0xC0000000)
                {
                    LastJob.Finished = true;
                    LastJob.MemoryStart = oprInfo.Last_Job.Memory_Start;
                }
                // Runs after the device-based choice and replaces Finished with what the database
                // row says.
                LastJob.CheckOwner();
                JobStarted = true;
            }
        }
        private sensor_info ReadSensorInfo()
        {
            IntPtr v = g_MQG_Read_Sensor();
            sensor_info sensor = PtrToStructureSafe<sensor_info>(v);

            string msg = "";
            bool ok = IsValidateResult(ref msg);
            // Logs the label with the error text, which is empty on success. The other read
            // helpers below follow the same pattern.
            AddMessage(string.Format("{0} -> {1}" , "Read Sensor Info", msg));
            return ok ? sensor : null;
        }


        private device_status ReadDeviceStatus(bool addLog)
        {
            IntPtr v = g_MQG_Read_Device_Status();
            device_status state = PtrToStructureSafe<device_status>(v);

            string msg = "";
            bool ok = IsValidateResult(ref msg);
            // Logs only on request, so the 600 ms poll stays out of the message list.
            if (addLog) AddMessage(string.Format("{0} -> {1}", "Read Operation Status", msg));
            return ok ? state : null;           
        }

        /// <summary>
        /// Reads the status directly, without touching LastState. Time receives raw ticks, and the
        /// result is true only for STARTED (1).
        /// </summary>
        public bool IsSamplingMode(ref double Time)
        {
            IntPtr v = g_MQG_Read_Device_Status();
            device_status state = PtrToStructureSafe<device_status>(v);

            string msg = "";
            bool ok = IsValidateResult(ref msg);
            if (!ok || state == null) 
                return false;

            Time = state.Global_Time;
            return state.State == 1;
        }

        /// <summary>
        /// Works from the last polled status rather than a new read, and stamps Time with the
        /// current Unix time, not the device's clock. Pressure and temperature are decoded from the
        /// same raw pair with different calibration blocks. An infinite result leaves the caller's
        /// previous value, and the return is true only while the device is STARTED.
        /// </summary>
        public bool ReadDeviceData(ref double Time, ref double Pressure, ref double Temperature, ref string Message)
        {
            if (LastState == null)
            {
                Msg = "Sensor is disconnected from EFQG";
                Message = Msg;
                return false;
            }

            Time = Utility.DateTimeToUnixTimeStamp(DateTime.Now);
            
            float p = 0;
            p = g_MQG_Decode(LastState.Pressure, LastState.Temperature, SensorInfo.CalP, SensorInfo.CoeffP);
            if (!float.IsInfinity(p))
                Pressure = p;
            

            p = g_MQG_Decode(LastState.Pressure, LastState.Temperature, SensorInfo.CalT, SensorInfo.CoeffT);
            if (!float.IsInfinity(p))                
                Temperature = p;

            return LastState.State == 1;
        }
        private device_info ReadDeviceInfo()
        {
            IntPtr v = g_MQG_Read_Device_Info();
            device_info info = PtrToStructureSafe<device_info>(v);

            string msg = "";
            bool ok = IsValidateResult(ref msg);
            AddMessage(string.Format("{0} -> {1}", "Read Device Info", msg));
            return ok ? info : null;
        }
        private operation_info ReadOperationInfo(uint OperationKey)
        {
            IntPtr v = g_MQG_Read_Operation_Info(OperationKey);
            operation_info oprInfo = PtrToStructureSafe<operation_info>(v);

            string msg = "";
            bool ok = IsValidateResult(ref msg);
            AddMessage(string.Format("{0} -> {1}", "Read Operation Info", msg));
            return ok ? oprInfo : null;
        }
        private boot_state ReadBootStatus()
        {
            IntPtr v = g_MQG_Bootloader_Status();
            boot_state boot = PtrToStructureSafe<boot_state>(v);

            string msg = "";
            bool ok = IsValidateResult(ref msg);
            AddMessage(string.Format("{0} -> {1}", "Read Boot State", msg));
            return ok ? boot : null;
        }
        /// <summary>
        /// Polling must be stopped, because this method polls on its own. Once the device takes the
        /// erase, it waits until the device reports IDLE or FAILED or a status read fails, and then
        /// runs a scan.
        /// </summary>
        public void Erase()
        {
            // Stops polling and waits briefly. After the erase command, it checks the status every
            // 20 ms.
            StopCheckStatusTimer();
            Thread.Sleep(200);

            g_MQG_Erase();
            string msg = "";
            // When the library rejects the erase, the wait loop is skipped, but Scan still runs.
            bool ok = IsValidateResult(ref msg);

            Thread.Sleep(200);
            while (ok)
            {
                device_status state = ReadDeviceStatus(false);
                if (state == null)
                {
                    break;
                }
                if (state.State == (int)DeviceState.MQG_STATE_IDLE || state.State == (int)DeviceState.MQG_STATE_FAILED)
                {
                    break;
                }                
                Thread.Sleep(20);
            }
            
            Scan();
            // The erased job is no longer the device's last job.
            if (ok) LastJob = null;
        }
        /// <summary>
        /// Waits the same way once the device takes the scan. A failed status read also ends the
        /// wait.
        /// </summary>
        private void Scan()
        {
            // Checks the status every 20 ms while the device scans. If the scan call fails, it
            // returns straight after the 200 ms pause.
            g_MQG_Scan();
            string msg = "";
            bool ok = IsValidateResult(ref msg);
            Thread.Sleep(200);

            while (ok)
            {
                device_status state = ReadDeviceStatus(false);
                if (state == null)
                {
                    break;
                }
                if (state.State == (int)DeviceState.MQG_STATE_IDLE || state.State == (int)DeviceState.MQG_STATE_FAILED)
                {
                    break;
                }
                Thread.Sleep(20);
            }
        }
        /// <summary>
        /// Clears all six snapshots so the poll starts the new job fresh. The specs are copied into
        /// unmanaged memory for the call, and the device's bool result decides the outcome; the
        /// library's error check is only logged.
        /// </summary>
        private bool Start(job_specs js)
        {
            InfoStart1 = null;
            InfoStart2 = null;
            InfoStart3 = null;
            InfoEnd1 = null;
            InfoEnd2 = null;
            InfoEnd3 = null;

            IntPtr jsp = Marshal.AllocHGlobal(Marshal.SizeOf(js));
            Marshal.StructureToPtr(js, jsp, true);
            bool Ok = g_MQG_Start(jsp);
            Marshal.FreeHGlobal(jsp);

            string msg = "";
            bool ok = IsValidateResult(ref msg);
            AddMessage(string.Format("{0} -> {1}", "Start Job", msg));

            if (Ok)
            {
                // If snapshot 1 cannot be read, Ok keeps the device's result but no database row
                // is written, so CheckOwner later finds IsMyJob false.
                InfoStart1 = ReadInfo();
                if (InfoStart1 != null)
                {
                    Ok = DBUtility.getInstance().InsertJob(Utility.UserInfo.UserID, js.Operation_Key, js.Delay, js.Period, js.Gate_Time, js.Count, InfoStart1);
                }
            }

            // A failed database insert also leaves JobStarted false, so the poll takes no
            // snapshots for this job.
            JobStarted = Ok;
            return Ok;
        }
        private bool Stop()
        {
            // End snapshot 1 is taken before the stop command, so it shows the device as it was
            // while the job still ran.
            InfoEnd1 = ReadInfo();
            if (InfoEnd1 != null)
            {                
                DBUtility.getInstance().UpdateJobInfo(CurrentOperationKey, null, null, InfoEnd1, null, null);
            }

            bool b = g_MQG_Stop(CurrentOperationKey);
            string msg = "";
            bool ok = IsValidateResult(ref msg);
            AddMessage(string.Format("{0} -> {1}", "Stop Job", msg));
            return b;
        }
        /// <summary>
        /// آغاز عملیات جدید نمونه برداری
        /// </summary>
        /// <param name="job">کلاس محتوی تنظیمات عملیات نمونه برداری</param>
        /// <returns>آغاز بودن عملیات را مشخص می کند</returns>
        public bool StartJob(Job job)
        {            
            string fileName = Guid.NewGuid().ToString();
            StopCheckStatusTimer();
            CreateOperationKey();
            job.Validating();
            job.OperationKey = CurrentOperationKey;

            job_specs specs = new job_specs();
            specs.Delay = job._Delay;
            specs.Period = job._Period;
            specs.Gate_Time = job._GateTime;
            specs.Count = job._Count;
            specs.Operation_Key = job.OperationKey;

            Erase();

            device_status state = ReadDeviceStatus(false);
            if (state == null || state.Error != 0 || state.Bad_Clusters > 10)
            {
                StartCheckStatusTimer();
                return false;
            }

            bool re = Start(specs);
            GetLastJob();

            StartCheckStatusTimer();
            return re;
        }

        /// <summary>
        /// توقق عملیات نمونه برداری
        /// </summary>
        /// <returns>توقف بودن عملیات را مشخص می کند</returns>
        public bool StopJob()
        {
            // Polling is paused so the stop command and its snapshot do not run beside a status
            // read.
            StopCheckStatusTimer();
            bool result = Stop();
            StartCheckStatusTimer();

            return result;
        }
        #endregion
    }
}

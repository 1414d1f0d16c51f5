/*
 * Registers a COM server DLL in-process by loading it, looking up its exported DllRegisterServer
 * entry and calling it. Failures are silent: the method returns nothing, and once LoadLibrary has
 * succeeded the library is freed on each exit path.
 */
using System;
using System.Runtime.InteropServices;

namespace SelvoNo.Class
{
    public static class COMRegistration
    {
        #region COM

        [DllImport("Kernel32.dll", EntryPoint = "LoadLibrary", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPStr)] string strLibraryName);

        [DllImport("Kernel32.dll", EntryPoint = "FreeLibrary", CallingConvention = CallingConvention.StdCall)]
        private static extern int FreeLibrary(IntPtr hModule);

        [DllImport("Kernel32.dll", EntryPoint = "GetProcAddress", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr GetProcAddress(IntPtr hModule, [MarshalAs(UnmanagedType.LPStr)] string lpProcName);

        #endregion

        public static void Register(string dllPath)
        {
            IntPtr pDll = LoadLibrary(dllPath);
            if (pDll == IntPtr.Zero)
            {
                return;
            }

            IntPtr pAddressOfFunctionToCall = IntPtr.Zero;
            try
            {
                // A missing export yields a zero pointer, handled by the check below rather than
                // by the catch.
                pAddressOfFunctionToCall = GetProcAddress(pDll, "DllRegisterServer");
            }
            catch (Exception e)
            {
                FreeLibrary(pDll);
                return;
            }

            if (pAddressOfFunctionToCall == IntPtr.Zero)
            {
                FreeLibrary(pDll);
                return;
            }

            // The export is wrapped in a stdcall delegate with no arguments that returns an
            // HRESULT, where 0 means success.
            DllRegUnRegAPI dllFunctionAPI = (DllRegUnRegAPI)Marshal.GetDelegateForFunctionPointer(pAddressOfFunctionToCall, typeof(DllRegUnRegAPI));
            uint result = dllFunctionAPI();
            if (result == 0)
            {
                FreeLibrary(pDll);
                return;
            }

            FreeLibrary(pDll);
            pDll = IntPtr.Zero;
        }

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate UInt32 DllRegUnRegAPI();
    }
}

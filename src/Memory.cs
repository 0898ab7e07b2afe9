/*
 * Forces a full garbage collection, waits for finalizers, then calls SetProcessWorkingSetSize with
 * -1 for both sizes, which asks Windows to trim the process working set as far as it can.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
namespace IS.Helper
{
    public static class Memory
    {
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int SetProcessWorkingSetSize(IntPtr process, IntPtr minimumWorkingSetSize, IntPtr maximumWorkingSetSize);
        public static void DoCleanUp()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, (IntPtr)(-1), (IntPtr)(-1));
        }
    }
}

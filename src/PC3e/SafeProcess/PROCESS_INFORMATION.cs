/*
 * Declares the layout that receives the new process's and primary thread's handles and ids from a
 * Win32 process-creation call.
 */
using System;

[assembly: System.CLSCompliant(true)]

namespace PC3e.SafeProcess
{
    /// <summary>
    /// http://pinvoke.net/default.aspx/advapi32.PROCESS_INFORMATION
    /// </summary>
    internal struct PROCESS_INFORMATION
    {
        public IntPtr hProcess;
        public IntPtr hThread;
        public int dwProcessId;
        public int dwThreadId;
    }
}

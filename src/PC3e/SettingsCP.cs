/*
 * Declares Win32 interop values and layouts: console control event codes, recycle-bin emptying
 * flags, and the process-information and security-attributes structures passed to native calls.
 */
using System;

namespace PC3e
{
    /// <summary>
    /// These numbers are the event codes the system hands to a console control handler, so they
    /// must keep these values; 3 and 4 are not listed.
    /// </summary>
    public enum XConsoleEvent
    {
        CTRL_C = 0,
        CTRL_BREAK = 1,
        CTRL_CLOSE = 2,
        CTRL_LOGOFF = 5,
        CTRL_SHUTDOWN = 6
    }

    /// <summary>
    /// These are single bits combined with OR; for example 1 | 4 = 5 skips both the confirmation
    /// and the sound.
    /// </summary>
    internal enum RecycleFlags : uint
    {
        SHERB_NOCONFIRMATION = 0x00000001,
        SHERB_NOPROGRESSUI = 0x00000002,
        SHERB_NOSOUND = 0x00000004
    }

    public struct PROCESS_INFORMATION
    {
        /// <summary>
        /// The ids below are uint here, while the PC3e.SafeProcess copy declares them as int.
        /// </summary>
        public IntPtr hProcess;
        public IntPtr hThread;
        public uint dwProcessId;
        public uint dwThreadId;
    }

    /// <summary>
    /// http://pinvoke.net/default.aspx/advapi32.SECURITY_ATTRIBUTES
    /// </summary>
    public struct SECURITY_ATTRIBUTES
    {
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/aa379560(VS.85).aspx
        /// </summary>
        public int length;
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/aa379560(VS.85).aspx
        /// </summary>
        public IntPtr lpSecurityDescriptor;
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/aa379560(VS.85).aspx
        /// </summary>
        public bool bInheritHandle;
    }
}

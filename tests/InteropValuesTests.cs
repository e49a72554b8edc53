/*
 * Pins interop enums and struct layouts to fixed native values. Enum tests compare a formatted
 * name=hex listing of every member. Layout tests compare field offsets and struct sizes scaled by
 * pointer width. The UUID test round-trips a struct through unmanaged memory and compares the
 * bytes with Guid's byte form.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using PC3e;
using PC3e.SafeProcess;
using UrlHistoryLibrary;
using Xunit;

namespace Tests
{
    public class InteropValuesTests
    {
        /// <summary>
        /// Enum.GetValues orders members by unsigned value and the hex has no prefix, so 20000
        /// below means 0x20000; adding, renaming or renumbering a member breaks the expected
        /// strings.
        /// </summary>
        static string Values<T>() where T : struct, Enum =>
            string.Join(" ", Enum.GetValues<T>().Select(v => $"{v}={Convert.ToUInt32(v):X}"));

        /// <summary>
        /// Returns each named field's offset in the given order, then the struct's total marshaled
        /// size as the last element.
        /// </summary>
        static int[] Layout(Type t, params string[] fields) =>
            fields.Select(f => (int)Marshal.OffsetOf(t, f)).Append(Marshal.SizeOf(t)).ToArray();

        [Fact]
        public void SaferValuesMatchNativeConstants()
        {
            Assert.Equal("Disallowed=0 Untrusted=1000 Constrained=10000 NormalUser=20000 FullyTrusted=40000", Values<SaferLevel>());
            Assert.Equal("Machine=1 User=2", Values<SaferLevelScope>());
            Assert.Equal("Open=1", Values<SaferOpen>());
            Assert.Equal("Default=0 NullIfEqual=1 CompareOnly=2 MakeInert=4 WantFlags=8", Values<SaferTokenBehaviour>());
            // ORs all members together: Default adds nothing, and 1|2|4|8 gives 15.
            Assert.Equal(15u, (uint)Enum.GetValues<SaferTokenBehaviour>().Aggregate((a, b) => a | b));
        }

        [Fact]
        public void ConsoleEventsMatchControlCodes()
        {
            Assert.Equal("CTRL_C=0 CTRL_BREAK=1 CTRL_CLOSE=2 CTRL_LOGOFF=5 CTRL_SHUTDOWN=6", Values<XConsoleEvent>());
        }

        [Fact]
        public void RecycleFlagsCombineToSeven()
        {
            Assert.Equal(7u, (uint)(RecycleFlags.SHERB_NOCONFIRMATION | RecycleFlags.SHERB_NOPROGRESSUI | RecycleFlags.SHERB_NOSOUND));
        }

        [Fact]
        public void ProcessStructsHaveNativeLayout()
        {
            int p = IntPtr.Size;
            foreach (Type t in new[] { typeof(PC3e.PROCESS_INFORMATION), typeof(PC3e.SafeProcess.PROCESS_INFORMATION) })
            {
                // Two pointer-sized handles followed by two 4-byte ids: on 64-bit this gives 0, 8,
                // 16, 20 and size 24.
                Assert.Equal(new[] { 0, p, 2 * p, 2 * p + 4, 2 * p + 8 }, Layout(t, "hProcess", "hThread", "dwProcessId", "dwThreadId"));
            }
            // On 64-bit the 4-byte length field is padded so the pointer sits at 8, and
            // bInheritHandle at 16 is padded out to a size of 24.
            Assert.Equal(new[] { p, 2 * p, 3 * p }, Layout(typeof(SECURITY_ATTRIBUTES), "lpSecurityDescriptor", "bInheritHandle"));
        }

        [Fact]
        public void UrlHistoryValuesMatchNative()
        {
            Assert.Equal("ADDURL_ADDTOHISTORYANDCACHE=0 ADDURL_ADDTOCACHE=1", Values<ADDURL_FLAG>());
            Assert.Equal("STATURLFLAG_ISCACHED=1 STATURLFLAG_ISTOPLEVEL=2", Values<STATURLFLAGS>());
            Assert.Equal("STATURL_QUERYFLAG_ISCACHED=10000 STATURL_QUERYFLAG_NOURL=20000 STATURL_QUERYFLAG_NOTITLE=40000 STATURL_QUERYFLAG_TOPLEVEL=80000",
                Values<STATURL_QUERYFLAGS>());

            var uuid = new UUID { Data1 = 0x3f2504e0, Data2 = 0x4f89, Data3 = 0x11d3, Data4 = new byte[] { 0x9a, 0x0c, 3, 5, 0xe8, 0x2c, 0x33, 1 } };
            var bytes = new byte[16];
            IntPtr ptr = Marshal.AllocHGlobal(16);
            Marshal.StructureToPtr(uuid, ptr, false);
            Marshal.Copy(ptr, bytes, 0, 16);
            Marshal.FreeHGlobal(ptr);
            Assert.Equal(16, Marshal.SizeOf<UUID>());
            // A Guid built from the same fields supplies the expected 16-byte memory layout.
            Assert.Equal(new Guid(uuid.Data1, uuid.Data2, uuid.Data3, uuid.Data4).ToByteArray(), bytes);
        }
    }
}

/*
 * Declares the flag values and the GUID layout used in URL-history interop calls.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace UrlHistoryLibrary
{
    #region Enums

    public enum ADDURL_FLAG: uint
    {
        ADDURL_ADDTOHISTORYANDCACHE	= 0,
        ADDURL_ADDTOCACHE = 1
    }

    public enum STATURLFLAGS : uint
    {
        STATURLFLAG_ISCACHED	= 1,
        STATURLFLAG_ISTOPLEVEL = 2
    }


    /// <summary>
    /// Each value is a single bit from 0x10000 to 0x80000, so the values can be ORed together.
    /// </summary>
    public enum STATURL_QUERYFLAGS : uint
    {
        STATURL_QUERYFLAG_ISCACHED = 65536,
        STATURL_QUERYFLAG_NOURL = 131072,
        STATURL_QUERYFLAG_NOTITLE = 262144,
        STATURL_QUERYFLAG_TOPLEVEL = 524288
    }


    #endregion

    /// <summary>
    /// http://pinvoke.net/default.aspx/Structures/UUID.html
    /// </summary>
    public struct UUID
    {
        public int Data1;
        public short Data2;
        public short Data3;
        /// <summary>
        /// This is a fixed eight-byte inline array, which makes the struct 4 + 2 + 2 + 8 = 16
        /// bytes, the size of a native GUID.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Data4;
    }
}

/*
 * Prints the numeric values a caller passes to the Safer, process-creation and URL-history interop
 * calls. It then turns the single GUID argument into a UUID struct, marshals that struct to
 * unmanaged memory and prints the resulting bytes.
 */
using System;
using System.Runtime.InteropServices;
using PC3e;
using PC3e.SafeProcess;
using UrlHistoryLibrary;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <guid>");
    return 1;
}

// What a caller hands SaferCreateLevel and SaferComputeTokenFromLevel.
Console.WriteLine($"Safer: scope User=0x{(uint)SaferLevelScope.User:X}, level NormalUser=0x{(uint)SaferLevel.NormalUser:X}, open=0x{(uint)SaferOpen.Open:X}");
Console.WriteLine($"token flags NullIfEqual|MakeInert=0x{(uint)(SaferTokenBehaviour.NullIfEqual | SaferTokenBehaviour.MakeInert):X}");

// What a caller hands CreateProcessAsUser.
var security = new SECURITY_ATTRIBUTES { length = Marshal.SizeOf<SECURITY_ATTRIBUTES>() };
Console.WriteLine($"SECURITY_ATTRIBUTES.length={security.length}, PROCESS_INFORMATION size={Marshal.SizeOf<PC3e.PROCESS_INFORMATION>()}");

// What a caller hands IUrlHistoryStg.
Console.WriteLine($"query flags ISCACHED|TOPLEVEL=0x{(uint)(STATURL_QUERYFLAGS.STATURL_QUERYFLAG_ISCACHED | STATURL_QUERYFLAGS.STATURL_QUERYFLAG_TOPLEVEL):X}");
byte[] g = Guid.Parse(args[0]).ToByteArray();
// Slices the Guid.ToByteArray output: bytes 0-3, 4-5 and 6-7 are read in host byte order, and
// g[8..] gives the last eight bytes; Guid.Parse throws on malformed input.
var uuid = new UUID { Data1 = BitConverter.ToInt32(g, 0), Data2 = BitConverter.ToInt16(g, 4), Data3 = BitConverter.ToInt16(g, 6), Data4 = g[8..] };
Console.WriteLine($"UUID: Data1=0x{uuid.Data1:X8} Data2=0x{uuid.Data2:X4} Data3=0x{uuid.Data3:X4} Data4={Convert.ToHexString(uuid.Data4)}");
IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf<UUID>());
// The buffer is freshly allocated, so there is no old content to release first.
Marshal.StructureToPtr(uuid, ptr, false);
var bytes = new byte[Marshal.SizeOf<UUID>()];
Marshal.Copy(ptr, bytes, 0, bytes.Length);
Marshal.FreeHGlobal(ptr);
Console.WriteLine($"marshaled: {Convert.ToHexString(bytes)}");
return 0;

/*
 * Connects managed code to native libraries and runs a loop that brings simulator autopilot and
 * display settings into line with a hardware panel, all through static members of Module1. The
 * extern declarations bind Win32 serial, file, shell and window calls, C and C++ runtime routines,
 * curl and SimConnect. Many small wrappers below them read or write the leading field of native
 * string, path, iterator, error and facet objects through pointer casts. The sync routines
 * subtract simulator values from panel values held in shared static fields and send SimConnect
 * client events through hSimconnect and objectID, gated by lastKnob, bruteForceEnabled, efisSync
 * and the aircraft selectors. Module lifetime code keeps an interlocked moduleCount:
 * InitializeLanguageSupport raises it before DoInitialize, and DomainUnload or Cleanup lower it,
 * running default-domain teardown only when it reaches zero.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// Guard for one-time teardown. DomainUnload swaps it to 1 with Interlocked.Exchange and
	/// continues only when the old value was 0, so a second unload notification does nothing.
	/// InitUninitialized sets it back to 0. FixedAddressValueType keeps this and the other static
	/// fields here at one address rather than letting the garbage collector move them.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitialized;

	/// <summary>
	/// Progress marker for native initialization; InitInitializedNative resets it to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress initializedNative;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress initializedPerAppDomain;

	/// <summary>
	/// Must be nonzero for DomainUnload to tear anything down. InitInitialized clears it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int initialized;

	/// <summary>
	/// Reset to false by InitIsDefaultDomain.
	/// </summary>
	[FixedAddressValueType]
	internal static bool isDefaultDomain;

	/// <summary>
	/// Progress markers for vtable and per-process setup, each reset to NotStarted by its own Init
	/// method.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress initializedVtables;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress initializedPerProcess;

	/// <summary>
	/// End of the app-domain exit list. _initatexit_app_domain sets it equal to the begin pointer,
	/// and begin equal to end is how an empty list is represented.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value for the exit-lock object; null means no handle is held.
	/// GetThreadLocalData rebuilds a GCHandle from it, and SetThreadLocalData clears it before it
	/// stores a new object.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* threadLocalDataHandle;

	/// <summary>
	/// Nesting count for the exit lock. LockExit adds one and UnlockExit subtracts one, and the
	/// lock object is freed when the count drops to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int exitLockCount;

	/// <summary>
	/// Capacity of the app-domain exit list in entries. It is set to 32 when the 256-byte block is
	/// allocated, which is 32 function pointers of 8 bytes each.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the app-domain exit list, stored in the form returned by EncodePointer rather than
	/// as a plain address.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// A pointer stored through EncodePointer can only be used after DecodePointer turns it back
	/// into an address. Both exit-list initializers keep their list start in encoded form.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, PreserveSig = true)]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, PreserveSig = true)]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Serial-port configuration imports. These kernel32 functions return a Win32 BOOL as int,
	/// nonzero on success. Because SetLastError is true, the failure code can be read afterward
	/// with Marshal.GetLastWin32Error.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetCommState(void* p0, _DCB* p1);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetCommTimeouts(void* p0, _COMMTIMEOUTS* p1);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetCommMask(void* p0, uint p1);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CloseHandle(void* p0);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetCommState(void* p0, _DCB* p1);

	/// <summary>
	/// Takes a null-terminated UTF-16 name and returns a handle pointer. For a port, that handle is
	/// the first argument that the comm-state, timeout, read and write calls and ClosePort expect.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* CreateFileW(char* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int WriteFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

	/// <summary>
	/// The uint* argument receives the number of bytes actually read, which can be fewer than
	/// requested. The int result only says whether the call failed.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe _Cvtvec* GetCvt(std._Locinfo* p0, _Cvtvec* p1);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort* GetDays(std._Locinfo* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort* GetMonths(std._Locinfo* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong LocaleIdToIndex(std.locale.id* p0);

	/// <summary>
	/// The U1 return marshaling reads a one-byte C++ bool. Without it the marshaler would read a
	/// four-byte Win32 BOOL and could pick up stray bytes. The same attribute is used on every bool
	/// result and bool parameter in these imports.
	/// </summary>
	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CodecvtAlwaysNoconv(std.codecvt_base* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CtypeIs(std.CtypeChar* p0, short p1, sbyte p2);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong GetFacet(std.locale.facet** p0, std.locale* p1);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IosGood(std.ios_base* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IosFail(std.ios_base* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int IosFlags(std.ios_base* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long IosWidth(std.ios_base* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long IosWidth(std.ios_base* p0, long p1);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.locale* IosGetloc(std.ios_base* p0, std.locale* p1);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.Ostream* OstreamWrite(std.Ostream* p0, sbyte* p1, long p2);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void OstreamDestroy(std.Ostream* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.Istream* IstreamInsert(std.Istream* p0, uint p1);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.Istream* IstreamInsert(std.Istream* p0, int p1);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void IstreamDestroy(std.Istream* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void IosDestroy(std.Ios* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long StreambufSgetn(std.Streambuf* p0, sbyte* p1, long p2);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long StreambufSputn(std.Streambuf* p0, sbyte* p1, long p2);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreambufDestroy(std.Streambuf* p0);

	/// <summary>
	/// The bool parameter is marshaled as one byte to match the native bool argument.
	/// IstreamConstruct, IosClear, IosSetstate and OstreamPrefix do the same.
	/// </summary>
	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.Ostream* OstreamConstruct(std.Ostream* p0, std.Streambuf* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.Istream* IstreamConstruct(std.Istream* p0, std.Streambuf* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.Ios* IosConstruct(std.Ios* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte IosSetFill(std.Ios* p0, sbyte p1);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte IosFill(std.Ios* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.Streambuf* IosRdbuf(std.Ios* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void IosClear(std.Ios* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long StreambufInAvail(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreambufEback(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreambufGbump(std.Streambuf* p0, int p1);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long StreambufOutAvail(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreambufGptr(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreambufPbase(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreambufPptr(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreambufPbump(std.Streambuf* p0, int p1);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreambufEgptr(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreambufEpptr(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreambufGetGptr(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreambufGetPptr(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CodecvtIn(std.Codecvt* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CodecvtOut(std.Codecvt* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.Istream* IstreamFlush(std.Istream* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void IstreamOsfx(std.Istream* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.Istream* IosTie(std.Ios* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void IosSetstate(std.Ios* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreambufInit(std.Streambuf* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreambufInit(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreambufSetg(std.Streambuf* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int StreambufUflow(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int StreambufUnderflow(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int StreambufSync(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.Streambuf* StreambufConstruct(std.Streambuf* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CodecvtUnshift(std.Codecvt* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool OstreamPrefix(std.Ostream* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int StreambufSputc(std.Streambuf* p0, sbyte p1);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.locale* StreambufGetloc(std.Streambuf* p0, std.locale* p1);

	/// <summary>
	/// Declared without DllImport, so no library name is given. PreserveSig passes the native
	/// return value back unchanged instead of turning it into an exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std._Generic_error_category* GenericCategoryInstance();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std._System_error_category* SystemCategoryInstance();

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.Istream* IstreamPut(std.Istream* p0, sbyte p1);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long StreambufXsgetn(std.Streambuf* p0, sbyte* p1, long p2);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong GetFacetFallback(std.locale.facet** p0, std.locale* p1);

	/// <summary>
	/// The msvcrt stdio imports take _iobuf pointers, the C FILE structure. fgetc, fputc and ungetc
	/// report end of file or error as -1, which the NoLock wrappers below test for.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int _get_stream_buffer_pointers(_iobuf* p0, sbyte*** p1, sbyte*** p2, int** p3);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	/// <summary>
	/// The SimConnect imports keep the platform default calling convention and do not set
	/// SetLastError. Each reports its outcome only through its int result, and the sync routines
	/// below discard that result.
	/// </summary>
	[DllImport("SimConnect.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SimConnect_RequestDataOnSimObject(void* p0, uint p1, uint p2, uint p3, SIMCONNECT_PERIOD p4, uint p5, uint p6, uint p7, uint p8);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int _fseeki64(_iobuf* p0, long p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe __std_fs_convert_result __std_fs_convert_wide_to_narrow_replace_chars(__std_code_page p0, char* p1, int p2, sbyte* p3, int p4);

	[DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int OpenIcon(HWND__* p0);

	/// <summary>
	/// Every sync routine in this class sends through this call. The arguments are, in order:
	/// connection handle, object id, event id, event data, group and flags. Each call below passes
	/// group 1 and flags 16.
	/// </summary>
	[DllImport("SimConnect.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SimConnect_TransmitClientEvent(void* p0, uint p1, uint p2, uint p3, uint p4, uint p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void curl_easy_cleanup(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe __std_win_error __std_fs_get_stats(char* p0, __std_fs_stats* p1, __std_fs_stats_flags p2, __std_fs_file_attr p3);

	[DllImport("SimConnect.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SimConnect_MapClientEventToSimEvent(void* p0, uint p1, sbyte* p2);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong fread(void* p0, ulong p1, ulong p2, _iobuf* p3);

	[DllImport("SimConnect.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SimConnect_SubscribeToSystemEvent(void* p0, uint p1, sbyte* p2);

	[DllImport("SimConnect.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SimConnect_SetDataOnSimObject(void* p0, uint p1, uint p2, uint p3, uint p4, uint p5, void* p6);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern __std_code_page __std_fs_code_page();

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* strncat(sbyte* p0, sbyte* p1, ulong p2);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int fsetpos(_iobuf* p0, long* p1);

	[DllImport("SimConnect.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SimConnect_AddClientEventToNotificationGroup(void* p0, uint p1, uint p2, int p3);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* FindSubstring(sbyte* p0, sbyte* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe double atof(sbyte* p0);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CreateProcessW(char* p0, char* p1, _SECURITY_ATTRIBUTES* p2, _SECURITY_ATTRIBUTES* p3, int p4, uint p5, void* p6, char* p7, _STARTUPINFOW* p8, _PROCESS_INFORMATION* p9);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ungetc(int p0, _iobuf* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int atoi(sbyte* p0);

	[DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int setvbuf(_iobuf* p0, sbyte* p1, int p2, ulong p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* NewArray(ulong p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int fgetpos(_iobuf* p0, long* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int strtol(sbyte* p0, sbyte** p1, int p2);

	[DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* curl_easy_init();

	[DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int* _errno();

	[DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Writes the new connection handle through the void** first argument.
	/// </summary>
	[DllImport("SimConnect.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SimConnect_Open(void** p0, sbyte* p1, HWND__* p2, uint p3, void* p4, uint p5);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong fwrite(void* p0, ulong p1, ulong p2, _iobuf* p3);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _lock_file(_iobuf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong __std_system_error_allocate_message(uint p0, sbyte** p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _unlock_file(_iobuf* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int _stat64i32(sbyte* p0, _stat64i32* p1);

	[DllImport("shell32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SHGetKnownFolderPath(_GUID* p0, uint p1, void* p2, char** p3);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* strncpy(sbyte* p0, sbyte* p1, ulong p2);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetLastError();

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern float floorf(float p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CURLcode curl_easy_perform(void* p0);

	[DllImport("shell32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SHFileOperationW(_SHFILEOPSTRUCTW* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int fgetc(_iobuf* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong strcspn(sbyte* p0, sbyte* p1);

	[DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[DllImport("SimConnect.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SimConnect_SetNotificationGroupPriority(void* p0, uint p1, uint p2);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* CreateMutexA(_SECURITY_ATTRIBUTES* p0, int p1, sbyte* p2);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FindClose(void* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern float roundf(float p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StrError(int p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Perror(sbyte* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe _iobuf* Fsopen(sbyte* p0, int p1, int p2);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ToLower(int p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Puts(sbyte* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void RaiseLengthError(sbyte* p0);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void RaiseBadAlloc();

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool IsUncaughtException();

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.locale._Locimp* LocaleGetGlobal();

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std._Lockit* LockitConstruct(std._Lockit* p0, int p1);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void LockitDestroy(std._Lockit* p0);

	[DllImport("SimConnect.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SimConnect_AddToClientDataDefinition(void* p0, uint p1, uint p2, uint p3, float p4, uint p5);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int fclose(_iobuf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* @new(ulong p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int fflush(_iobuf* p0);

	[DllImport("SimConnect.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SimConnect_RequestClientData(void* p0, uint p1, uint p2, uint p3, SIMCONNECT_CLIENT_DATA_PERIOD p4, uint p5, uint p6, uint p7, uint p8);

	[DllImport("SimConnect.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SimConnect_AddToDataDefinition(void* p0, uint p1, sbyte* p2, sbyte* p3, SIMCONNECT_DATATYPE p4, float p5, uint p6);

	[DllImport("shell32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HINSTANCE__* ShellExecuteW(HWND__* p0, char* p1, char* p2, char* p3, char* p4, int p5);

	[DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe __std_fs_convert_result __std_fs_convert_wide_to_narrow(__std_code_page p0, char* p1, int p2, sbyte* p3, int p4);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int lstrlenW(char* p0);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FindNextFileW(void* p0, _WIN32_FIND_DATAW* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_system_error_deallocate_message(sbyte* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* calloc(ulong p0, ulong p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int fputc(int p0, _iobuf* p1);

	[DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int _Mbrtowc(char* p0, sbyte* p1, ulong p2, _Mbstatet* p3, _Cvtvec* p4);

	[DllImport("SimConnect.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SimConnect_CreateClientData(void* p0, uint p1, uint p2, uint p3);

	/// <summary>
	/// Returns a pointer to the next received message and its size through the two out-parameters.
	/// </summary>
	[DllImport("SimConnect.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SimConnect_GetNextDispatch(void* p0, SIMCONNECT_RECV** p1, uint* p2);

	[DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HWND__* FindWindowA(sbyte* p0, sbyte* p1);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* FindFirstFileW(char* p0, _WIN32_FIND_DATAW* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe __std_ulong_and_error __std_fs_get_current_path(uint p0, char* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* strtok(sbyte* p0, sbyte* p1);

	[DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetForegroundWindow(HWND__* p0);

	[DllImport("SimConnect.dll")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SimConnect_MapClientDataNameToID(void* p0, sbyte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteArray(void* p0, ulong p1);

	[DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* malloc(ulong p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void free(void* p0);

	[DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void** __current_exception_context();

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	[DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void** __current_exception();

	/// <summary>
	/// Returns nothing, and the CloseHandle result is discarded, so the caller cannot tell whether
	/// the close succeeded.
	/// </summary>
	internal static unsafe void ClosePort(void* com_port)
	{
		CloseHandle(com_port);
	}

	/// <summary>
	/// Placement form: no memory is allocated and _Size is ignored. The caller constructs into
	/// storage it already owns at _Where, and that same address comes back.
	/// </summary>
	internal unsafe static void* @new(ulong _Size, void* _Where, CrtPlacement.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static void* @new(ulong _Size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// Always false, because nothing at run time is evaluated as a constant. Code that branches on
	/// it always takes its run-time path.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsConstantEvaluated()
	{
		return false;
	}

	internal unsafe static sbyte* strstr(sbyte* _String, sbyte* _SubString)
	{
		return FindSubstring(_String, _SubString);
	}

	/// <summary>
	/// Reinterprets the caller's stat buffer as _stat64i32. This depends on the two structures
	/// having the same layout; the int result of the runtime call is passed straight back.
	/// </summary>
	internal unsafe static int Stat(sbyte* _FileName, stat* _Stat)
	{
		return _stat64i32(_FileName, (_stat64i32*)_Stat);
	}

	internal unsafe static void ExceptionPtrDestroy(std.exception_ptr* b)
	{
		__ExceptionPtrDestroy((void*)b);
	}

	internal unsafe static void* DefaultAllocate(ulong _Bytes)
	{
		return @new(_Bytes);
	}

	/// <summary>
	/// These base types keep no container or iterator tracking, so this helper and the other empty
	/// construct, copy and allocator helpers have nothing to do.
	/// </summary>
	internal unsafe static void ContainerBaseConstruct(std._Container_base0* b)
	{
	}

	internal unsafe static void ContainerBaseCopy(std._Container_base0* b, std._Container_base0* _Other)
	{
	}

	internal unsafe static void ContainerBaseFromAllocator(std._Container_base0* b, std._Fake_allocator* _Alloc)
	{
	}

	internal unsafe static void IteratorBaseConstruct(std._Iterator_base0* b, void* _Container)
	{
	}

	/// <summary>
	/// Copies the first 8 bytes of _Right, one pointer, into b, and returns b so assignments can
	/// chain.
	/// </summary>
	internal unsafe static std._Iterator_base12* IteratorBaseAssign(std._Iterator_base12* b, std._Iterator_base12* _Right)
	{
		*(long*)b = *(long*)_Right;
		return b;
	}

	internal unsafe static std._Fake_proxy_ptr_impl* FakeProxyConstruct(std._Fake_proxy_ptr_impl* b, std._Fake_allocator* _Alloc, std._Container_base0* _Container)
	{
		return b;
	}

	internal unsafe static void FakeProxyDestroy(std._Fake_proxy_ptr_impl* b)
	{
	}

	[SpecialName]
	internal unsafe static std.filesystem.path* PathAssign(std.filesystem.path* b, std.filesystem.path* _Right)
	{
		return b;
	}

	/// <summary>
	/// Stores the category address number in the first 8 bytes of the storage.
	/// </summary>
	internal unsafe static std.error_category._Addr_storage* AddrStorageConstruct(std.error_category._Addr_storage* b, ulong _Addr_num)
	{
		*(long*)b = (long)_Addr_num;
		return b;
	}

	internal unsafe static void ErrorCategoryConstruct(std.error_category* b)
	{
	}

	/// <summary>
	/// The error value is the first int of the error_code object, and ErrorConditionValue reads
	/// error_condition the same way.
	/// </summary>
	internal unsafe static int ErrorCodeValue(std.error_code* b)
	{
		return *(int*)b;
	}

	/// <summary>
	/// Treats 0 as success and any other value as an error. For example, value 2 gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ErrorCodeToBool(std.error_code* b)
	{
		return *(int*)b != 0;
	}

	internal unsafe static int ErrorConditionValue(std.error_condition* b)
	{
		return *(int*)b;
	}

	/// <summary>
	/// The object's first field is the message buffer. It is handed back to
	/// __std_system_error_deallocate_message, the partner of __std_system_error_allocate_message.
	/// </summary>
	internal unsafe static void SystemErrorMessageDestroy(std._System_error_message* b)
	{
		__std_system_error_deallocate_message(*(sbyte**)b);
	}

	internal unsafe static void GenericErrorCategoryDestroy(std._Generic_error_category* b)
	{
	}

	internal unsafe static void SystemErrorCategoryDestroy(std._System_error_category* b)
	{
	}

	/// <summary>
	/// Both category getters return the shared instance from the runtime, cast to the common
	/// error_category base. They create nothing new.
	/// </summary>
	internal unsafe static std.error_category* GenericCategory()
	{
		return (std.error_category*)GenericCategoryInstance();
	}

	internal unsafe static std.error_category* SystemCategory()
	{
		return (std.error_category*)SystemCategoryInstance();
	}

	/// <summary>
	/// The five listed Windows errors all count as "not found". Every other code, including
	/// success, gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __std_is_file_not_found(__std_win_error _Error)
	{
		switch (_Error)
		{
		case __std_win_error._File_not_found:
		case __std_win_error._Path_not_found:
		case __std_win_error._Error_bad_netpath:
		case __std_win_error._Invalid_name:
		case __std_win_error._Directory_name_is_invalid:
			return true;
		}
		return false;
	}

	/// <summary>
	/// Attribute flags combine bitwise. FileAttrHasAny below is true when at least one bit of
	/// _Elements is set in _Left.
	/// </summary>
	internal static __std_fs_file_attr FileAttrAnd(__std_fs_file_attr _Left, __std_fs_file_attr _Right)
	{
		return _Left & _Right;
	}

	/// <summary>
	/// Single-precision wrappers over the C runtime. roundf sends halves away from zero, so 2.5
	/// gives 3 and -2.5 gives -3; floorf sends -2.5 to -3.
	/// </summary>
	internal static float floor(float _Xx)
	{
		return floorf(_Xx);
	}

	internal static float round(float _Xx)
	{
		return roundf(_Xx);
	}

	/// <summary>
	/// Iterators here are bare pointers in their first field, so dereferencing reads that pointer.
	/// The wide form at 1066 does the same with char*.
	/// </summary>
	internal unsafe static sbyte* PathIteratorDeref(std.PathIterator* b)
	{
		return *(sbyte**)b;
	}

	internal unsafe static char* WidePathIteratorDeref(std.WidePathIterator* b)
	{
		return *(char**)b;
	}

	/// <summary>
	/// The path's storage starts with its wide string, so a pointer cast yields the native string
	/// without copying.
	/// </summary>
	internal unsafe static std.Wstring* PathNative(std.filesystem.path* b)
	{
		return (std.Wstring*)b;
	}

	/// <summary>
	/// Returns a pointer to the path's null-terminated wide text through WstringValCStr. The
	/// pointer is valid only while the path is unchanged.
	/// </summary>
	internal unsafe static char* PathCStr(std.filesystem.path* b)
	{
		return WstringValCStr((std.WstringVal*)b);
	}

	internal unsafe static std.filesystem.path* PathModify(std.filesystem.path* b)
	{
		WstringModify((std.Wstring*)b);
		return b;
	}

	/// <summary>
	/// Appends _Right to b as a path and returns b, so operator chains like a / b / c keep working
	/// on the left operand.
	/// </summary>
	internal unsafe static std.filesystem.path* PathDivide(std.filesystem.path* b, std.filesystem.path* _Right)
	{
		WstringAppendPath((std.Wstring*)b, (std.Wstring*)_Right);
		return b;
	}

	[SpecialName]
	internal unsafe static std.filesystem.path* PathModify(std.filesystem.path* b, std.filesystem.path* _Right)
	{
		WstringModify((std.Wstring*)b, (std.Wstring*)_Right);
		return b;
	}

	/// <summary>
	/// The file type is kept as the first int of file_status. This overload writes it and the next
	/// one reads it back.
	/// </summary>
	internal unsafe static void FileStatusType(std.filesystem.file_status* b, std.filesystem.file_type _Ft)
	{
		*(int*)b = (int)_Ft;
	}

	internal unsafe static std.filesystem.file_type FileStatusType(std.filesystem.file_status* b)
	{
		return (std.filesystem.file_type)(*(int*)b);
	}

	/// <summary>
	/// fgetc returns -1 at end of file or on error. In that case the result is false and *_Byte is
	/// left unchanged. Otherwise the low byte is stored, so a read of 200 lands in the sbyte as
	/// -56.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FgetcNoLock(sbyte* _Byte, _iobuf* _File)
	{
		int num = fgetc(_File);
		bool result;
		if (num == -1)
		{
			result = false;
		}
		else
		{
			*_Byte = (sbyte)num;
			result = true;
		}
		return result;
	}

	/// <summary>
	/// True unless fputc reports -1. The sbyte is widened to int first, so -56 goes out as the int
	/// -56.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FputcNoLock(sbyte _Byte, _iobuf* _File)
	{
		return fputc((int)_Byte, _File) != -1;
	}

	/// <summary>
	/// Casting through byte turns a negative sbyte such as -1 into 255 before ungetc sees it. That
	/// keeps a real 0xFF byte distinct from the -1 end-of-file value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool UngetcNoLock(sbyte* _Byte, _iobuf* _File)
	{
		return ungetc((byte)(*_Byte), _File) != -1;
	}

	/// <summary>
	/// Callback in curl's write-function form. It appends size * nmemb bytes to the narrow string
	/// passed as userp and returns that same count; curl treats any other count as an error. For
	/// example, size 1 and nmemb 512 append 512 bytes and return 512.
	/// </summary>
	internal unsafe static ulong CurlWriteData(void* contents, ulong size, ulong nmemb, void* userp)
	{
		ulong num = size * nmemb;
		StringAppend((std.NarrowString*)userp, (sbyte*)contents, num);
		return num;
	}

	/// <summary>
	/// Calls the four disable routines for heading, speed, altitude and vertical speed, in that
	/// order, with no checks between them.
	/// </summary>
	internal static void syncoff()
	{
		Module1.sendheadingdisable();
		Module1.sendspeeddisable();
		Module1.sendaltdisable();
		Module1.sendvsdisable();
	}

	/// <summary>
	/// Nudges the simulator's autopilot targets toward the panel values one increment at a time.
	/// Each selector value sets up only one channel per call. It acts only when lastKnob is 3..89 or
	/// 100..200 and bruteForceEnabled is 1.
	/// </summary>
	internal unsafe static void FSL_brute_force()
	{
		// The unsigned cast makes any lastKnob below 100 wrap to a huge value, so the second test
		// covers exactly 100..200 in a single comparison.
		bool flag = (Module1.lastKnob >= 3 && Module1.lastKnob <= 89) || (uint)(Module1.lastKnob - 100) <= 100U;
		// Nothing below runs unless lastKnob passes the range test and bruteForceEnabled is
		// exactly 1. Any other value, including 2, makes the whole call a no-op.
		if (flag)
		{
			bool flag2 = Module1.bruteForceEnabled == 1;
			if (flag2)
			{
				// Each delta is the panel value minus the simulator value. A positive delta
				// therefore steps up and a negative one steps down. For example, panel 250 against
				// simulator 245 gives delta_SPD 5.
				Module1.delta_SPD = (float)((double)Module1.panelSpeed - (double)(float)Module1.fslSpeed);
				Module1.delta_HDG = (float)((double)Module1.panelHeading - (double)(float)Module1.fslHeading);
				// Folds heading differences that cross north. Panel 5 against simulator 355 gives
				// -350, and adding 360 turns it into 10. Differences between -300 and 300 are left
				// as they are.
				bool flag3 = Module1.delta_HDG > 300f;
				if (flag3)
				{
					Module1.delta_HDG -= 360f;
				}
				bool flag4 = Module1.delta_HDG < -300f;
				if (flag4)
				{
					Module1.delta_HDG += 360f;
				}
				// Altitude is compared in hundreds. Panel 10000 against simulator 9500 gives
				// delta_ALT 5, so one step stands for one hundred of the raw difference.
				Module1.delta_ALT = (float)(((double)Module1.panelAltitude - (double)(float)Module1.fslAltitude) / 100.0);
				// When fslVsHundreds is 1, the simulator vertical speed is in hundreds and is
				// multiplied by 100 first. For example, simulator 15 becomes 1500, and panel 2000
				// then gives (2000 - 1500) / 100 = 5. Otherwise the simulator value is used as it
				// is.
				bool flag5 = Module1.fslVsHundreds == 1;
				if (flag5)
				{
					Module1.delta_VS = (float)(((double)Module1.panelVerticalSpeed - (double)(float)(Module1.fslVerticalSpeed * 100)) / 100.0);
				}
				else
				{
					Module1.delta_VS = (float)(((double)Module1.panelVerticalSpeed - (double)(float)Module1.fslVerticalSpeed) / 100.0);
				}
				// baroSide 2 refreshes only the right delta, 1 only the left, and 0 both. A side
				// that is not refreshed keeps whatever delta an earlier call left in the static
				// field.
				bool flag6 = Module1.baroSide == 2 || Module1.baroSide == 0;
				if (flag6)
				{
					Module1.delta_baro2 = (float)((double)Module1.panelBaro - (double)(float)Module1.rightBaro);
				}
				bool flag7 = Module1.baroSide == 1 || Module1.baroSide == 0;
				if (flag7)
				{
					Module1.delta_baro = (float)((double)Module1.panelBaro - (double)(float)Module1.leftBaro);
				}
				// The nested lastKnob checks pick exactly one channel: 13/14 speed, 3/4 heading, 17/18
				// altitude, 21/22 vertical speed. Any other lastKnob sends nothing here except the
				// barometer step below.
				bool flag8 = Module1.lastKnob != 13 && Module1.lastKnob != 14;
				if (flag8)
				{
					bool flag9 = Module1.lastKnob != 3 && Module1.lastKnob != 4;
					if (flag9)
					{
						bool flag10 = Module1.lastKnob != 17 && Module1.lastKnob != 18;
						if (flag10)
						{
							bool flag11 = Module1.lastKnob == 21 || Module1.lastKnob == 22;
							if (flag11)
							{
								// Only gaps strictly between -10 and 10 steps are sent. A larger
								// gap sends nothing on this call, so no single call can send more
								// than ten events for one channel.
								bool flag12 = Module1.delta_VS < 10f && Module1.delta_VS > -10f;
								if (flag12)
								{
									// A delta of exactly 0 matches neither the negative nor the
									// positive branch, so nothing is sent.
									bool flag13 = Module1.delta_VS < 0f;
									if (flag13)
									{
										// The counter drops by one per event until it is no longer
										// above the delta, so fractions round up in size. For
										// delta -2.5, events go out at counters 0, -1 and -2,
										// which is three events. For delta -2, two events go out.
										int num2 = 0;
										bool flag14 = 0.0 > (double)Module1.delta_VS;
										if (flag14)
										{
											do
											{
												Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 807U, 0U, 1U, 16U);
												num2--;
											}
											while ((double)(float)num2 > (double)Module1.delta_VS);
										}
									}
									else
									{
										bool flag15 = Module1.delta_VS > 0f;
										if (flag15)
										{
											// Mirror of the downward loop. Delta 2.5 sends three
											// events and delta 2 sends two.
											int num3 = 0;
											bool flag16 = 0.0 < (double)Module1.delta_VS;
											if (flag16)
											{
												do
												{
													Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 806U, 0U, 1U, 16U);
													num3++;
												}
												while ((double)(float)num3 < (double)Module1.delta_VS);
											}
										}
									}
								}
							}
						}
						else
						{
							// With altitudeStep 10 the delta is divided again, so each step covers
							// one thousand of the raw difference. Panel 15000 against simulator
							// 12000 gives 30, then 3, so three events go out. Without this
							// division, 30 would fall outside the ±10 window and nothing would be
							// sent.
							bool flag17 = Module1.altitudeStep == 10;
							if (flag17)
							{
								Module1.delta_ALT /= 10f;
								bool flag18 = Module1.delta_ALT < 10f && Module1.delta_ALT > -10f;
								if (flag18)
								{
									bool flag19 = Module1.delta_ALT < 0f;
									if (flag19)
									{
										int num4 = 0;
										bool flag20 = 0.0 > (double)Module1.delta_ALT;
										if (flag20)
										{
											do
											{
												Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 803U, 0U, 1U, 16U);
												num4--;
											}
											while ((double)(float)num4 > (double)Module1.delta_ALT);
										}
									}
									else
									{
										bool flag21 = Module1.delta_ALT > 0f;
										if (flag21)
										{
											int num5 = 0;
											bool flag22 = 0.0 < (double)Module1.delta_ALT;
											if (flag22)
											{
												do
												{
													Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 802U, 0U, 1U, 16U);
													num5++;
												}
												while ((double)(float)num5 < (double)Module1.delta_ALT);
											}
										}
									}
								}
							}
							else
							{
								// With any other altitudeStep the delta stays in hundreds. The ±10
								// window then only accepts raw gaps under 1000.
								bool flag23 = Module1.delta_ALT < 10f && Module1.delta_ALT > -10f;
								if (flag23)
								{
									bool flag24 = Module1.delta_ALT < 0f;
									if (flag24)
									{
										int num6 = 0;
										bool flag25 = 0.0 > (double)Module1.delta_ALT;
										if (flag25)
										{
											do
											{
												Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 803U, 0U, 1U, 16U);
												num6--;
											}
											while ((double)(float)num6 > (double)Module1.delta_ALT);
										}
									}
									else
									{
										bool flag26 = Module1.delta_ALT > 0f;
										if (flag26)
										{
											int num7 = 0;
											bool flag27 = 0.0 < (double)Module1.delta_ALT;
											if (flag27)
											{
												do
												{
													Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 802U, 0U, 1U, 16U);
													num7++;
												}
												while ((double)(float)num7 < (double)Module1.delta_ALT);
											}
										}
									}
								}
							}
						}
					}
					else
					{
						// Heading uses the folded delta from above, so panel 5 against simulator
						// 355 steps up ten times rather than being rejected.
						bool flag28 = Module1.delta_HDG < 10f && Module1.delta_HDG > -10f;
						if (flag28)
						{
							bool flag29 = Module1.delta_HDG < 0f;
							if (flag29)
							{
								int num8 = 0;
								bool flag30 = 0.0 > (double)Module1.delta_HDG;
								if (flag30)
								{
									do
									{
										Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 799U, 0U, 1U, 16U);
										num8--;
									}
									while ((double)(float)num8 > (double)Module1.delta_HDG);
								}
							}
							else
							{
								bool flag31 = Module1.delta_HDG > 0f;
								if (flag31)
								{
									int num9 = 0;
									bool flag32 = 0.0 < (double)Module1.delta_HDG;
									if (flag32)
									{
										do
										{
											Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 798U, 0U, 1U, 16U);
											num9++;
										}
										while ((double)(float)num9 < (double)Module1.delta_HDG);
									}
								}
							}
						}
					}
				}
				else
				{
					// Speed steps one event per unit of difference within the same ±10 window;
					// fractions round up in size as in the other loops.
					bool flag33 = Module1.delta_SPD < 10f && Module1.delta_SPD > -10f;
					if (flag33)
					{
						bool flag34 = Module1.delta_SPD < 0f;
						if (flag34)
						{
							int num10 = 0;
							bool flag35 = 0.0 > (double)Module1.delta_SPD;
							if (flag35)
							{
								do
								{
									Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 795U, 0U, 1U, 16U);
									num10--;
								}
								while ((double)(float)num10 > (double)Module1.delta_SPD);
							}
						}
						else
						{
							bool flag36 = Module1.delta_SPD > 0f;
							if (flag36)
							{
								int num11 = 0;
								bool flag37 = 0.0 < (double)Module1.delta_SPD;
								if (flag37)
								{
									do
									{
										Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 794U, 0U, 1U, 16U);
										num11++;
									}
									while ((double)(float)num11 < (double)Module1.delta_SPD);
								}
							}
						}
					}
				}
				// Barometer stepping runs only with EFIS sync on and lastKnob 101 or 102. It runs in
				// addition to whichever channel was stepped above.
				bool flag38 = Module1.efisSync == 1;
				if (flag38)
				{
					bool flag39 = Module1.lastKnob == 101 || Module1.lastKnob == 102;
					if (flag39)
					{
						// When baroSide is 0, both barometer channels can be stepped in one call:
						// the right one first using delta_baro2, then the left using delta_baro.
						bool flag40 = Module1.baroSide == 2 || Module1.baroSide == 0;
						if (flag40)
						{
							// Barometer differences are stepped unscaled, so panel 1013 against a
							// right value of 1010 sends three events.
							bool flag41 = Module1.delta_baro2 < 10f && Module1.delta_baro2 > -10f;
							if (flag41)
							{
								bool flag42 = Module1.delta_baro2 < 0f;
								if (flag42)
								{
									int num12 = 0;
									bool flag43 = 0.0 > (double)Module1.delta_baro2;
									if (flag43)
									{
										do
										{
											Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 838U, 0U, 1U, 16U);
											num12--;
										}
										while ((double)(float)num12 > (double)Module1.delta_baro2);
									}
								}
								else
								{
									bool flag44 = Module1.delta_baro2 > 0f;
									if (flag44)
									{
										int num13 = 0;
										bool flag45 = 0.0 < (double)Module1.delta_baro2;
										if (flag45)
										{
											do
											{
												Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 837U, 0U, 1U, 16U);
												num13++;
											}
											while ((double)(float)num13 < (double)Module1.delta_baro2);
										}
									}
								}
							}
						}
						bool flag46 = Module1.baroSide == 1 || Module1.baroSide == 0;
						if (flag46)
						{
							bool flag47 = Module1.delta_baro < 10f && Module1.delta_baro > -10f;
							if (flag47)
							{
								bool flag48 = Module1.delta_baro < 0f;
								if (flag48)
								{
									int num14 = 0;
									bool flag49 = 0.0 > (double)Module1.delta_baro;
									if (flag49)
									{
										do
										{
											Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 821U, 0U, 1U, 16U);
											num14--;
										}
										while ((double)(float)num14 > (double)Module1.delta_baro);
									}
								}
								else
								{
									bool flag50 = Module1.delta_baro > 0f;
									if (flag50)
									{
										int num15 = 0;
										bool flag51 = 0.0 < (double)Module1.delta_baro;
										if (flag51)
										{
											do
											{
												Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 820U, 0U, 1U, 16U);
												num15++;
											}
											while ((double)(float)num15 < (double)Module1.delta_baro);
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Sends one event whose data is 1, chosen by the aircraft argument: 2, 3 and 4 each map to a
	/// different event id. Any other value, a nonzero ndSyncBlocked, or efisSync other than 1 sends
	/// nothing.
	/// </summary>
	internal unsafe static void ND_sync(int aircraft)
	{
		bool flag = Module1.ndSyncBlocked == 0 && Module1.efisSync == 1;
		if (flag)
		{
			switch (aircraft)
			{
			case 2:
				Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 501U, 1U, 1U, 16U);
				return;
			case 3:
				Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 500U, 1U, 1U, 16U);
				return;
			case 4:
				Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 617U, 1U, 1U, 16U);
				return;
			}
		}
	}

	internal unsafe static void EFIS_both()
	{
		// Everything in this method requires efisSync to be exactly 1.
		bool flag = Module1.efisSync == 1;
		if (flag)
		{
			// efisAircraft selects one block: 1 sends the pair at the end, 2 the block with the
			// fbw flags, 3 the fixed burst with toggle latches, 4 the barometer-setting block, and
			// 5 the left/right comparison block. Any other value sends nothing.
			bool flag2 = Module1.efisAircraft != 1;
			if (flag2)
			{
				bool flag3 = Module1.efisAircraft != 2;
				if (flag3)
				{
					bool flag4 = Module1.efisAircraft != 3;
					if (flag4)
					{
						bool flag5 = Module1.efisAircraft != 4;
						if (flag5)
						{
							bool flag6 = Module1.efisAircraft == 5;
							if (flag6)
							{
								// Each mismatch check sends one event that carries no value.
								// Nothing in this method updates the left or right fields, so the
								// same event goes out on every call until the incoming values
								// agree.
								bool flag7 = Module1.leftEfisA != Module1.rightEfisA;
								if (flag7)
								{
									Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 848U, 0U, 1U, 16U);
								}
								bool flag8 = Module1.leftEfisB != Module1.rightEfisB;
								if (flag8)
								{
									Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 849U, 0U, 1U, 16U);
								}
								// When the standard flags differ, which of the two events is sent
								// depends only on whether the left flag is 1.
								bool flag9 = Module1.leftBaroStd != Module1.rightBaroStd;
								if (flag9)
								{
									bool flag10 = Module1.leftBaroStd == 1;
									if (flag10)
									{
										Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 839U, 0U, 1U, 16U);
									}
									else
									{
										Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 840U, 0U, 1U, 16U);
									}
								}
								bool flag11 = Module1.leftEfisC != Module1.rightEfisC;
								if (flag11)
								{
									Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 841U, 0U, 1U, 16U);
								}
								// Unit and value syncing are skipped when the left flag is 1.
								bool flag12 = Module1.leftBaroStd != 1;
								if (flag12)
								{
									bool flag13 = Module1.leftBaroUnit != Module1.rightBaroUnit;
									if (flag13)
									{
										Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 840U, 0U, 1U, 16U);
									}
									// Steps the whole-number gap one event at a time. leftBaro
									// 1010 with rightBaro 1013 sends 838 three times, and the
									// reverse sends 837 three times.
									bool flag14 = Module1.leftBaro != Module1.rightBaro;
									if (flag14)
									{
										bool flag15 = Module1.leftBaro < Module1.rightBaro;
										if (flag15)
										{
											int num2 = 0;
											bool flag16 = 0 < Module1.rightBaro - Module1.leftBaro;
											if (flag16)
											{
												do
												{
													Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 838U, 0U, 1U, 16U);
													num2++;
												}
												while (num2 < Module1.rightBaro - Module1.leftBaro);
											}
										}
										else
										{
											bool flag17 = Module1.leftBaro > Module1.rightBaro;
											if (flag17)
											{
												int num3 = 0;
												bool flag18 = 0 < Module1.leftBaro - Module1.rightBaro;
												if (flag18)
												{
													do
													{
														Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 837U, 0U, 1U, 16U);
														num3++;
													}
													while (num3 < Module1.leftBaro - Module1.rightBaro);
												}
											}
										}
									}
								}
								// At most one mode event goes out per call, even when several
								// modes differ. Left A to E are checked in order for a value of 45
								// or more, then right A to E. For example, leftModeA 10 and
								// leftModeB 50 send 844. If no value reaches 45, nothing is sent
								// despite the mismatch.
								bool flag19 = Module1.leftModeA != Module1.rightModeA || Module1.leftModeB != Module1.rightModeB || Module1.leftModeC != Module1.rightModeC || Module1.leftModeD != Module1.rightModeD || Module1.leftModeE != Module1.rightModeE;
								if (flag19)
								{
									bool flag20 = Module1.leftModeA >= 45;
									if (flag20)
									{
										Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 843U, 0U, 1U, 16U);
									}
									else
									{
										bool flag21 = Module1.leftModeB >= 45;
										if (flag21)
										{
											Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 844U, 0U, 1U, 16U);
										}
										else
										{
											bool flag22 = Module1.leftModeC >= 45;
											if (flag22)
											{
												Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 845U, 0U, 1U, 16U);
											}
											else
											{
												bool flag23 = Module1.leftModeD >= 45;
												if (flag23)
												{
													Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 846U, 0U, 1U, 16U);
												}
												else
												{
													bool flag24 = Module1.leftModeE >= 45;
													if (flag24)
													{
														Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 847U, 0U, 1U, 16U);
													}
													else
													{
														bool flag25 = Module1.rightModeA >= 45;
														if (flag25)
														{
															Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 843U, 0U, 1U, 16U);
														}
														else
														{
															bool flag26 = Module1.rightModeB >= 45;
															if (flag26)
															{
																Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 844U, 0U, 1U, 16U);
															}
															else
															{
																bool flag27 = Module1.rightModeC >= 45;
																if (flag27)
																{
																	Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 845U, 0U, 1U, 16U);
																}
																else
																{
																	bool flag28 = Module1.rightModeD >= 45;
																	if (flag28)
																	{
																		Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 846U, 0U, 1U, 16U);
																	}
																	else
																	{
																		bool flag29 = Module1.rightModeE >= 45;
																		if (flag29)
																		{
																			Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 847U, 0U, 1U, 16U);
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
						else
						{
							// This event is sent first on every call for this aircraft, whether or
							// not anything differs.
							Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 622U, 0U, 1U, 16U);
							// Barometer settings are compared as doubles, so any difference,
							// however small, starts the update. Each side is then written only
							// when its baro mode is not 3.
							bool flag30 = (double)Module1.leftBaroSettingA != (double)Module1.rightBaroSettingA || (double)Module1.leftBaroSettingB != (double)Module1.rightBaroSettingB;
							if (flag30)
							{
								bool flag31 = Module1.leftBaroMode != 3;
								if (flag31)
								{
									bool flag32 = Module1.panelBaro > 1500f;
									if (flag32)
									{
										// Panel values above 1500 are scaled before being
										// multiplied by 16. For panel 2992: 2992 × 33.86389 +
										// 33.86389 = 101354.63, floored to 101354; divided by 100
										// that is 1013.54; times 16 that is 16216.64, which floors
										// to 16216.
										Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 444U, (uint)Math.Floor(Math.Floor(Module1.panelBaro * 33.86389 + 33.86389) / 100.0 * 16.0), 1U, 16U);
									}
									else
									{
										// Panel values of 1500 or less are sent as 16 times the
										// value, truncated. For example, 1013 gives 16208.
										Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 444U, (uint)((double)Module1.panelBaro * 16.0), 1U, 16U);
									}
								}
								bool flag33 = Module1.rightBaroMode != 3;
								if (flag33)
								{
									bool flag34 = Module1.panelBaro > 1500f;
									if (flag34)
									{
										Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 623U, (uint)Math.Floor(Math.Floor(Module1.panelBaro * 33.86389 + 33.86389) / 100.0 * 16.0), 1U, 16U);
									}
									else
									{
										Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 623U, (uint)((double)Module1.panelBaro * 16.0), 1U, 16U);
									}
								}
							}
							// aircraftVariant 6 skips switch A syncing entirely; switch B below is
							// synced for every variant.
							bool flag35 = Module1.aircraftVariant != 6;
							if (flag35)
							{
								bool flag36 = Module1.leftSwitchA != Module1.rightSwitchA;
								if (flag36)
								{
									bool flag37 = Module1.leftSwitchA == 1;
									if (flag37)
									{
										Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 415U, 0U, 1U, 16U);
									}
									else
									{
										Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 419U, 0U, 1U, 16U);
									}
								}
							}
							bool flag38 = Module1.leftSwitchB != Module1.rightSwitchB;
							if (flag38)
							{
								bool flag39 = Module1.leftSwitchB == 1;
								if (flag39)
								{
									Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 417U, 0U, 1U, 16U);
								}
								else
								{
									Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 421U, 0U, 1U, 16U);
								}
							}
						}
					}
					else
					{
						// These ten events go out unconditionally on every call for this aircraft.
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 557U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 558U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 559U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 560U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 561U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 562U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 563U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 565U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 564U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 566U, 0U, 1U, 16U);
						// toggleASent latches the send: 333 goes out once when the toggles start
						// to differ and not again while they stay different. Once they match, the
						// latch resets so the next mismatch sends again. toggleBSent works the
						// same way for 335.
						bool flag40 = Module1.leftToggleA != Module1.rightToggleA;
						if (flag40)
						{
							bool flag41 = Module1.toggleASent == 0;
							if (flag41)
							{
								Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 333U, 0U, 1U, 16U);
								Module1.toggleASent = 1;
							}
						}
						else
						{
							Module1.toggleASent = 0;
						}
						bool flag43 = Module1.leftToggleB != Module1.rightToggleB;
						if (flag43)
						{
							bool flag44 = Module1.toggleBSent == 0;
							if (flag44)
							{
								Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 335U, 0U, 1U, 16U);
								Module1.toggleBSent = 1;
							}
						}
						else
						{
							Module1.toggleBSent = 0;
						}
					}
				}
				else
				{
					// When fbwResetFlag is 1, these four events go out before the main choice
					// below.
					bool flag46 = Module1.fbwResetFlag == 1;
					if (flag46)
					{
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 645U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 646U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 647U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 644U, 0U, 1U, 16U);
					}
					// Flags A and B must both be 1, or either C or D must be 1, to take the
					// six-event path with barometer compare. Otherwise the other six events are
					// sent instead.
					bool flag47 = (Module1.fbwFlagA == 1 && Module1.fbwFlagB == 1) || Module1.fbwFlagC == 1 || Module1.fbwFlagD == 1;
					if (flag47)
					{
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 729U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 730U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 731U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 733U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 734U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 735U, 0U, 1U, 16U);
						// Values under 2000 are scaled by 33.86924 and then by 16. For 29.92, that
						// is 1013.37 × 16 = 16213.88, truncated to 16213. Values of 2000 or more
						// are only multiplied by 16.
						bool flag48 = Module1.fbwLeftBaro < 2000f;
						if (flag48)
						{
							Module1.EFIS_L_BARO_FBW = (int)(Module1.fbwLeftBaro * 33.86924 * 16.0);
						}
						else
						{
							Module1.EFIS_L_BARO_FBW = (int)((double)Module1.fbwLeftBaro * 16.0);
						}
						bool flag49 = Module1.fbwRightBaro < 2000f;
						if (flag49)
						{
							Module1.EFIS_R_BARO_FBW = (int)(Module1.fbwRightBaro * 33.86924 * 16.0);
						}
						else
						{
							Module1.EFIS_R_BARO_FBW = (int)((double)Module1.fbwRightBaro * 16.0);
						}
						// Only the left scaled value is sent, and only when the two scaled
						// integers differ. Identical raw values always give identical integers, so
						// they send nothing.
						bool flag50 = Module1.EFIS_L_BARO_FBW != Module1.EFIS_R_BARO_FBW;
						if (flag50)
						{
							Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 702U, (uint)((double)(float)Module1.EFIS_L_BARO_FBW), 1U, 16U);
						}
					}
					else
					{
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 539U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 538U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 540U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 537U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 535U, 0U, 1U, 16U);
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 536U, 0U, 1U, 16U);
					}
				}
			}
			else
			{
				Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 527U, 0U, 1U, 16U);
				Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 528U, 0U, 1U, 16U);
			}
		}
	}

	/// <summary>
	/// Sends the barometer difference as one event value rather than stepping. The wider lastKnob test
	/// accepts 100..899 here.
	/// </summary>
	internal unsafe static void FENIX_brute_force_EFIS(int status)
	{
		bool flag = (Module1.lastKnob >= 3 && Module1.lastKnob <= 89) || (uint)(Module1.lastKnob - 100) <= 799U;
		if (flag)
		{
			bool flag2 = Module1.bruteForceEnabled == 1;
			if (flag2)
			{
				// With unit 0 the simulator value is taken from fenixBaroInHg times 100, so 29.92
				// becomes 2992; panel 2995 then gives delta 3. Otherwise the hPa value is used
				// directly, so panel 1015 against 1013 gives 2.
				bool flag3 = Module1.fenixBaroUnit == 0;
				if (flag3)
				{
					Module1.delta_baro = (float)((double)Module1.panelBaro - Module1.fenixBaroInHg * 100.0);
				}
				else
				{
					Module1.delta_baro = (float)((double)Module1.panelBaro - (double)Module1.fenixBaroHpa);
				}
				bool flag4 = Module1.lastKnob == 101 || Module1.lastKnob == 102;
				if (flag4)
				{
					bool flag5 = Module1.efisSync == 1;
					if (flag5)
					{
						// Sending needs the initial flag, a nonzero delta strictly inside ±20, and
						// both values in the same range. Panel 2995 with 29.92 passes the first
						// range test (29.95 and 29.92 are both under 100), and panel 1015 with hPa
						// 1013 passes the second (both are 100 or more).
						bool flag6 = Module1.baro_initial_brute == 1 && Module1.delta_baro != 0f && Module1.delta_baro < 20f && Module1.delta_baro > -20f && (((double)Module1.panelBaro / 100.0 < 100.0 && Module1.fenixBaroInHg < 100f) || (Module1.panelBaro >= 100f && Module1.fenixBaroHpa >= 100f));
						if (flag6)
						{
							// baroSide 2 uses 556 and 1 uses 491. Any other value, 0 included,
							// sends both with the same delta.
							bool flag7 = Module1.baroSide == 2;
							if (flag7)
							{
								Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 556U, (uint)((double)Module1.delta_baro), 1U, 16U);
							}
							else
							{
								bool flag8 = Module1.baroSide == 1;
								if (flag8)
								{
									Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 491U, (uint)((double)Module1.delta_baro), 1U, 16U);
								}
								else
								{
									Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 556U, (uint)((double)Module1.delta_baro), 1U, 16U);
									Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 491U, (uint)((double)Module1.delta_baro), 1U, 16U);
								}
							}
						}
						// Only status 3 can raise baroResyncNeeded, and only for gaps beyond ±20.
						// A delta of exactly 20 neither sends nor flags. Nothing in this method
						// clears the flag.
						bool flag9 = status == 3;
						if (flag9)
						{
							bool flag10 = Module1.delta_baro > 20f || Module1.delta_baro < -20f;
							if (flag10)
							{
								Module1.baroResyncNeeded = 1;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Per-channel variant for this aircraft: the signed difference goes out as the event value in
	/// a single event. The same lastKnob channel mapping as FSL_brute_force applies.
	/// </summary>
	internal unsafe static void FENIX_brute_force(int status)
	{
		bool flag = (Module1.lastKnob >= 3 && Module1.lastKnob <= 89) || (uint)(Module1.lastKnob - 100) <= 100U;
		if (flag)
		{
			bool flag2 = Module1.bruteForceEnabled == 1;
			if (flag2)
			{
				// These deltas are plain differences with no ±360 folding for heading. Panel 5
				// against simulator 355 gives -350, which is outside the ±20 window, so nothing is
				// sent and at status 3 hdgResyncNeeded is set.
				Module1.delta_SPD = (float)((double)Module1.panelSpeed - (double)Module1.fenixSpeed);
				Module1.delta_HDG = (float)((double)Module1.panelHeading - (double)Module1.fenixHeading);
				// Altitude and vertical speed are in hundreds, as in FSL_brute_force. Panel 10000
				// against simulator 9500 gives 5.
				Module1.delta_ALT = (float)(((double)Module1.panelAltitude - (double)Module1.fenixAltitude) / 100.0);
				Module1.delta_VS = (float)(((double)Module1.panelVerticalSpeed - (double)Module1.fenixVerticalSpeed) / 100.0);
				bool flag3 = Module1.lastKnob != 13 && Module1.lastKnob != 14;
				if (flag3)
				{
					bool flag4 = Module1.lastKnob != 3 && Module1.lastKnob != 4;
					if (flag4)
					{
						bool flag5 = Module1.lastKnob != 17 && Module1.lastKnob != 18;
						if (flag5)
						{
							bool flag6 = Module1.lastKnob == 21 || Module1.lastKnob == 22;
							if (flag6)
							{
								// Vertical speed is sent only when vs_initial_brute and
								// fenixVsActive are both 1 and the delta is nonzero and strictly
								// inside ±20.
								bool flag7 = Module1.vs_initial_brute == 1 && Module1.fenixVsActive == 1 && Module1.delta_VS != 0f && Module1.delta_VS < 20f && Module1.delta_VS > -20f;
								if (flag7)
								{
									Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 427U, (uint)((double)Module1.delta_VS), 1U, 16U);
								}
								// At status 3, a vertical-speed gap beyond ±20 sets both
								// vsResyncNeeded and vsResyncPending. Speed does the same with its
								// own pair, while heading and altitude set only one flag each.
								bool flag8 = status == 3;
								if (flag8)
								{
									bool flag9 = Module1.delta_VS > 20f || Module1.delta_VS < -20f;
									if (flag9)
									{
										Module1.vsResyncNeeded = 1;
										Module1.vsResyncPending = 1;
									}
								}
							}
						}
						else
						{
							// altitudeStepLarge 1 widens the window to ±200 and 0 narrows it to
							// ±20. Any other value leaves the limits from an earlier call
							// unchanged, so they must have been set at least once before.
							bool flag10 = Module1.altitudeStepLarge == 1;
							if (flag10)
							{
								Module1.altitudeUpperLimit = 200f;
								Module1.altitudeLowerLimit = -200f;
							}
							else
							{
								bool flag11 = Module1.altitudeStepLarge == 0;
								if (flag11)
								{
									Module1.altitudeUpperLimit = 20f;
									Module1.altitudeLowerLimit = -20f;
								}
							}
							// A panel altitude of exactly 0 blocks the send even when the delta is
							// in range.
							bool flag12 = Module1.alt_initial_brute == 1 && Module1.delta_ALT != 0f && (double)Module1.delta_ALT < (double)Module1.altitudeUpperLimit && (double)Module1.delta_ALT > (double)Module1.altitudeLowerLimit && Module1.panelAltitude != 0f;
							if (flag12)
							{
								Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 426U, (uint)((double)Module1.delta_ALT), 1U, 16U);
							}
							bool flag13 = status == 3;
							if (flag13)
							{
								bool flag14 = (double)Module1.delta_ALT > (double)Module1.altitudeUpperLimit || (double)Module1.delta_ALT < (double)Module1.altitudeLowerLimit;
								if (flag14)
								{
									Module1.altResyncNeeded = 1;
								}
							}
						}
					}
					else
					{
						// Heading needs hdg_initial_brute and fenixHeadingActive both at 1 and a
						// nonzero delta strictly inside ±20.
						bool flag15 = Module1.hdg_initial_brute == 1 && Module1.fenixHeadingActive == 1 && Module1.delta_HDG != 0f && Module1.delta_HDG < 20f && Module1.delta_HDG > -20f;
						if (flag15)
						{
							Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 425U, (uint)((double)Module1.delta_HDG), 1U, 16U);
						}
						bool flag16 = status == 3;
						if (flag16)
						{
							bool flag17 = Module1.delta_HDG > 20f || Module1.delta_HDG < -20f;
							if (flag17)
							{
								Module1.hdgResyncNeeded = 1;
							}
						}
					}
				}
				else
				{
					// Speed values must be on the same side of 100. Panel 95 against simulator 105
					// gives delta -10, inside the window, but sends nothing because one value is
					// under 100 and the other is not.
					bool flag18 = Module1.spd_initial_brute == 1 && Module1.fenixSpeedActive == 1 && Module1.delta_SPD != 0f && Module1.delta_SPD < 20f && Module1.delta_SPD > -20f && ((Module1.panelSpeed < 100f && Module1.fenixSpeed < 100f) || (Module1.panelSpeed >= 100f && Module1.fenixSpeed >= 100f));
					if (flag18)
					{
						Module1.SimConnect_TransmitClientEvent(Module1.hSimconnect, Module1.objectID, 424U, (uint)((double)Module1.delta_SPD), 1U, 16U);
					}
					bool flag19 = status == 3;
					if (flag19)
					{
						bool flag20 = Module1.delta_SPD > 20f || Module1.delta_SPD < -20f;
						if (flag20)
						{
							Module1.spdResyncNeeded = 1;
							Module1.spdResyncPending = 1;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Gets the narrow string's C-string pointer with StringCStr and forwards to the char* overload
	/// with the same mode and protection arguments.
	/// </summary>
	internal unsafe static void FstreamConstruct(std.Fstream* b, std.NarrowString* _Str, int _Mode, int _Prot)
	{
		sbyte* ptr = StringCStr((std.StringVal*)_Str);
		Module1.FstreamConstruct(b, ptr, _Mode, _Prot);
	}

	internal unsafe static ulong* MaxElementRef(ulong* _Left, ulong* _Right)
	{
		bool flag = *_Right >= *_Left;
		ulong* result;
		if (flag)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal unsafe static char* CmptDeref(std.WstringIterator* _It)
	{
		return *(char**)_It;
	}

	internal unsafe static ulong WstringMaxSize(std.Wstring* b)
	{
		return 9223372036854775806UL;
	}

	/// <summary>
	/// Returns the pointer to the larger value; on a tie it returns _Left.
	/// </summary>
	internal unsafe static ulong* MaxElement(ulong* _Left, ulong* _Right)
	{
		bool flag = *_Left >= *_Right;
		ulong* result;
		if (flag)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal unsafe static char* PathTextPtr(std.Wstring* b)
	{
		return WstringValPtr((std.WstringVal*)b);
	}

	internal unsafe static char* PathCStrRvalue(std.Wstring* b)
	{
		return WstringValCStr((std.WstringVal*)b);
	}

	internal unsafe static char* PathCStrConst(std.Wstring* b)
	{
		return WstringValCStr((std.WstringVal*)b);
	}

	internal unsafe static std.WstringIterator* PathBegin(std.Wstring* b, std.WstringIterator* __res_ptr)
	{
		*(char**)__res_ptr = WstringValCStr((std.WstringVal*)b);
		return __res_ptr;
	}

	internal unsafe static std.WstringConstIterator* PathBegin(std.Wstring* b, std.WstringConstIterator* __res_ptr)
	{
		*(char**)__res_ptr = WstringValPtr((std.WstringVal*)b);
		return __res_ptr;
	}

	/// <summary>
	/// The length comes from WideLength, so _Ptr must be null-terminated. That length and the
	/// pointer then go to the three-argument PathConstruct.
	/// </summary>
	internal unsafe static std.Wstring* PathFromPointer(std.Wstring* b, char* _Ptr)
	{
		ulong num = WideLength(_Ptr);
		return Module1.PathConstruct(b, _Ptr, num);
	}

	internal unsafe static std.WcharAllocator* IteratorBaseSecure(std.WcharAllocator* b)
	{
		return b;
	}

	internal unsafe static sbyte* StringArrow(std.NarrowString* b)
	{
		return StringCStr((std.StringVal*)b);
	}

	internal unsafe static std.StringConstIterator* StringToView(std.NarrowString* b, std.StringConstIterator* __res_ptr)
	{
		*(sbyte**)__res_ptr = StringValPtr((std.StringVal*)b);
		return __res_ptr;
	}

	internal unsafe static std.NarrowString* StringPushBack(std.NarrowString* b, sbyte _Ch)
	{
		StringAppendChar(b, _Ch);
		return b;
	}

	/// <summary>
	/// The self-assignment check matters because Tidy releases b's buffer. If b and _Right were the
	/// same string, the source text would be gone before StringAssignFrom copied it.
	/// </summary>
	internal unsafe static std.NarrowString* StringAssign(std.NarrowString* b, std.NarrowString* _Right)
	{
		bool flag = (nint)b == (nint)_Right;
		std.NarrowString* result;
		if (flag)
		{
			result = b;
		}
		else
		{
			Tidy(b);
			Module1.StringAssignFrom(b, _Right);
			result = b;
		}
		return result;
	}

	internal unsafe static std.CharAllocator* StatsAvailable(std.CharAllocator* b)
	{
		return b;
	}

	internal unsafe static std.WstringConstIterator* WstringConstIteratorConstruct(std.WstringConstIterator* b, char* _Ptr, std._Container_base0* _Container)
	{
		*(char**)b = _Ptr;
		return b;
	}

	internal unsafe static void AllocatorConstruct(std.AllocatorBase* b)
	{
	}

	internal unsafe static std.StringConstIterator* StringConstIteratorConstruct(std.StringConstIterator* b, sbyte* _Ptr, std._Container_base0* _Container)
	{
		*(sbyte**)b = _Ptr;
		return b;
	}

	internal unsafe static void CharTraitsConstruct(std.CharTraits* b)
	{
	}

	internal unsafe static void WstringValConstruct(std.WstringVal* b)
	{
	}

	internal unsafe static void StringValConstruct(std.StringVal* b)
	{
	}

	internal unsafe static char* CmptValue(std.WstringIterator* b)
	{
		return *(char**)b;
	}

	internal unsafe static std.WstringIterator* CmptConstruct(std.WstringIterator* b, char* _Parg, std._Container_base0* _Pstring)
	{
		*(char**)b = _Parg;
		return b;
	}

	internal unsafe static std.StringIterator* StringIteratorConstruct(std.StringIterator* b, sbyte* _Parg, std._Container_base0* _Pstring)
	{
		*(sbyte**)b = _Parg;
		return b;
	}

	internal unsafe static std.WcharAllocator* PathNativeConst(std.Wstring* b)
	{
		return (std.WcharAllocator*)b;
	}

	internal unsafe static std.WcharAllocator* PathString(std.Wstring* b)
	{
		return (std.WcharAllocator*)b;
	}

	internal unsafe static std.Wstring* PathConstruct(std.Wstring* b, char* _Ptr)
	{
		ulong num = WideLength(_Ptr);
		return Module1.PathConstruct(b, _Ptr, num);
	}

	internal unsafe static void WstringBxtyConstruct(std.WstringVal._Bxty* b)
	{
	}

	internal unsafe static std.WcharAllocator* WcharAllocatorTraits(std.WcharAllocator* b, std.WcharAllocator* _Al)
	{
		return b;
	}

	internal unsafe static ulong WcharAllocatorMaxSize(std.WcharAllocator* _Al)
	{
		return 9223372036854775807UL;
	}

	internal unsafe static std.CharAllocator* StringAllocatorRef(std.NarrowString* b)
	{
		return (std.CharAllocator*)b;
	}

	internal unsafe static std.CharAllocator* StringAllocatorRefConst(std.NarrowString* b)
	{
		return (std.CharAllocator*)b;
	}

	internal unsafe static sbyte* StringArrowRvalue(std.NarrowString* b)
	{
		return StringValPtr((std.StringVal*)b);
	}

	internal unsafe static sbyte* StringCStrRvalue(std.NarrowString* b)
	{
		return StringValPtr((std.StringVal*)b);
	}

	internal unsafe static void StringBxtyConstruct(std.StringVal._Bxty* b)
	{
	}

	internal unsafe static std.CharAllocator* CharAllocatorTraits(std.CharAllocator* b, std.CharAllocator* _Al)
	{
		return b;
	}

	/// <summary>
	/// The end-of-file marker is -1. TraitsNotEof below maps -1 to 0, so a result that must not
	/// look like end of file never equals it; every other value passes through unchanged.
	/// </summary>
	internal static int TraitsEof()
	{
		return -1;
	}

	internal static int TraitsNotEof(int _Meta)
	{
		bool flag = _Meta == -1;
		int result;
		if (flag)
		{
			result = 0;
		}
		else
		{
			result = _Meta;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TraitsEqIntType(int _Left, int _Right)
	{
		return _Left == _Right;
	}

	/// <summary>
	/// Goes through byte so characters 0x80 to 0xFF become 128 to 255 rather than negative numbers.
	/// For example, sbyte -1 becomes 255 and stays distinct from end of file.
	/// </summary>
	internal static int TraitsToIntType(sbyte _Ch)
	{
		return (byte)_Ch;
	}

	/// <summary>
	/// Keeps only the low 8 bits, so 255 and -1 both become sbyte -1.
	/// </summary>
	internal static sbyte TraitsToCharType(int _Meta)
	{
		return (sbyte)_Meta;
	}

	internal unsafe static void TraitsAssign(sbyte* _Left, sbyte* _Right)
	{
		*(_Left) = *_Right;
	}

	/// <summary>
	/// Uses memmove, so overlapping source and destination ranges copy correctly.
	/// </summary>
	internal unsafe static sbyte* TraitsCopy(sbyte* _First1, sbyte* _First2, ulong _Count)
	{
		memmove(_First1, _First2, _Count);
		return _First1;
	}

	internal unsafe static void WideTraitsAssign(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}

	/// <summary>
	/// _Count is in wide characters and is doubled into bytes, so 10 characters move 20 bytes.
	/// </summary>
	internal unsafe static char* WideTraitsCopy(char* _First1, char* _First2, ulong _Count)
	{
		memmove(_First1, _First2, _Count * 2UL);
		return _First1;
	}

	/// <summary>
	/// The sentry begins with its base part, so a pointer cast lets the base destructor run
	/// directly.
	/// </summary>
	internal unsafe static void OstreamSentryDestroy(std.Ostream.sentry* b)
	{
		Module1.SentryBaseDestroy((std.Ostream._Sentry_base*)b);
	}

	[SpecialName]
	internal unsafe static std.WcharAllocator* IteratorBaseSecure(std.WcharAllocator* b, std.WcharAllocator* _Right)
	{
		return b;
	}

	[SpecialName]
	internal unsafe static std.CharAllocator* StatsAvailable(std.CharAllocator* b, std.CharAllocator* _Right)
	{
		return b;
	}

	internal unsafe static std.WcharAllocator* WcharAllocatorFromBase(std.AllocatorBase* b)
	{
		return (std.WcharAllocator*)b;
	}

	internal unsafe static std.WcharAllocator* AllocatorRebind(std.AllocatorBase* b)
	{
		return (std.WcharAllocator*)b;
	}

	internal unsafe static void PathCopy(std.Wstring* b, std.Wstring* _Right)
	{
	}

	internal unsafe static void WstringBxtyDestroy(std.WstringVal._Bxty* b)
	{
	}

	internal unsafe static void WstringValDestroy(std.WstringVal* b)
	{
	}

	internal unsafe static std.CharAllocator* CharTraitsAllocator(std.CharTraits* b)
	{
		return (std.CharAllocator*)b;
	}

	internal unsafe static std.CharAllocator* TraitsAllocatorRef(std.CharTraits* b)
	{
		return (std.CharAllocator*)b;
	}

	internal unsafe static void StringCopyConstruct(std.NarrowString* b, std.NarrowString* _Right)
	{
	}

	internal unsafe static void StringBxtyDestroy(std.StringVal._Bxty* b)
	{
	}

	internal unsafe static void StringValDestroy(std.StringVal* b)
	{
	}

	/// <summary>
	/// True for values up to int.MaxValue (2147483647). The value 2147483648 already gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool FitsInInt(ulong _Value)
	{
		return _Value <= 2147483647UL;
	}

	/// <summary>
	/// Subtracts the two raw addresses and halves the result to count wide characters. Pointers 20
	/// bytes apart give 10.
	/// </summary>
	internal unsafe static long IteratorDistance(char** _First, char** _Last)
	{
		return (long)(*(long*)_Last - *(long*)_First >> 1);
	}

	/// <summary>
	/// Pointer arithmetic on char* scales by the character size, so offset 3 advances 6 bytes.
	/// </summary>
	internal unsafe static char* WstringConstIteratorIndex(std.WstringConstIterator* _It, long _Off)
	{
		return *(char**)_It + _Off;
	}

	internal unsafe static std.NarrowString* StringAssignIterator(std.NarrowString* b, std.PathIterator* _Right)
	{
		return Module1.StringAssignRange(b, _Right);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool FileAttrHasAny(__std_fs_file_attr _Left, __std_fs_file_attr _Elements)
	{
		return (_Left & _Elements) != 0;
	}

	internal unsafe static char* WstringConstIteratorValue(std.WstringConstIterator* _It)
	{
		return *(char**)_It;
	}

	internal unsafe static sbyte* StringConstIteratorValue(std.StringConstIterator* _It)
	{
		return *(sbyte**)_It;
	}

	/// <summary>
	/// Each Unwrap helper returns its argument unchanged; no conversion or checking happens.
	/// </summary>
	internal unsafe static std.StringViewFull* UnwrapStringView(std.StringViewFull* _Val)
	{
		return _Val;
	}

	internal unsafe static void UnwrapIterators(std.WstringIterator* _First, std.WstringIterator* _Last)
	{
	}

	internal unsafe static std.NarrowString* UnwrapString(std.NarrowString* _Arg)
	{
		return _Arg;
	}

	internal static long DifferenceMax()
	{
		return long.MaxValue;
	}

	internal unsafe static char* UnwrapWidePointer(char* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.WstringVal* UnwrapWstringVal(std.WstringVal* _Val)
	{
		return _Val;
	}

	internal unsafe static char* UnwrapWideData(char* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.WstringVal* UnwrapWstringValConst(std.WstringVal* _Val)
	{
		return _Val;
	}

	internal unsafe static std.WcharAllocator* UnwrapWcharAllocator(std.WcharAllocator* _Arg)
	{
		return _Arg;
	}

	internal static ulong IdentitySize(ulong _Len)
	{
		return _Len;
	}

	internal unsafe static sbyte* UnwrapNarrowPointer(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.StringVal* UnwrapStringVal(std.StringVal* _Val)
	{
		return _Val;
	}

	internal unsafe static std.NarrowString* UnwrapStringRef(std.NarrowString* _Val)
	{
		return _Val;
	}

	internal unsafe static void UnwrapCharAllocators(std.CharAllocator* _First, std.CharAllocator* _Last)
	{
	}

	internal unsafe static std.NarrowString* UnwrapStringAllocator(std.NarrowString* _Val)
	{
		return _Val;
	}

	internal unsafe static void UnwrapCharAllocatorPair(std.CharAllocator* _First, std.CharAllocator* _Last)
	{
	}

	internal unsafe static std.CharAllocator* UnwrapCharAllocator(std.CharAllocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.Istream* IstreamRef(std.Istream* _Val)
	{
		return _Val;
	}

	internal unsafe static std.Codecvt* CodecvtRef(std.Codecvt* _Val)
	{
		return _Val;
	}

	internal unsafe static char* WidePointerIdentity(char* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static char* WidePointerRef(char* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Copies the 8-byte pointer. MoveWidePointer below does the same and leaves the source pointer
	/// as it was.
	/// </summary>
	internal unsafe static void CopyWidePointer(char** _Obj, char** _Src)
	{
		*(long*)_Obj = *(long*)_Src;
	}

	internal unsafe static sbyte* NarrowPointerRef(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void CopyNarrowPointer(sbyte** _Obj, sbyte** _Src)
	{
		*(long*)_Obj = *(long*)_Src;
	}

	internal unsafe static void MoveWidePointer(char** _Obj, char** _Src)
	{
		*(long*)_Obj = *(long*)_Src;
	}

	/// <summary>
	/// Raw pointers need no teardown, so both destroy helpers are empty.
	/// </summary>
	internal unsafe static void DestroyWidePointer(char** _Obj)
	{
	}

	internal unsafe static void DestroyNarrowPointer(sbyte** _Obj)
	{
	}

	[SpecialName]
	internal unsafe static std.RangeError* RangeErrorAssign(std.RangeError* b, std.RangeError* _Right)
	{
		return b;
	}

	[SpecialName]
	internal unsafe static std.DomainError* DomainErrorAssign(std.DomainError* b, std.DomainError* _Right)
	{
		return b;
	}

	/// <summary>
	/// Clears the stored pointer before returning the old one, so the holder no longer refers to
	/// the facet and the caller takes it over.
	/// </summary>
	internal unsafe static std._Facet_base* FacetPtrRelease(std.FacetPtr* b)
	{
		long myptr = *(long*)b;
		*(long*)b = 0L;
		return (std._Facet_base*)myptr;
	}

	internal unsafe static char* WstringConstIteratorDeref(std.WstringConstIterator* b)
	{
		return *(char**)b;
	}

	internal unsafe static void StringIndex(std.WstringIterator* b, long _Off)
	{
	}

	internal unsafe static sbyte* StringConstIteratorDeref(std.StringConstIterator* b)
	{
		return *(sbyte**)b;
	}

	/// <summary>
	/// The size limits here are constants, not computed from the object: long.MaxValue for narrow
	/// strings and ulong.MaxValue for the char allocator.
	/// </summary>
	internal unsafe static ulong StringMaxSize(std.NarrowString* b)
	{
		return 9223372036854775807UL;
	}

	internal unsafe static sbyte* StringCStrConst(std.NarrowString* b)
	{
		return StringCStr((std.StringVal*)b);
	}

	internal unsafe static std.FacetHolderBase* FacetHolderBase(std.FacetHolder* b)
	{
		return (std.FacetHolderBase*)b;
	}

	internal unsafe static ulong CharAllocatorMaxSize(std.CharAllocator* _Al)
	{
		return ulong.MaxValue;
	}

	internal unsafe static std._Generic_error_category* GenericCategoryRef(std._Generic_error_category* _Val)
	{
		return _Val;
	}

	internal unsafe static std._System_error_category* SystemCategoryRef(std._System_error_category* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Stores the facet pointer as the holder's only field and returns the holder.
	/// </summary>
	internal unsafe static std.FacetPtr* FacetPtrConstruct(std.FacetPtr* b, std._Facet_base* _Ptr)
	{
		*(std._Facet_base**)b = _Ptr;
		return b;
	}

	internal unsafe static void VerifyRange(std.StringConstIterator* _First, std.StringConstIterator* _Last)
	{
	}

	internal unsafe static void VerifyWideRange(std.WstringConstIterator* _First, std.WstringConstIterator* _Last)
	{
	}

	internal unsafe static std.WcharAllocator* WcharAllocatorAssign(std.WcharAllocator* b, std.CharAllocator* _Right)
	{
		return b;
	}

	internal unsafe static void SeekWideIterator(std.WstringConstIterator* _It, char** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal unsafe static char** WidePointerPointerRef(char** _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte** NarrowPointerPointerRef(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.Ostream* OstreamRef(std.Ostream* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Temporarily adds one to the capacity so the buffer has room for the terminator, then
	/// restores it. Capacity 15 allocates 16 characters (32 bytes), and the caller's value is 15
	/// again afterward. AllocateNarrowForCapacity below does the same in bytes.
	/// </summary>
	internal unsafe static char* AllocateWideForCapacity(std.WcharAllocator* _Al, ulong* _Capacity)
	{
		*(long*)_Capacity = *(long*)_Capacity + 1L;
		ulong num = (ulong)(*(long*)_Capacity);
		char* result = AllocateWideChars(_Al, num);
		*(long*)_Capacity = *(long*)_Capacity + -1L;
		return result;
	}

	internal unsafe static std.WcharAllocator* WcharAllocatorIdentity(std.WcharAllocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte* AllocateNarrowForCapacity(std.CharAllocator* _Al, ulong* _Capacity)
	{
		*(long*)_Capacity = *(long*)_Capacity + 1L;
		ulong num = (ulong)(*(long*)_Capacity);
		sbyte* result = AllocateNarrowChars(_Al, num);
		*(long*)_Capacity = *(long*)_Capacity + -1L;
		return result;
	}

	internal unsafe static void AssignNarrowPointer(sbyte** _Obj, sbyte** _Src)
	{
		*(long*)_Obj = *(long*)_Src;
	}

	internal unsafe static std.CharAllocator* CharAllocatorIdentity(std.CharAllocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static char** WidePointerPointerIdentity(char** _Val)
	{
		return _Val;
	}

	internal unsafe static char** WideBxtyRef(char** _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte** NarrowPointerPointerIdentity(sbyte** _Val)
	{
		return _Val;
	}

	internal unsafe static sbyte** NarrowBxtyRef(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.CharAllocator* CharAllocatorTraitsRef(std.CharAllocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static char** WideDataRef(char** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps in the new pointer and returns the previous one. The read and write are plain memory
	/// accesses, not interlocked.
	/// </summary>
	internal unsafe static std._Facet_base* ExchangeFacet(std._Facet_base** _Val, void** _New_val)
	{
		long num = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std._Facet_base*)num;
	}

	/// <summary>
	/// Reinterprets the atomic's storage as a long so its value can be read directly, as LoadValue
	/// does.
	/// </summary>
	internal unsafe static long* AtomicAddress(std.AtomicValue* _Source)
	{
		return (long*)_Source;
	}

	internal unsafe static long* AtomicAddressConst(std.AtomicValue* _Source)
	{
		return (long*)_Source;
	}

	internal unsafe static long LoadValue(ulong* _Source)
	{
		return *(long*)_Source;
	}

	internal unsafe static sbyte* NarrowPointerIdentity(sbyte* _Ptr)
	{
		return _Ptr;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AllocatorsEqual(std.WcharAllocator* _Lhs, std.WcharAllocator* _Rhs)
	{
		return true;
	}

	/// <summary>
	/// A zero head pointer means nothing was allocated, so MapTidy is skipped. SetDestroy below
	/// applies the same test before calling Tidy.
	/// </summary>
	internal unsafe static void MapDestroy(std.Map* b)
	{
		ulong num = (ulong)(*(long*)b);
		bool flag = num != 0UL;
		if (flag)
		{
			Module1.MapTidy(num);
		}
	}

	internal unsafe static void SetDestroy(std.Set* b)
	{
		ulong num = (ulong)(*(long*)b);
		bool flag = num != 0UL;
		if (flag)
		{
			Module1.Tidy(num);
		}
	}

	internal unsafe static void WstringIteratorConstruct(std.WstringIterator* b, char* _It)
	{
		*(char**)b = _It;
	}

	/// <summary>
	/// Copies the facet pointer into the holder; the tag argument only selects this overload.
	/// </summary>
	internal unsafe static std.FacetHolder* FacetHolderConstruct(std.FacetHolder* b, std._Zero_then_variadic_args_t _Tag, std._Facet_base** c)
	{
		*(long*)b = *(long*)c;
		return b;
	}

	internal unsafe static std.WcharAllocator* WcharAllocatorDeref(std.WcharAllocator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the count through the pointer and forwards it unchanged.
	/// </summary>
	internal unsafe static char* AllocateWide(std.WcharAllocator* _Al, ulong* _Count)
	{
		return Module1.AllocateWideChars(_Al, (ulong)(*(long*)_Count));
	}

	internal unsafe static sbyte* AllocateNarrow(std.CharAllocator* _Al, ulong* _Count)
	{
		return Module1.AllocateNarrowChars(_Al, (ulong)(*(long*)_Count));
	}

	internal unsafe static sbyte** NarrowDataRef(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.WcharAllocator* WcharAllocatorPass(std.WcharAllocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void* Allocate(ulong _Bytes)
	{
		bool flag = _Bytes == 0UL;
		void* result;
		if (flag)
		{
			result = null;
		}
		else
		{
			bool flag2 = _Bytes >= 4096UL;
			if (flag2)
			{
				result = AllocateLarge(_Bytes);
			}
			else
			{
				result = @new(_Bytes);
			}
		}
		return result;
	}

	internal unsafe static char* WideBufferPointer(char* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static char* AllocateWideChars(std.WcharAllocator* b, ulong _Count)
	{
		bool bx = _Count > 9223372036854775807UL;
		if (bx)
		{
			Module1.ThrowBadArrayLength();
		}
		ulong num = _Count * 2UL;
		void* result;
		if (num == 0UL)
		{
			result = null;
		}
		else if (num >= 4096UL)
		{
			result = AllocateLarge(num);
		}
		else
		{
			result = @new(num);
		}
		return (char*)result;
	}

	/// <summary>
	/// Narrow characters are one byte each, so the count is the byte size and no overflow check is
	/// needed before the same three-way choice.
	/// </summary>
	internal unsafe static sbyte* AllocateNarrowChars(std.CharAllocator* b, ulong _Count)
	{
		void* result;
		if (_Count == 0UL)
		{
			result = null;
		}
		else if (_Count >= 4096UL)
		{
			result = AllocateLarge(_Count);
		}
		else
		{
			result = @new(_Count);
		}
		return (sbyte*)result;
	}

	internal unsafe static std._Facet_base** FacetPointerRef(std._Facet_base** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Applies the same overflow guard as AllocateWideChars before doubling, so 5 characters give
	/// 10 bytes.
	/// </summary>
	internal static ulong WideByteCount(ulong _Count)
	{
		bool flag = _Count > 9223372036854775807UL;
		if (flag)
		{
			Module1.ThrowBadArrayLength();
		}
		return _Count * 2UL;
	}

	internal static ulong NarrowByteCount(ulong _Count)
	{
		return _Count;
	}

	internal unsafe static void* @new(ulong _Size, void* _Where, StdPlacement.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	/// <summary>
	/// Returns the stop-bits setting that GetPortStopBits reports for the open port.
	/// </summary>
	internal unsafe static int testPort()
	{
		return Module1.GetPortStopBits(Module1.comPort);
	}

	/// <summary>
	/// Reads at most 256 bytes from port comPort, so recvstr must hold at least 256.
	/// </summary>
	internal unsafe static void receiveData(sbyte* recvstr)
	{
		Module1.ReciveData(Module1.comPort, recvstr, 256);
	}

	/// <summary>
	/// Wraps both the load failure and the later failure into one exception, so the original cause
	/// is not lost when cleanup also fails.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to the shared uninitializer, which InitializeUninitializer uses to hook
	/// DomainUnload.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Reads the recorded native entry reason: values 0 and 1 give false, and any other value gives
	/// true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		uint num = Module1.__scrt_native_dllmain_reason;
		if (num != 0U && num != 1U)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Keeps a boxed int reachable until this point and returns 0; the cookie argument is never
	/// read.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int DoNothing(void* cookie)
	{
		GC.KeepAlive((object)int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when native init happened and no exit callback is pending. It is also true when
	/// per-process init happened, no process exit is pending and native startup is back in the
	/// uninitialized state.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsUnload()
	{
		return (Module1.HasNativeInit() && !Module1.exitCallbackPending) || (Module1.HasProcessInit() && !Module1.processExitPending && Module1.__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasPerProcess()
	{
		return Module1.perProcessInitialized;
	}

	/// <summary>
	/// The Init helpers put each lifetime marker back to its starting value: 0, false or
	/// NotStarted.
	/// </summary>
	internal static void InitInitialized()
	{
		Module1.initialized = 0;
	}

	internal static void InitUninitialized()
	{
		Module1.uninitialized = 0;
	}

	internal static void InitIsDefaultDomain()
	{
		Module1.isDefaultDomain = false;
	}

	internal static void InitInitializedVtables()
	{
		Module1.initializedVtables = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void InitInitializedNative()
	{
		Module1.initializedNative = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void InitInitializedPerProcess()
	{
		Module1.initializedPerProcess = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void InitInitializedPerAppDomain()
	{
		Module1.initializedPerAppDomain = CrtImplementationDetails.Progress.NotStarted;
	}

	/// <summary>
	/// The stage message is set before the work starts. If DoInitializeDefaultAppDomain throws, the
	/// message that InitializeLanguageSupport reports describes this stage.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* mixedModeContext)
	{
		Module1.SetHandleTarget((NativeGCHandle*)mixedModeContext, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		Module1.DoInitializeDefaultAppDomain();
	}

	/// <summary>
	/// Sets its own stage message, then hooks DomainUnload so teardown runs when the domain
	/// unloads.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* mixedModeContext)
	{
		Module1.SetHandleTarget((NativeGCHandle*)mixedModeContext, "The C++ module failed to load during registration for the unload events.\n");
		Module1.RegisterModuleUninitializer(new EventHandler(Module1.DomainUnload));
	}

	/// <summary>
	/// Runs the registered app-domain exit callbacks.
	/// </summary>
	[SecurityCritical]
	internal static void UninitializeAppDomain()
	{
		Module1._app_exit_callback();
	}

	/// <summary>
	/// Runs the process exit callbacks first. Then, only if this module owns native startup, it
	/// calls _cexit and puts the native startup state back to uninitialized. Clearing
	/// nativeStartupOwned keeps a later call from running _cexit again. It always returns 0.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int UninitializeDefaultDomainCallback(void* cookie)
	{
		Module1._exit_callback();
		Module1.exitCallbackPending = false;
		if (Module1.nativeStartupOwned)
		{
			Module1._cexit();
			Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			Module1.nativeStartupOwned = false;
		}
		Module1.processExitPending = false;
		return 0;
	}

	/// <summary>
	/// Lowers moduleCount and always uninitializes this app domain. Only the call that brings the
	/// count to 0 also tears down the default domain. For example, with two loaded instances, the
	/// first unload leaves the count at 1 and skips that step.
	/// </summary>
	[SecurityCritical]
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void DomainUnload(object sender, EventArgs e)
	{
		if (Module1.initialized != 0 && Interlocked.Exchange(ref Module1.uninitialized, 1) == 0)
		{
			bool flag = Interlocked.Decrement(ref Module1.moduleCount) == 0;
			Module1.UninitializeAppDomain();
			if (flag)
			{
				Module1.UninitializeDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Undoes one increment made by InitializeLanguageSupport. If the teardown throws, the new
	/// failure is rethrown as a nested module-load exception that carries the original load error
	/// as well. The second catch covers throws that are not Exception objects, passing null.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void Cleanup(CrtImplementationDetails.LanguageSupport* mixedModeContext, Exception innerException)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref Module1.moduleCount) == 0;
			Module1.UninitializeAppDomain();
			if (flag)
			{
				Module1.UninitializeDefaultDomain();
			}
		}
		catch (Exception ex)
		{
			Module1.ThrowNestedModuleLoadException(innerException, ex);
		}
		catch
		{
			Module1.ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Allocates the GCHandle that SetHandleTarget later fills with each stage's failure message.
	/// </summary>
	[SecurityCritical]
	internal unsafe static CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* mixedModeContext)
	{
		Module1.AllocHandle((NativeGCHandle*)mixedModeContext);
		return mixedModeContext;
	}

	/// <summary>
	/// Releases that handle; it must pair with ConstructLanguageSupport.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void DestructLanguageSupport(CrtImplementationDetails.LanguageSupport* mixedModeContext)
	{
		Module1.FreeHandle((NativeGCHandle*)mixedModeContext);
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* mixedModeContext)
	{
		// Records whether moduleCount was raised, so a failure before the increment does not lead
		// Cleanup to lower a count it never raised.
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// Stores the general failure message first. Any later stage that calls SetHandleTarget
			// replaces it, and the catch blocks report whatever text is current.
			Module1.SetHandleTarget((NativeGCHandle*)mixedModeContext, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// The increment is inside the finally of an empty try within a constrained region.
				// An asynchronous abort therefore cannot land between raising the count and
				// setting flag.
				Interlocked.Increment(ref Module1.moduleCount);
				flag = true;
			}
			Module1.DoInitialize(mixedModeContext);
		}
		catch (Exception ex)
		{
			// Undoes the count before rethrowing, so a failed load does not leave moduleCount too
			// high for later unloads.
			if (flag)
			{
				Module1.Cleanup(mixedModeContext, ex);
			}
			Module1.ThrowModuleLoadException(Module1.GetHandleTarget((NativeGCHandle*)mixedModeContext), ex);
		}
		catch
		{
			if (flag)
			{
				Module1.Cleanup(mixedModeContext, null);
			}
			Module1.ThrowModuleLoadException(Module1.GetHandleTarget((NativeGCHandle*)mixedModeContext), (Exception)null);
		}
	}

	/// <summary>
	/// The context holds the GCHandle in its first 8 bytes. This rebuilds the handle and returns
	/// its target cast to string, so the target must be a string or null.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string GetHandleTarget(NativeGCHandle* nativeResult)
	{
		IntPtr value = new IntPtr(*(long*)nativeResult);
		GCHandle gchandle = GCHandle.FromIntPtr(value);
		return (string)gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static NativeGCHandle* SetHandleTarget(NativeGCHandle* nativeResult, string vcclrObjectName)
	{
		// Rebuilds the same handle from the stored value and replaces its target. The native
		// context itself is unchanged and is returned for chaining.
		IntPtr value = new IntPtr(*(long*)nativeResult);
		GCHandle gchandle = GCHandle.FromIntPtr(value);
		gchandle.Target = vcclrObjectName;
		return nativeResult;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(NativeGCHandle* nativeResult)
	{
		// Frees the handle and writes zero into the slot, so the context no longer holds a value
		// that refers to a freed handle.
		IntPtr value = new IntPtr(*(long*)nativeResult);
		GCHandle gchandle = GCHandle.FromIntPtr(value);
		gchandle.Free();
		*(long*)nativeResult = (long)IntPtr.Zero;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static NativeGCHandle* AllocHandle(NativeGCHandle* nativeResult)
	{
		// Allocates a normal GCHandle with no target and writes its value into the first 8 bytes,
		// the slot the other handle helpers read.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)nativeResult = (long)value.ToPointer();
		return nativeResult;
	}

	/// <summary>
	/// A request for 0 bytes is raised to 1, so malloc always gets a nonzero size and a non-null
	/// result means success. A null result calls RaiseBadAlloc.
	/// </summary>
	internal unsafe static void* AllocateBytes(ulong _Size)
	{
		long num;
		if (_Size <= 0UL)
		{
			num = 1L;
		}
		else
		{
			num = (long)_Size;
		}
		void* ptr = malloc((ulong)num);
		bool flag = ptr == null;
		if (flag)
		{
			Module1.RaiseBadAlloc();
		}
		return ptr;
	}

	internal unsafe static void FreeBytes(void* _Ptr)
	{
		free(_Ptr);
	}

	/// <summary>
	/// Each node's first field points to the next node, so facetHead moves on before the current
	/// node is destroyed and freed. The loop ends with facetHead null; an empty list is left
	/// untouched.
	/// </summary>
	internal unsafe static void FacetTidy(std._Fac_tidy_reg_t* b)
	{
		bool flag = Module1.facetHead != null;
		if (flag)
		{
			do
			{
				std._Fac_node* ptr = Module1.facetHead;
				Module1.facetHead = *(std._Fac_node**)Module1.facetHead;
				Module1.DestroyFacetNode(ptr);
				free((void*)ptr);
			}
			while (Module1.facetHead != null);
		}
	}

	/// <summary>
	/// Bit 1 of kind decides whether the memory is released at all. When it is, bit 4 picks delete
	/// with a 16-byte size instead of free. For example, kind 1 frees, kind 5 deletes, and kind 0
	/// only runs the destroy. The pointer is returned in every case.
	/// </summary>
	internal unsafe static void* FacetNodeDelete(std._Fac_node* ptr, uint kind)
	{
		Module1.DestroyFacetNode(ptr);
		bool flag = (kind & 1U) != 0U;
		if (flag)
		{
			bool flag2 = (kind & 4U) == 0U;
			if (flag2)
			{
				free((void*)ptr);
			}
			else
			{
				Module1.delete((void*)ptr, 16UL);
			}
		}
		return (void*)ptr;
	}

	/// <summary>
	/// Registers FacetTidyAtExit with _atexit_m, so the facet list is emptied when those exit
	/// callbacks run.
	/// </summary>
	internal unsafe static void RegisterFacetTidy()
	{
		Module1._atexit_m(&Module1.FacetTidyAtExit);
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		// Widens count to ulong and forwards to the overload that takes the element count as
		// ulong.
		Module1.__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ValueType GetThreadLocalData()
	{
		// Returns the stored handle boxed as a ValueType, or null when no handle value is stored.
		bool flag = Module1.threadLocalDataHandle != null;
		ValueType result;
		if (flag)
		{
			IntPtr value = new IntPtr(Module1.threadLocalDataHandle);
			result = (ValueType)GCHandle.FromIntPtr(value);
		}
		else
		{
			result = null;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void SetThreadLocalData(object value)
	{
		// Clears the old handle value before StoreThreadLocalData saves the new object, so the
		// slot never keeps the earlier handle once a new object has been stored.
		Module1.threadLocalDataHandle = null;
		Module1.StoreThreadLocalData(value);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsExitLockInitialized()
	{
		// Reports whether a lock object exists; the Try methods below use this to avoid entering
		// or leaving a lock that was never created.
		return Module1.GetExitLock() != null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void LockExit()
	{
		// The first caller creates the lock object and resets the count, and every call then adds
		// one. For example, two LockExit calls and one UnlockExit leave the count at 1 with the
		// lock still in place.
		bool flag = !Module1.IsExitLockInitialized();
		if (flag)
		{
			Module1.SetThreadLocalData(new object());
			Module1.exitLockCount = 0;
		}
		Module1.exitLockCount = Module1.exitLockCount + 1;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void UnlockExit()
	{
		// Pairs with LockExit. The lock object is freed only by the call that brings the count
		// from 1 to 0.
		Module1.exitLockCount = Module1.exitLockCount + -1;
		bool flag = Module1.exitLockCount == 0;
		if (flag)
		{
			Module1.FreeExitLock();
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterExitLock()
	{
		// Uses Monitor on the lock object, so it needs the lock to exist; TryEnterExitLock checks
		// that first.
		Monitor.Enter(Module1.GetExitLock());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void LeaveExitLock()
	{
		Monitor.Exit(Module1.GetExitLock());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterExitLock()
	{
		// Returns whether the lock was entered, so the caller knows whether a matching leave is
		// owed.
		bool flag = false;
		bool flag2 = Module1.IsExitLockInitialized();
		if (flag2)
		{
			Module1.EnterExitLock();
			flag = true;
		}
		return flag;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryLeaveExitLock()
	{
		// Leaves only when the lock exists and reports whether it did, mirroring TryEnterExitLock.
		bool flag = false;
		bool flag2 = Module1.IsExitLockInitialized();
		if (flag2)
		{
			Module1.LeaveExitLock();
			flag = true;
		}
		return flag;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AcquireExitLock()
	{
		// Takes one LockExit reference and reports whether a lock object now exists. The exit-list
		// initializers allocate only when this is true, and a true result leaves the count raised
		// until ReleaseExitLock.
		Module1.LockExit();
		return Module1.IsExitLockInitialized();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseExitLock()
	{
		Module1.UnlockExit();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		bool flag = Module1.AcquireExitLock();
		if (flag)
		{
			// 256 bytes holds 32 function pointers of 8 bytes each, matching the list size set
			// just below. The start is stored encoded, and the end is set equal to it so the list
			// begins empty. The method returns 1 only when the exit lock was acquired; otherwise
			// it allocates nothing and returns 0.
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			Module1.onExitBegin = (delegate*<void>*)Module1.EncodePointer(intPtr.ToPointer());
			Module1.onExitEnd = Module1.onExitBegin;
			Module1.onExitListSize = 32UL;
			result = 1;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = Module1.AcquireExitLock();
		if (flag)
		{
			// The app-domain list uses the same layout: a 256-byte block, 32 entries, and begin
			// and end equal so it starts empty.
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			Module1.__onexitbegin_app_domain = (delegate*<void>*)Module1.EncodePointer(intPtr.ToPointer());
			Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
			Module1.__exit_list_size_app_domain = 32UL;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetModuleHandle()
	{
		// The handle comes from the module that defines ThisModule, which is where
		// ResolveMethodPointer looks up its tokens.
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		// Treats the pointer's numeric value as a metadata method token, resolves it in this
		// module and returns the method's native entry point as a callable pointer. Only the low
		// 32 bits survive the cast to int, so the value passed in must be a token, not an address.
		ModuleHandle moduleHandle = Module1.GetModuleHandle();
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}

/*
 * Declares the Win32, SimConnect, C runtime and C++ library types that Module1 names in signatures
 * and pointer casts. Types without fields only give a pointer or parameter a type. _DCB and
 * _COMMTIMEOUTS follow the Windows structures field by field, and the SimConnect message structs
 * place only the fields that are read at explicit offsets. The std string structs fix their size
 * at 32 bytes to match the offsets that Module1's string helpers use. Enums without explicit
 * values take them from member order.
 */
using System;
using System.Runtime.InteropServices;

// The native types that Module1.cs names; those the program reads carry their real layouts.

internal struct _iobuf
{
}

internal struct NativeGCHandle
{
}

internal struct HWND__
{
}

internal struct HINSTANCE__
{
}

internal struct _GUID
{
}

internal struct _EXCEPTION_POINTERS
{
}

internal struct _SECURITY_ATTRIBUTES
{
}

internal struct _OVERLAPPED
{
}

internal struct _Mbstatet
{
}

internal struct _Cvtvec
{
}

internal struct __std_exception_data
{
}

internal struct __std_fs_convert_result
{
}

internal struct __std_ulong_and_error
{
}

internal struct __std_fs_stats
{
}

internal struct _WIN32_FIND_DATAW
{
}

internal struct stat
{
}

internal struct _stat64i32
{
}

internal struct _s__ThrowInfo
{
}

internal struct _STARTUPINFOW
{
}

internal struct _SHFILEOPSTRUCTW
{
}

internal struct _PROCESS_INFORMATION
{
}

/// <summary>
/// Windows' DCB: 28 bytes. The flag bits (fBinary, fParity, ...) share one 32-bit word.
/// </summary>
internal struct _DCB
{
	/// <summary>
	/// Must be set to 28 before GetCommState, as openSerial and GetPortStopBits do.
	/// </summary>
	public uint DCBlength;

	public uint BaudRate;

	/// <summary>
	/// The packed flag bits; openSerial leaves them as GetCommState returned them.
	/// </summary>
	public uint _bitfield;

	public ushort wReserved;

	public ushort XonLim;

	public ushort XoffLim;

	public byte ByteSize;

	public byte Parity;

	/// <summary>
	/// 0 means one stop bit, which is what openSerial sets and GetPortStopBits returns.
	/// </summary>
	public byte StopBits;

	public sbyte XonChar;

	public sbyte XoffChar;

	public sbyte ErrorChar;

	public sbyte EofChar;

	public sbyte EvtChar;

	/// <summary>
	/// The widths add up to 4+4+4+2+2+2+8×1+2 = 28 bytes with no padding; reordering or resizing
	/// any field would misalign GetCommState and SetCommState.
	/// </summary>
	public ushort wReserved1;
}

internal struct _COMMTIMEOUTS
{
	/// <summary>
	/// All values are in milliseconds; zero multipliers leave only the interval and constant parts
	/// in effect.
	/// </summary>
	public uint ReadIntervalTimeout;

	public uint ReadTotalTimeoutMultiplier;

	public uint ReadTotalTimeoutConstant;

	public uint WriteTotalTimeoutMultiplier;

	public uint WriteTotalTimeoutConstant;
}

/// <summary>
/// The values are the Win32 error codes of the same names.
/// </summary>
internal enum __std_win_error
{
	_File_not_found = 2,
	_Path_not_found = 3,
	_Error_bad_netpath = 53,
	_Invalid_name = 123,
	_Directory_name_is_invalid = 267
}

[Flags]
internal enum __std_fs_file_attr
{
}

[Flags]
internal enum __std_fs_stats_flags
{
}

internal enum __std_code_page
{
}

internal enum CURLcode
{
}

internal enum __scrt_native_startup_state
{
	/// <summary>
	/// The only member, 0, which is also the default value of __scrt_current_native_startup_state.
	/// </summary>
	uninitialized
}

internal enum SIMCONNECT_PERIOD
{
	SIMCONNECT_PERIOD_NEVER,
	SIMCONNECT_PERIOD_ONCE,
	SIMCONNECT_PERIOD_VISUAL_FRAME,
	SIMCONNECT_PERIOD_SIM_FRAME,
	SIMCONNECT_PERIOD_SECOND
}

internal enum SIMCONNECT_DATATYPE
{
	SIMCONNECT_DATATYPE_INVALID,
	SIMCONNECT_DATATYPE_INT32,
	SIMCONNECT_DATATYPE_INT64,
	SIMCONNECT_DATATYPE_FLOAT32,
	SIMCONNECT_DATATYPE_FLOAT64
}

/// <summary>
/// The values follow member order, so ON_SET is 3; inserting a member would change what
/// simulatorLink requests.
/// </summary>
internal enum SIMCONNECT_CLIENT_DATA_PERIOD
{
	SIMCONNECT_CLIENT_DATA_PERIOD_NEVER,
	SIMCONNECT_CLIENT_DATA_PERIOD_ONCE,
	SIMCONNECT_CLIENT_DATA_PERIOD_VISUAL_FRAME,
	SIMCONNECT_CLIENT_DATA_PERIOD_ON_SET,
	SIMCONNECT_CLIENT_DATA_PERIOD_SECOND
}

/// <summary>
/// The header of each message SimConnect_GetNextDispatch hands back.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal struct SIMCONNECT_RECV
{
	/// <summary>
	/// The message type sits after two 32-bit header fields; simulatorLink compares it with 16 and
	/// 3.
	/// </summary>
	[FieldOffset(8)]
	public uint dwID;
}

/// <summary>
/// A client data message; the data starts at dwData.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal struct SIMCONNECT_RECV_CLIENT_DATA
{
	/// <summary>
	/// Only this field's address is used: the add-on's slots start here and run past the end of the
	/// declared struct.
	/// </summary>
	[FieldOffset(40)]
	public uint dwData;
}

namespace CrtPlacement
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace StdPlacement
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace CrtImplementationDetails
{
	internal struct LanguageSupport
	{
	}

	internal enum Progress
	{
		/// <summary>
		/// The only member; HasNativeInit and HasProcessInit compare with it.
		/// </summary>
		NotStarted
	}

	internal class ThisModule
	{
	}

	internal class ModuleLoadException : Exception
	{
		public ModuleLoadException(string message) : base(message)
		{
		}

		public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		/// <summary>
		/// A second exception kept alongside the inner one.
		/// </summary>
		public Exception NestedException;

		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
		{
			this.NestedException = nestedException;
		}
	}

	internal class ModuleUninitializer
	{
		internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		/// <summary>
		/// The same handler is added to both DomainUnload and ProcessExit.
		/// </summary>
		internal void AddHandler(EventHandler handler)
		{
			AppDomain.CurrentDomain.DomainUnload += handler;
			AppDomain.CurrentDomain.ProcessExit += handler;
		}
	}
}

namespace std
{
	internal struct WcharAllocator
	{
	}

	internal struct CharAllocator
	{
	}

	internal struct AllocatorBase
	{
	}

	internal struct CharTraits
	{
	}

	internal struct Streambuf
	{
	}

	internal struct Istream
	{
	}

	internal struct Ios
	{
	}

	internal struct ios_base
	{
	}

	internal struct Fstream
	{
	}

	internal struct Codecvt
	{
	}

	internal struct codecvt_base
	{
	}

	internal struct CtypeChar
	{
	}

	internal struct Ostream
	{
		internal struct sentry
		{
		}

		internal struct _Sentry_base
		{
		}
	}

	/// <summary>
	/// Strings: 16 bytes of characters or a heap pointer to them, then size and capacity.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct NarrowString
	{
	}

	/// <summary>
	/// Size 32 reserves 16 bytes for characters or a pointer, then the size at offset 16 and the
	/// capacity at 24, which StringValPtr and AppendChars read by offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct StringVal
	{
		internal struct _Bxty
		{
		}
	}

	/// <summary>
	/// The same 32-byte shape with 2-byte characters, so only 7 characters fit inline.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct Wstring
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct WstringVal
	{
		internal struct _Bxty
		{
		}
	}

	internal struct StringIterator
	{
	}

	internal struct StringConstIterator
	{
	}

	internal struct WstringIterator
	{
	}

	internal struct WstringConstIterator
	{
	}

	internal struct PathIterator
	{
	}

	internal struct WidePathIterator
	{
	}

	internal struct StringViewFull
	{
	}

	internal struct _Container_base0
	{
	}

	internal struct _Iterator_base0
	{
	}

	internal struct _Iterator_base12
	{
	}

	internal struct _Fake_allocator
	{
	}

	internal struct _Fake_proxy_ptr_impl
	{
	}

	internal struct _Facet_base
	{
	}

	internal struct _Fac_node
	{
	}

	internal struct _Fac_tidy_reg_t
	{
	}

	internal struct FacetPtr
	{
	}

	internal struct FacetHolder
	{
	}

	internal struct FacetHolderBase
	{
	}

	internal struct _Zero_then_variadic_args_t
	{
	}

	internal struct _Lockit
	{
	}

	internal struct _Locinfo
	{
	}

	internal struct locale
	{
		internal struct id
		{
		}

		internal struct facet
		{
		}

		internal struct _Locimp
		{
		}
	}

	internal struct error_category
	{
		internal struct _Addr_storage
		{
		}
	}

	internal struct error_code
	{
	}

	internal struct error_condition
	{
	}

	internal struct _Generic_error_category
	{
	}

	internal struct _System_error_category
	{
	}

	internal struct _System_error_message
	{
	}

	internal struct exception_ptr
	{
	}

	internal struct RangeError
	{
	}

	internal struct DomainError
	{
	}

	internal struct AtomicValue
	{
	}

	internal struct Map
	{
	}

	internal struct Set
	{
	}

	namespace filesystem
	{
		/// <summary>
		/// Given the same 32-byte size as Wstring.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 32)]
		internal struct path
		{
		}

		internal struct file_status
		{
		}

		internal enum file_type
		{
		}
	}
}

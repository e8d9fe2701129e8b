/*
 * Implements the C++ string, tree and exit-list helpers directly over raw memory. Narrow and wide
 * strings share one 32-byte shape: 16 bytes of inline characters, or a heap pointer in the first 8
 * bytes once capacity passes the inline limit, then size at offset 16 and capacity at 24.
 * StringValPtr and WstringValPtr choose the data address from the capacity, and AppendChars does
 * all growth through AllocateLarge and free. Exit functions sit in an array whose begin and end
 * pointers are stored encoded and decoded before each use; _atexit_m adds at the end and
 * RunExitList calls from the end backwards. DoInitialize and the default-domain flags record
 * start-up, so UninitializeDefaultDomain knows whether to run its callback.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// The C++ library and module start-up members that Module1.cs calls; the panel and simulator links
/// do not reach these. Strings have the layout that NativeTypes.cs gives std.StringVal.
/// </summary>
internal partial class Module1
{
	internal unsafe static std._Fac_node* facetHead;

	internal unsafe static delegate*<void>* onExitBegin;

	internal unsafe static delegate*<void>* onExitEnd;

	/// <summary>
	/// Most entries the exit list can hold; _atexit_m refuses to add past this count.
	/// </summary>
	internal static ulong onExitListSize;

	internal static int moduleCount;

	/// <summary>
	/// Set by DoInitializeDefaultAppDomain; if this flag or processExitPending is set,
	/// UninitializeDefaultDomain runs its callback.
	/// </summary>
	internal static bool exitCallbackPending;

	internal static bool processExitPending;

	internal static bool nativeStartupOwned;

	internal static bool perProcessInitialized;

	internal static __scrt_native_startup_state __scrt_current_native_startup_state;

	internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

	internal unsafe static sbyte* StringValPtr(std.StringVal* b)
	{
		// A capacity of 16 or more means the characters live on the heap; capacity 15 and below
		// fits the 16-byte inline buffer together with its terminator.
		bool flag = *(ulong*)((byte*)b + 24) >= 16UL;
		if (flag)
		{
			return *(sbyte**)b;
		}
		return (sbyte*)b;
	}

	internal unsafe static sbyte* StringCStr(std.StringVal* b)
	{
		return Module1.StringValPtr(b);
	}

	internal unsafe static char* WstringValPtr(std.WstringVal* b)
	{
		// Wide characters take 2 bytes, so the inline buffer holds 7 plus a terminator and 8 is
		// the heap threshold.
		bool flag = *(ulong*)((byte*)b + 24) >= 8UL;
		if (flag)
		{
			return *(char**)b;
		}
		return (char*)b;
	}

	internal unsafe static char* WstringValCStr(std.WstringVal* b)
	{
		return Module1.WstringValPtr(b);
	}

	/// <summary>
	/// Appends count characters of width (1 or 2) bytes, moving the string to a larger heap block as needed.
	/// </summary>
	internal unsafe static void AppendChars(void* b, void* src, ulong count, ulong width)
	{
		ulong* size = (ulong*)((byte*)b + 16);
		ulong* capacity = (ulong*)((byte*)b + 24);
		// Largest capacity kept inline: 15 for width 1 and 7 for width 2, matching the thresholds
		// in StringValPtr and WstringValPtr.
		ulong inline = 16UL / width - 1UL;
		byte* data = (*capacity > inline) ? *(byte**)b : (byte*)b;
		ulong needed = *size + count;
		// Example: an inline narrow string of size 10 that appends 10 needs 20, which is more than
		// 15, so a 21-byte block is allocated, the 10 old bytes are copied, the pointer goes to
		// offset 0 and the capacity becomes 20.
		bool flag = needed > *capacity;
		if (flag)
		{
			// The extra element holds the terminator; capacity grows only to exactly what is
			// needed.
			byte* grown = (byte*)Module1.AllocateLarge((needed + 1UL) * width);
			Module1.memmove(grown, data, *size * width);
			// Only a heap block is freed, because an inline buffer is part of the string itself.
			bool flag2 = *capacity > inline;
			if (flag2)
			{
				Module1.free(data);
			}
			*(byte**)b = grown;
			*capacity = needed;
			data = grown;
		}
		Module1.memmove(data + *size * width, src, count * width);
		*size = needed;
		// Writes a zero terminator as wide as one character, just after the new last character.
		for (ulong i = 0UL; i < width; i++)
		{
			data[needed * width + i] = 0;
		}
	}

	internal unsafe static void StringAppend(std.NarrowString* b, sbyte* _Ptr, ulong _Count)
	{
		Module1.AppendChars(b, _Ptr, _Count, 1UL);
	}

	internal unsafe static void StringAppendChar(std.NarrowString* b, sbyte _Ch)
	{
		Module1.AppendChars(b, &_Ch, 1UL, 1UL);
	}

	internal unsafe static void StringAssignFrom(std.NarrowString* b, std.NarrowString* _Right)
	{
		// Copies _Right's size characters onto the end of b and leaves b's existing characters in
		// place.
		Module1.AppendChars(b, Module1.StringValPtr((std.StringVal*)_Right), *(ulong*)((byte*)_Right + 16), 1UL);
	}

	internal unsafe static std.NarrowString* StringAssignRange(std.NarrowString* b, std.PathIterator* _Right)
	{
		sbyte* ptr = Module1.PathIteratorDeref(_Right);
		ulong num = 0UL;
		while (ptr[num] != 0)
		{
			num++;
		}
		// Tidy frees any heap block and empties b before the copy, so b ends up with exactly the
		// iterator's characters.
		Module1.Tidy(b);
		Module1.AppendChars(b, ptr, num, 1UL);
		return b;
	}

	internal unsafe static void Tidy(std.NarrowString* b)
	{
		// Returns the string to an empty inline form: any heap block is freed, then the size
		// becomes 0, the capacity 15 and the first byte 0.
		bool flag = *(ulong*)((byte*)b + 24) >= 16UL;
		if (flag)
		{
			Module1.free(*(void**)b);
		}
		*(ulong*)((byte*)b + 16) = 0UL;
		*(ulong*)((byte*)b + 24) = 15UL;
		*(sbyte*)b = 0;
	}

	/// <summary>
	/// Frees a tree's nodes (left, parent, right, colour, is-nil) and its head, whose parent is the root.
	/// </summary>
	internal unsafe static void Tidy(ulong head)
	{
		// The head's parent field at offset 8 is the root; the head itself is freed last.
		Module1.EraseNodes(*(ulong*)(head + 8UL), head);
		Module1.free((void*)head);
	}

	internal unsafe static void EraseNodes(ulong node, ulong head)
	{
		// Stops at the head or at a node whose is-nil byte is set; it recurses into the right
		// child and loops down the left, so the recursion depth follows right links only.
		while (node != head && *(byte*)(node + 25UL) == 0)
		{
			Module1.EraseNodes(*(ulong*)(node + 16UL), head);
			ulong left = *(ulong*)node;
			Module1.free((void*)node);
			node = left;
		}
	}

	internal static void MapTidy(ulong head)
	{
		Module1.Tidy(head);
	}

	/// <summary>
	/// Turns a path's forward slashes into the preferred backslashes.
	/// </summary>
	internal unsafe static void WstringModify(std.Wstring* b)
	{
		char* ptr = Module1.WstringValPtr((std.WstringVal*)b);
		ulong num = *(ulong*)((byte*)b + 16);
		for (ulong i = 0UL; i < num; i++)
		{
			bool flag = ptr[i] == '/';
			if (flag)
			{
				ptr[i] = '\\';
			}
		}
	}

	internal unsafe static void WstringModify(std.Wstring* b, std.Wstring* _Right)
	{
		bool flag = b != _Right;
		if (flag)
		{
			*(ulong*)((byte*)b + 16) = 0UL;
			// Setting the size to zero first lets the current buffer be reused. The guard matters
			// because if b were _Right, the append would copy a size already set to 0 and empty
			// the string.
			Module1.AppendChars(b, Module1.WstringValPtr((std.WstringVal*)_Right), *(ulong*)((byte*)_Right + 16), 2UL);
		}
	}

	internal unsafe static void WstringAppendPath(std.Wstring* b, std.Wstring* _Right)
	{
		ulong num = *(ulong*)((byte*)b + 16);
		char* ptr = Module1.WstringValPtr((std.WstringVal*)b);
		// Adds a backslash only between a non-empty path and a new part: "C:\dir" plus "file"
		// gives "C:\dir\file", while "" plus "file" and "C:\dir\" plus "file" get no extra
		// separator.
		bool flag = num != 0UL && ptr[num - 1UL] != '\\' && ptr[num - 1UL] != '/';
		if (flag)
		{
			char c = '\\';
			Module1.AppendChars(b, &c, 1UL, 2UL);
		}
		Module1.AppendChars(b, Module1.WstringValPtr((std.WstringVal*)_Right), *(ulong*)((byte*)_Right + 16), 2UL);
	}

	internal unsafe static ulong WideLength(char* _Ptr)
	{
		ulong num = 0UL;
		while (_Ptr[num] != '\0')
		{
			num++;
		}
		return num;
	}

	/// <summary>
	/// Writes an empty inline wide string (capacity 7) over b without reading or freeing what b
	/// held, so b must be storage that holds no string yet; _Count characters are then appended.
	/// </summary>
	internal unsafe static std.Wstring* PathConstruct(std.Wstring* b, char* _Ptr, ulong _Count)
	{
		*(ulong*)((byte*)b + 16) = 0UL;
		*(ulong*)((byte*)b + 24) = 7UL;
		*(char*)b = '\0';
		Module1.AppendChars(b, _Ptr, _Count, 2UL);
		return b;
	}

	internal unsafe static void FstreamConstruct(std.Fstream* b, sbyte* _Filename, int _Mode, int _Prot)
	{
		throw new NotSupportedException("Opening an fstream needs the native C++ library.");
	}

	/// <summary>
	/// Destroys count elements of size bytes, last first.
	/// </summary>
	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor)
	{
		// Starts one past the last element and steps back: with size 8 and count 3 it destroys at
		// offsets 16, 8 and then 0, and with count 0 it does nothing.
		byte* ptr2 = (byte*)ptr + size * count;
		while (count > 0UL)
		{
			ptr2 -= size;
			destructor(ptr2);
			count -= 1UL;
		}
	}

	internal unsafe static void* AllocateLarge(ulong _Bytes)
	{
		// Callers never get null, because a failed malloc becomes an OutOfMemoryException.
		void* ptr = Module1.malloc(_Bytes);
		bool flag = ptr == null;
		if (flag)
		{
			throw new OutOfMemoryException();
		}
		return ptr;
	}

	internal unsafe static void DestroyFacetNode(std._Fac_node* ptr)
	{
		throw new NotSupportedException("Destroying a locale facet needs the native C++ library.");
	}

	internal static void ThrowBadArrayLength()
	{
		throw new OverflowException("bad array new length");
	}

	internal unsafe static void SentryBaseDestroy(std.Ostream._Sentry_base* b)
	{
		throw new NotSupportedException("Unlocking a stream buffer needs the native C++ library.");
	}

	internal unsafe static void FacetTidyAtExit()
	{
		Module1.FacetTidy(null);
	}

	/// <summary>
	/// Adds a function to the module's exit list, which _initatexit_m made for 32 entries.
	/// </summary>
	internal unsafe static int _atexit_m(delegate*<void> func)
	{
		delegate*<void>* begin = (delegate*<void>*)Module1.DecodePointer(Module1.onExitBegin);
		delegate*<void>* end = (delegate*<void>*)Module1.DecodePointer(Module1.onExitEnd);
		// Returns -1 when the list was never set up (begin is null) or already holds
		// onExitListSize entries.
		bool flag = begin == null || (ulong)(end - begin) >= Module1.onExitListSize;
		if (flag)
		{
			return -1;
		}
		*end = func;
		// The new end is stored encoded again, which is the form RunExitList decodes.
		Module1.onExitEnd = (delegate*<void>*)Module1.EncodePointer(end + 1);
		return 0;
	}

	internal unsafe static void RunExitList(delegate*<void>* encodedBegin, delegate*<void>* encodedEnd)
	{
		delegate*<void>* begin = (delegate*<void>*)Module1.DecodePointer(encodedBegin);
		delegate*<void>* end = (delegate*<void>*)Module1.DecodePointer(encodedEnd);
		// Calls the most recently added function first; onExitBegin and onExitEnd themselves stay
		// unchanged.
		while (begin != null && end > begin)
		{
			end--;
			(*end)();
		}
	}

	internal unsafe static void _exit_callback()
	{
		Module1.RunExitList(Module1.onExitBegin, Module1.onExitEnd);
	}

	internal unsafe static void _app_exit_callback()
	{
		// Makes the same backward walk over the app-domain list.
		Module1.RunExitList(Module1.__onexitbegin_app_domain, Module1.__onexitend_app_domain);
	}

	internal static object GetExitLock()
	{
		ValueType threadLocalData = Module1.GetThreadLocalData();
		if (threadLocalData == null)
		{
			return null;
		}
		// The thread data is a GCHandle, and its Target is the stored object.
		return ((GCHandle)threadLocalData).Target;
	}

	internal unsafe static void FreeExitLock()
	{
		bool flag = Module1.threadLocalDataHandle != null;
		if (flag)
		{
			// Setting the pointer to null after Free makes a second call do nothing.
			GCHandle.FromIntPtr(new IntPtr(Module1.threadLocalDataHandle)).Free();
			Module1.threadLocalDataHandle = null;
		}
	}

	internal unsafe static void StoreThreadLocalData(object value)
	{
		// GCHandle.Alloc keeps the value alive until FreeExitLock frees the handle.
		Module1.threadLocalDataHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	internal unsafe static void DoInitialize(CrtImplementationDetails.LanguageSupport* mixedModeContext)
	{
		Module1.isDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
		bool flag = Module1.isDefaultDomain;
		if (flag)
		{
			// Default-domain set-up runs only in the default AppDomain; the uninitializer is set
			// up in every domain, and initialized is set last.
			Module1.InitializeDefaultAppDomain(mixedModeContext);
		}
		Module1.InitializeUninitializer(mixedModeContext);
		Module1.initialized = 1;
	}

	internal static void DoInitializeDefaultAppDomain()
	{
		Module1.exitCallbackPending = true;
		Module1.processExitPending = true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasNativeInit()
	{
		// True once native start-up has moved past NotStarted.
		return Module1.initializedNative != CrtImplementationDetails.Progress.NotStarted;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasProcessInit()
	{
		return Module1.initializedPerProcess != CrtImplementationDetails.Progress.NotStarted;
	}

	internal unsafe static void UninitializeDefaultDomain()
	{
		bool flag = Module1.exitCallbackPending || Module1.processExitPending;
		if (flag)
		{
			Module1.UninitializeDefaultDomainCallback(null);
		}
	}
}

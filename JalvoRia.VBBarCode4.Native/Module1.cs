/*
 * Handles module load and unload bookkeeping, a reference-counted lock and exit-list setup, and
 * also holds barcode routines that read and write native objects at fixed byte offsets. Initialize
 * stores a failure message in the LanguageSupport handle, increments gb and runs ws. If ws throws,
 * Cleanup undoes the increment and the stored message is reported. The length routines for the
 * linear codes store the symbol length at offset 8, and the check-digit routines write error 119
 * at offset 40 when the text has no digits. The PDF and bit stores keep arrays of 4-byte pointer
 * slots, capped at 98 and 16 entries, which they free on re-initialisation and destruction.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using b;

internal partial class Module1
{
	/// <summary>
	/// Changed from 0 to 1 by the first DomainUnload call through Interlocked.Exchange, so later or
	/// concurrent calls skip the exit work; ResetUninitialized sets it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitialized;

	/// <summary>
	/// The four Progress.State fields are written here only by the matching Reset methods, each of
	/// which puts its field back to Progress.State.Undefined.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State perAppDomainState;

	[FixedAddressValueType]
	internal static bool isDefaultDomain;

	[FixedAddressValueType]
	internal static Progress.State nativeState;

	/// <summary>
	/// DomainUnload does nothing while this is 0; ResetInitialized is the only code here that
	/// writes it.
	/// </summary>
	[FixedAddressValueType]
	internal static int initialized;

	[FixedAddressValueType]
	internal static Progress.State vtablesState;

	[FixedAddressValueType]
	internal static Progress.State perProcessState;

	/// <summary>
	/// Number of entries in the app-domain exit list; _initatexit_app_domain sets it to 32 when it
	/// allocates the 128-byte block.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Holds the start pointer in the form returned by _encode_pointer, not the raw HGlobal
	/// address, so it has to go through _decode_pointer before it is dereferenced.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// GetLock rebuilds a GCHandle from this raw value when it is non-null; SetLock and AddLockRef
	/// set it to null before handing the lock object to xh.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* lockHandle;

	/// <summary>
	/// AddLockRef resets this to 0 when it creates the lock object and then increments it, so the
	/// first reference leaves it at 1; RemoveLockRef and TerminateLock call xj when it falls back
	/// to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockRefCount;

	/// <summary>
	/// _initatexit_m and _initatexit_app_domain pass each freshly allocated exit-list block through
	/// this import and store only the encoded result.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DllImport("MSVCR80.dll", EntryPoint = "_encode_pointer", CallingConvention = CallingConvention.Cdecl)]
	public unsafe static extern void* _encode_pointer(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DllImport("MSVCR80.dll", EntryPoint = "_decode_pointer", CallingConvention = CallingConvention.Cdecl)]
	public unsafe static extern void* _decode_pointer(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DllImport("MSVCR80.dll", EntryPoint = "_encoded_null", CallingConvention = CallingConvention.Cdecl)]
	public unsafe static extern void* _encoded_null();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public unsafe static extern void* _getFiberPtrId();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern static void _amsg_exit(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public extern static void __security_init_cookie();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	public extern static void Sleep(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern static void ThrowModuleLoadException(string p0, Exception p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern static void ThrowModuleLoadException(string p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern static void RaiseModuleLoadError();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern static void ThrowNestedModuleLoadException(Exception p0, Exception p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern static void RegisterModuleUninitializer(EventHandler p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern static void _cexit();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern unsafe static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public unsafe extern static void* memcpy(void* p0, void* p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public unsafe extern static void* memmove(void* p0, void* p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	public unsafe extern static int lstrlenA(sbyte* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public unsafe extern static void delete(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	public unsafe extern static int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public unsafe extern static void* @new(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public unsafe extern static uint strlen(sbyte* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public unsafe extern static sbyte* strcpy(sbyte* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public unsafe extern static void* memset(void* p0, int p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	public unsafe extern static sbyte* lstrcatA(sbyte* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	public unsafe extern static sbyte* lstrcpyA(sbyte* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public unsafe extern static int memcmp(void* p0, void* p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern static int isdigit(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern static int rand();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern static void srand(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public unsafe extern static long _time64(long* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern static int abs(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern static int _ismbbtrail(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern static int _ismbblead(uint p0);

	/// <summary>
	/// uint.MaxValue in __native_dllmain_reason means no loader callback is running; any other
	/// value counts as being inside one.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInDllMain()
	{
		return __native_dllmain_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessAttach()
	{
		return __native_dllmain_reason == 1u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessDetach()
	{
		return __native_dllmain_reason == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInVcclrit()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// Returns false only when __native_dllmain_reason is 1 or 0 and __native_vcclrit_reason is
	/// uint.MaxValue. For example, a reason of 2 with no vcclrit reason still gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Returns 0 for any cookie, and the KeepAlive call changes no state in this class.
	/// </summary>
	internal unsafe static int DoNothing(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when wa() holds with fy clear, or when wb() holds with ga clear and the native startup
	/// state is still __uninitialized. Because of short-circuiting, wb() is not called once the
	/// first test succeeds.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		if ((wa() && !fy) || (wb() && !ga && __native_startup_state == __enative_startup_state.__uninitialized))
		{
			return true;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsUninitialization()
	{
		return fz;
	}

	internal static void ResetInitialized()
	{
		initialized = 0;
	}

	internal static void ResetUninitialized()
	{
		uninitialized = 0;
	}

	internal static void ResetIsDefaultDomain()
	{
		isDefaultDomain = false;
	}

	internal static void ResetVtablesState()
	{
		vtablesState = Progress.State.Undefined;
	}

	internal static void ResetNativeState()
	{
		nativeState = Progress.State.Undefined;
	}

	internal static void ResetPerProcessState()
	{
		perProcessState = Progress.State.Undefined;
	}

	internal static void ResetPerAppDomainState()
	{
		perAppDomainState = Progress.State.Undefined;
	}

	/// <summary>
	/// Stores this message in c's handle before calling we, so a later GetHandleTarget on c returns
	/// this text instead of whatever was stored before.
	/// </summary>
	internal unsafe static void InitializeDefaultAppDomain(LanguageSupport* c)
	{
		SetHandleTarget((f*)c, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		we();
	}

	/// <summary>
	/// Replaces the handle message and then registers DomainUnload as the unload handler through
	/// RegisterModuleUninitializer.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(LanguageSupport* c)
	{
		SetHandleTarget((f*)c, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new EventHandler(DomainUnload));
	}

	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback and clears fy and ga. _cexit runs only when gj is set, and in that case
	/// the native startup state returns to __uninitialized and gj is cleared, so a second call
	/// skips _cexit.
	/// </summary>
	internal unsafe static int UninitializeProcess(void* cookie)
	{
		_exit_callback();
		fy = false;
		if (gj)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			gj = false;
		}
		ga = false;
		return 0;
	}

	/// <summary>
	/// Does nothing unless initialized is nonzero. The Exchange lets only the first caller through,
	/// and that caller decrements gb, runs the app exit callback and calls wv when gb reaches 0.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		if (initialized != 0)
		{
			if (Interlocked.Exchange(ref uninitialized, 1) == 0)
			{
				bool lastUser = Interlocked.Decrement(ref gb) == 0;
				_app_exit_callback();
				if (lastUser)
				{
					wv();
				}
			}
		}
	}

	/// <summary>
	/// Undoes the increment made in Initialize and calls wv when gb reaches 0. Any exception from
	/// this work is combined with innerException by ThrowNestedModuleLoadException, so the original
	/// load failure is not lost.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void Cleanup(LanguageSupport* c, Exception innerException)
	{
		try
		{
			bool lastUser = Interlocked.Decrement(ref gb) == 0;
			RunAppExitCallback();
			if (lastUser)
			{
				wv();
			}
		}
		catch (Exception value)
		{
			ThrowNestedModuleLoadException(innerException, value);
		}
	}

	/// <summary>
	/// Stores the generic load-failure message, increments gb and calls ws. On an exception it
	/// rolls back the increment through Cleanup only if the increment happened, then reports the
	/// message currently held in c's handle together with the exception.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void Initialize(LanguageSupport* c)
	{
		bool userCounted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleTarget((f*)c, "The C++ module failed to load.\n");
			// The increment sits in the finally of an empty try inside a constrained region, so a
			// thread abort cannot land between the increment and setting userCounted. Without
			// this, Cleanup could decrement a count that was never raised.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref gb);
				userCounted = true;
			}
			ws(c);
		}
		catch (Exception ex)
		{
			if (userCounted)
			{
				Cleanup(c, ex);
			}
			// GetHandleTarget is read after Cleanup, so the reported text is the last message
			// stored in c's handle before the failure.
			ThrowModuleLoadException(GetHandleTarget((f*)c), ex);
		}
	}

	/// <summary>
	/// CreateHandle has to run before any SetHandleTarget or GetHandleTarget on the same block, and
	/// DestructLanguageSupport releases that handle.
	/// </summary>
	internal unsafe static LanguageSupport* ConstructLanguageSupport(LanguageSupport* c)
	{
		CreateHandle((f*)c);
		return c;
	}

	internal unsafe static void DestructLanguageSupport(LanguageSupport* c)
	{
		FreeHandle((f*)c);
	}

	/// <summary>
	/// Allocates a GCHandle with a null target and stores its value as a 32-bit int in the first
	/// four bytes of c; the other handle methods read it back from there.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static f* CreateHandle(f* c)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)c = (int)handle.ToPointer();
		return c;
	}

	/// <summary>
	/// Frees the GCHandle and zeroes the slot in c.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(f* c)
	{
		IntPtr handle = new IntPtr(*(int*)c);
		GCHandle gCHandle = (GCHandle)handle;
		gCHandle.Free();
		*(int*)c = 0;
	}

	/// <summary>
	/// Replaces the handle's target with the message string t, which keeps the string reachable
	/// until the handle is freed.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static f* SetHandleTarget(f* c, string t)
	{
		IntPtr handle = new IntPtr(*(int*)c);
		GCHandle gCHandle = (GCHandle)handle;
		gCHandle.Target = t;
		return c;
	}

	/// <summary>
	/// Casts the target to string, so it returns null when no message has been stored since
	/// CreateHandle.
	/// </summary>
	internal unsafe static string GetHandleTarget(f* c)
	{
		IntPtr handle = new IntPtr(*(int*)c);
		GCHandle gCHandle = (GCHandle)handle;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Returns the GCHandle boxed as ValueType when lockHandle is set, and null otherwise.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ValueType GetLock()
	{
		if (lockHandle != null)
		{
			IntPtr handle = new IntPtr(lockHandle);
			return GCHandle.FromIntPtr(handle);
		}
		return null;
	}

	[DebuggerStepThrough]
	internal unsafe static void SetLock(object value)
	{
		lockHandle = null;
		xh(value);
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockCreated()
	{
		return xi() != null;
	}

	/// <summary>
	/// Creates the lock object the first time, when xi() reports none, and resets the count to 0;
	/// every call then increments the count. For example, two calls on a fresh module leave
	/// lockRefCount at 2.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void AddLockRef()
	{
		if (!IsLockCreated())
		{
			object value = new object();
			lockHandle = null;
			xh(value);
			lockRefCount = 0;
		}
		lockRefCount++;
	}

	/// <summary>
	/// Has the same body as TerminateLock: it decrements and calls xj at exactly 0, so an extra
	/// call can drive the count below 0 without releasing anything.
	/// </summary>
	[DebuggerStepThrough]
	internal static void RemoveLockRef()
	{
		lockRefCount--;
		if (lockRefCount == 0)
		{
			xj();
		}
	}

	/// <summary>
	/// Monitor.Enter throws ArgumentNullException when xi() returns null, so this must follow lock
	/// creation; TryEnterLock checks IsLockCreated first instead.
	/// </summary>
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(xi());
	}

	[DebuggerStepThrough]
	internal static void ExitLock()
	{
		Monitor.Exit(xi());
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (IsLockCreated())
		{
			Monitor.Enter(xi());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (IsLockCreated())
		{
			Monitor.Exit(xi());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds a lock reference and then reports whether a lock object now exists; the two exit-list
	/// initializers test this result against true.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockRef();
		return IsLockCreated();
	}

	[DebuggerStepThrough]
	internal static void TerminateLock()
	{
		lockRefCount--;
		if (lockRefCount == 0)
		{
			xj();
		}
	}

	/// <summary>
	/// Only when the lock exists does it allocate 128 bytes, recorded as 32 entries of 4 bytes
	/// each. It stores the encoded start in both go and gp, so the list begins empty, and returns
	/// 1; otherwise it returns 0 and allocates nothing.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool expected = true;
		int result = 0;
		if (InitializeLock() == expected)
		{
			IntPtr hglobal = Marshal.AllocHGlobal(128);
			go = (delegate*<void>*)_encode_pointer(hglobal.ToPointer());
			gp = go;
			gn = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Returns 1 even when InitializeLock fails; in that case the app-domain list fields are left
	/// as they were.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool expected = true;
		if (InitializeLock() == expected)
		{
			IntPtr hglobal = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(hglobal.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The pointer's value is not called. It is cast to int and used as a metadata token in this
	/// module, and the native entry point of the resolved method is returned.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		RuntimeMethodHandle runtimeMethodHandle = GetThisModuleHandle().ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	/// <summary>
	/// The first four bytes of a barcode object hold a pointer as a 32-bit int; FreeBuffers deletes
	/// it and sets it to 0.
	/// </summary>
	internal unsafe static sbyte* GetData(CBarCodeBase* c)
	{
		return (sbyte*)*(int*)c;
	}

	/// <summary>
	/// Offset 8 holds the symbol length, which the Calc...Length routines overwrite or read.
	/// </summary>
	internal unsafe static void SetLength(CBarCodeBase* c, int nLength)
	{
		*(int*)((byte*)c + 8) = nLength;
	}

	/// <summary>
	/// Offset 56 is compared with 1 by CalcCodaBarLength, CalcCode39Length and CalcITFLength to add
	/// one character for the check digit.
	/// </summary>
	internal unsafe static void SetCheckChar(CBarCodeBase* c, int bCheckChar)
	{
		*(int*)((byte*)c + 56) = bCheckChar;
	}

	/// <summary>
	/// Offset 28 is only read here; ConstructBarCodeBase sets it to 0.
	/// </summary>
	internal unsafe static int GetWidth(CBarCodeBase* c)
	{
		return *(int*)((byte*)c + 28);
	}

	/// <summary>
	/// Offset 40 receives 119 from the check-digit routines when the text has no digits, and
	/// SetPDFError and SetQRError write their codes to the same offset.
	/// </summary>
	internal unsafe static int GetError(CBarCodeBase* c)
	{
		return *(int*)((byte*)c + 40);
	}

	/// <summary>
	/// CalcITFLength recomputes the length only when this field is exactly 1.
	/// </summary>
	internal unsafe static void SetFree(CITF* c, int bFree)
	{
		*(int*)((byte*)c + 64) = bFree;
	}

	/// <summary>
	/// CalcCodaBarCheckChar selects its check-digit routine from this value minus one.
	/// </summary>
	internal unsafe static void SetCheckPattern(CCodaBar* c, int nCheckPattern)
	{
		*(int*)((byte*)c + 68) = nCheckPattern;
	}

	internal unsafe static void SetStartChar(CCodaBar* c, sbyte chStartChar)
	{
		*(sbyte*)((byte*)c + 64) = chStartChar;
	}

	internal unsafe static void SetStopChar(CCodaBar* c, sbyte chStopChar)
	{
		*(sbyte*)((byte*)c + 65) = chStopChar;
	}

	/// <summary>
	/// Reads the second owned buffer at offset 4, which FreeBuffers also deletes.
	/// </summary>
	internal unsafe static sbyte* GetCode128Data(CCode128* c)
	{
		return (sbyte*)*(int*)((byte*)c + 4);
	}

	internal unsafe static void SetCodeSet(CCode128* c, int nCodeSet)
	{
		*(int*)((byte*)c + 64) = nCodeSet;
	}

	internal unsafe static void SetType(CCode128* c, int nType)
	{
		*(int*)((byte*)c + 68) = nType;
	}

	/// <summary>
	/// SetQRParameters copies a nonzero nSetType into this offset.
	/// </summary>
	internal unsafe static int GetQRVersion(CQRCode* c)
	{
		return *(int*)((byte*)c + 68);
	}

	internal unsafe static void SetQREscCode(CQRCode* c, byte nEscCode)
	{
		*(byte*)((byte*)c + 52) = nEscCode;
	}

	/// <summary>
	/// Offset 244 is written only here.
	/// </summary>
	internal unsafe static void SetForceMaskNo(CQRCode* c, int nForceMaskNo)
	{
		*(int*)((byte*)c + 244) = nForceMaskNo;
	}

	internal unsafe static void SetPDFEscCode(CPDFCode* c, byte nEscCode)
	{
		*(byte*)((byte*)c + 52) = nEscCode;
	}

	/// <summary>
	/// Every Delete... method follows this pattern: it destroys the object, frees the memory only
	/// when bit 0 of delete is set, and returns c either way. After freeing, the returned pointer
	/// must not be dereferenced.
	/// </summary>
	internal unsafe static void* DeleteJANCode(CJANCode* c, uint delete)
	{
		DestructJANCode(c);
		if ((delete & 1u) != 0)
		{
			global::Module1.delete((void*)c);
		}
		return (void*)c;
	}

	internal unsafe static void* DeleteUPCA(CUPCA* c, uint delete)
	{
		DestructUPCA(c);
		if ((delete & 1u) != 0)
		{
			global::Module1.delete((void*)c);
		}
		return (void*)c;
	}

	internal unsafe static void* DeleteUPCE(CUPCE* c, uint delete)
	{
		DestructUPCE(c);
		if ((delete & 1u) != 0)
		{
			global::Module1.delete((void*)c);
		}
		return (void*)c;
	}

	internal unsafe static void* DeleteITF(CITF* c, uint delete)
	{
		DestructITF(c);
		if ((delete & 1u) != 0)
		{
			global::Module1.delete((void*)c);
		}
		return (void*)c;
	}

	internal unsafe static void* DeleteCodaBar(CCodaBar* c, uint delete)
	{
		DestructCodaBar(c);
		if ((delete & 1u) != 0)
		{
			global::Module1.delete((void*)c);
		}
		return (void*)c;
	}

	internal unsafe static void* DeleteCode39(CCode39* c, uint delete)
	{
		DestructCode39(c);
		if ((delete & 1u) != 0)
		{
			global::Module1.delete((void*)c);
		}
		return (void*)c;
	}

	internal unsafe static void* DeleteCode128(CCode128* c, uint delete)
	{
		DestructCode128(c);
		if ((delete & 1u) != 0)
		{
			global::Module1.delete((void*)c);
		}
		return (void*)c;
	}

	internal unsafe static void* DeleteCustomBarCode(CCustomBarCode* c, uint delete)
	{
		DestructCustomBarCode(c);
		if ((delete & 1u) != 0)
		{
			global::Module1.delete((void*)c);
		}
		return (void*)c;
	}

	/// <summary>
	/// Tears down through aco instead of a Destruct... method, then frees on the same bit-0 rule.
	/// </summary>
	internal unsafe static void* DeleteQRCode(CQRCode* c, uint delete)
	{
		aco(c);
		if ((delete & 1u) != 0)
		{
			global::Module1.delete((void*)c);
		}
		return (void*)c;
	}

	internal unsafe static void* DeletePDFCode(CPDFCode* c, uint delete)
	{
		abl(c);
		if ((delete & 1u) != 0)
		{
			global::Module1.delete((void*)c);
		}
		return (void*)c;
	}

	/// <summary>
	/// Zeroing the pointer slots at 0, 4 and 12 lets FreeBuffers skip them when they were never
	/// allocated. The check-char byte at 60 and the flag at 56 also start at 0.
	/// </summary>
	internal unsafe static CBarCodeBase* ConstructBarCodeBase(CBarCodeBase* c)
	{
		*(int*)c = 0;
		*(int*)((byte*)c + 4) = 0;
		*(int*)((byte*)c + 8) = 0;
		*(int*)((byte*)c + 12) = 0;
		*(int*)((byte*)c + 16) = 0;
		*(int*)((byte*)c + 20) = 0;
		*(int*)((byte*)c + 24) = 0;
		*(int*)((byte*)c + 28) = 0;
		*(int*)((byte*)c + 40) = 0;
		*(int*)((byte*)c + 56) = 0;
		*(sbyte*)((byte*)c + 60) = 0;
		*(int*)((byte*)c + 32) = 0;
		*(int*)((byte*)c + 32) = 0;
		return c;
	}

	internal unsafe static void DestructBarCodeBase(CBarCodeBase* c)
	{
		FreeBuffers(c);
	}

	/// <summary>
	/// Deletes each of the three owned buffers that is non-null and sets its slot to 0, so a second
	/// call is a no-op.
	/// </summary>
	internal unsafe static void FreeBuffers(CBarCodeBase* c)
	{
		if (*(int*)c != 0)
		{
			global::Module1.delete((void*)*(int*)c);
			*(int*)c = 0;
		}
		if (*(int*)((byte*)c + 4) != 0)
		{
			global::Module1.delete((void*)*(int*)((byte*)c + 4));
			*(int*)((byte*)c + 4) = 0;
		}
		if (*(int*)((byte*)c + 12) != 0)
		{
			global::Module1.delete((void*)*(int*)((byte*)c + 12));
			*(int*)((byte*)c + 12) = 0;
		}
	}

	/// <summary>
	/// Keeps only the digit characters, then weights the rightmost digit and every second one to
	/// its left by 2. For example, "123" gives oddSum 1+3 = 4 and evenSum 2, (8+2) % 10 = 0, 10-0 =
	/// 10, and the result is '0'.
	/// </summary>
	internal unsafe static sbyte CheckDigitModulus10Weight2(CBarCodeBase* c, sbyte* lpstr)
	{
		int position = lstrlenA(lpstr);
		// The copy holds at most lstrlenA characters plus a terminator, so length + 1 bytes is
		// always enough.
		sbyte* digits = (sbyte*)@new((uint)(position + 1));
		int oddSum = 0;
		int evenSum = 0;
		int count = 0;
		for (int i = 0; *(sbyte*)((byte*)lpstr + i) != 0; i++)
		{
			// Only bytes 48 to 57, the ASCII digits '0' to '9', are copied; for example "12-3"
			// becomes "123".
			if (*(sbyte*)((byte*)lpstr + i) >= 48 && *(sbyte*)((byte*)lpstr + i) <= 57)
			{
				*(sbyte*)((byte*)digits + count) = *(sbyte*)((byte*)lpstr + i);
				count++;
			}
		}
		*(sbyte*)((byte*)digits + count) = 0;
		position = count;
		sbyte result;
		// With no digits at all, the error field at offset 40 is set to 119 and '0' is returned
		// instead of a computed digit.
		if (*digits == 0)
		{
			*(int*)((byte*)c + 40) = 119;
			global::Module1.delete(digits);
			result = 48;
		}
		else
		{
			for (int j = 0; *(sbyte*)((byte*)digits + j) != 0; j++)
			{
				// position starts at the digit count and falls by one per digit, so the rightmost
				// digit has position 1 and is always in the odd, weighted group.
				if (position % 2 != 0)
				{
					oddSum += *(sbyte*)((byte*)digits + j) - 48;
				}
				else
				{
					evenSum += *(sbyte*)((byte*)digits + j) - 48;
				}
				position--;
			}
			sbyte check = (sbyte)(10 - (oddSum * 2 + evenSum) % 10);
			global::Module1.delete(digits);
			// A raw check of 10, meaning a sum divisible by 10, maps to '0'; values 1 to 9 become
			// '1' to '9'.
			result = (sbyte)((check != 10) ? (check + 48) : 48);
		}
		return result;
	}

	/// <summary>
	/// Same as the weight-2 routine, but the odd group is multiplied by 3. For "4901", oddSum is
	/// 9+1 = 10 and evenSum is 4+0 = 4; 30+4 = 34, 10-4 = 6, so the result is '6'.
	/// </summary>
	internal unsafe static sbyte CheckDigitModulus10Weight3(CBarCodeBase* c, sbyte* lpstr)
	{
		int position = lstrlenA(lpstr);
		sbyte* digits = (sbyte*)@new((uint)(position + 1));
		int oddSum = 0;
		int evenSum = 0;
		int count = 0;
		for (int i = 0; *(sbyte*)((byte*)lpstr + i) != 0; i++)
		{
			if (*(sbyte*)((byte*)lpstr + i) >= 48 && *(sbyte*)((byte*)lpstr + i) <= 57)
			{
				*(sbyte*)((byte*)digits + count) = *(sbyte*)((byte*)lpstr + i);
				count++;
			}
		}
		*(sbyte*)((byte*)digits + count) = 0;
		position = count;
		sbyte result;
		if (*digits == 0)
		{
			*(int*)((byte*)c + 40) = 119;
			global::Module1.delete(digits);
			result = 48;
		}
		else
		{
			for (int j = 0; *(sbyte*)((byte*)digits + j) != 0; j++)
			{
				if (position % 2 != 0)
				{
					oddSum += *(sbyte*)((byte*)digits + j) - 48;
				}
				else
				{
					evenSum += *(sbyte*)((byte*)digits + j) - 48;
				}
				position--;
			}
			sbyte check = (sbyte)(10 - (oddSum * 3 + evenSum) % 10);
			global::Module1.delete(digits);
			result = (sbyte)((check != 10) ? (check + 48) : 48);
		}
		return result;
	}

	/// <summary>
	/// Weights the first six digits by 7 down to 2 and takes the sum mod 11, ignoring any digits
	/// after the sixth. Input with fewer than six characters, or fewer than six digits, falls back
	/// to the mod-10 weight-3 routine.
	/// </summary>
	internal unsafe static sbyte CheckDigitModulus11(CBarCodeBase* c, sbyte* lpstr)
	{
		int length = lstrlenA(lpstr);
		// This first check counts all characters, so "12-34" (length 5) goes straight to the
		// weight-3 routine.
		if (length < 6)
		{
			return CheckDigitModulus10Weight3(c, lpstr);
		}
		int sum = 0;
		sbyte* digits = (sbyte*)@new((uint)(length + 1));
		int count = 0;
		for (int i = 0; *(sbyte*)((byte*)lpstr + i) != 0; i++)
		{
			if (*(sbyte*)((byte*)lpstr + i) >= 48 && *(sbyte*)((byte*)lpstr + i) <= 57)
			{
				*(sbyte*)((byte*)digits + count) = *(sbyte*)((byte*)lpstr + i);
				count++;
			}
		}
		*(sbyte*)((byte*)digits + count) = 0;
		sbyte result;
		if (*digits == 0)
		{
			*(int*)((byte*)c + 40) = 119;
			global::Module1.delete(digits);
			result = 48;
		}
		else
		{
			length = lstrlenA(digits);
			// The second check counts digits only; "1-2-3-4-5" passes the first check but has five
			// digits, so the unfiltered lpstr is handed to the weight-3 routine.
			if (length < 6)
			{
				global::Module1.delete(digits);
				result = CheckDigitModulus10Weight3(c, lpstr);
			}
			else
			{
				// For "000001" the sum is 1*2 = 2 and 2 % 11 = 2, so the check is 11-2 = 9, giving
				// '9'. For "123456" the sum is 77, 77 % 11 = 0, and the result is '1'.
				for (int j = 0; j < 6; j++)
				{
					sum += (*(sbyte*)((byte*)digits + j) - 48) * (7 - j);
				}
				sum %= 11;
				sbyte check;
				// Remainders 0 and 1 map to '1' and '0'. Any other remainder r gives 11-r, which
				// is between 1 and 9 and fits one digit.
				switch (sum)
				{
				case 0:
					check = 49;
					break;
				case 1:
					check = 48;
					break;
				default:
					check = (sbyte)((sbyte)(11 - sum) + 48);
					break;
				}
				global::Module1.delete(digits);
				result = check;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns the digit string's value mod 7 as a character; for "100", 100 % 7 = 2, so the result
	/// is '2'.
	/// </summary>
	internal unsafe static sbyte CheckDigitModulus7(CBarCodeBase* c, sbyte* lpstr)
	{
		int length = lstrlenA(lpstr);
		sbyte* digits = (sbyte*)@new((uint)(length + 1));
		int count = 0;
		for (int i = 0; *(sbyte*)((byte*)lpstr + i) != 0; i++)
		{
			if (*(sbyte*)((byte*)lpstr + i) >= 48 && *(sbyte*)((byte*)lpstr + i) <= 57)
			{
				*(sbyte*)((byte*)digits + count) = *(sbyte*)((byte*)lpstr + i);
				count++;
			}
		}
		*(sbyte*)((byte*)digits + count) = 0;
		if (*digits == 0)
		{
			*(int*)((byte*)c + 40) = 119;
			global::Module1.delete(digits);
			return 48;
		}
		int remainder = Remainder(c, digits, 7);
		// Remainder returns -1 for a modulus outside 1 to 9 or an empty string. The error field is
		// then set to 119 and '0' is returned.
		if (remainder < 0)
		{
			*(int*)((byte*)c + 40) = 119;
			remainder = 0;
		}
		global::Module1.delete(digits);
		sbyte result = (sbyte)((sbyte)remainder + 48);
		return result;
	}

	/// <summary>
	/// Doubles the rightmost digit and every second one to its left, and reduces doubled values
	/// above 9 by summing their two digits. For "79", 9*2 = 18 becomes 9 and 7 is added plainly;
	/// the total 16 gives 10-6 = 4, so the result is '4'.
	/// </summary>
	internal unsafe static sbyte CheckDigitLuhn(CBarCodeBase* c, sbyte* lpstr)
	{
		int position = lstrlenA(lpstr);
		int doubledSum = 0;
		int plainSum = 0;
		sbyte* digits = (sbyte*)@new((uint)(position + 1));
		int digit = 0;
		int count = 0;
		for (int i = 0; *(sbyte*)((byte*)lpstr + i) != 0; i++)
		{
			if (*(sbyte*)((byte*)lpstr + i) >= 48 && *(sbyte*)((byte*)lpstr + i) <= 57)
			{
				*(sbyte*)((byte*)digits + count) = *(sbyte*)((byte*)lpstr + i);
				count++;
			}
		}
		*(sbyte*)((byte*)digits + count) = 0;
		position = count;
		sbyte result;
		if (*digits == 0)
		{
			*(int*)((byte*)c + 40) = 119;
			global::Module1.delete(digits);
			result = 48;
		}
		else
		{
			for (int j = 0; *(sbyte*)((byte*)digits + j) != 0; j++)
			{
				if (position % 2 != 0)
				{
					digit = (*(sbyte*)((byte*)digits + j) - 48) * 2;
					if (digit >= 10)
					{
						// For 7, 7*2 = 14 becomes 14+1-10 = 5, the sum of the digits of 14.
						digit = digit + 1 - 10;
					}
					doubledSum += digit;
				}
				else
				{
					digit = *(sbyte*)((byte*)digits + j) - 48;
					plainSum += digit;
				}
				position--;
			}
			global::Module1.delete(digits);
			sbyte check = (sbyte)(10 - (doubledSum + plainSum) % 10);
			result = (sbyte)((check != 10) ? (check + 48) : 48);
		}
		return result;
	}

	/// <summary>
	/// Long division over the decimal text. For "100" mod 7: start with 1, then 10 % 7 = 3, 30 % 7
	/// = 2, and the result is 2.
	/// </summary>
	internal unsafe static int Remainder(CBarCodeBase* c, sbyte* strNum, int mod)
	{
		if (mod < 1 || mod > 9)
		{
			return -1;
		}
		int length = (int)strlen(strNum);
		if (length <= 0)
		{
			return -1;
		}
		int remainder = *strNum - 48;
		for (int i = 1; i < length; i++)
		{
			// Reducing before each multiply keeps the running value below mod*10 + 10, at most 89
			// for mod 9, so strings of any length cannot overflow.
			remainder %= mod;
			remainder = remainder * 10 + *(sbyte*)((byte*)strNum + i) - 48;
		}
		remainder %= mod;
		return remainder;
	}

	internal unsafe static void DestructCodaBar(CCodaBar* c)
	{
		DestructBarCodeBase((CBarCodeBase*)c);
	}

	/// <summary>
	/// CalcCodaBarLength writes offset 8 before zl receives the text; zl, zn and zo then run in
	/// that order.
	/// </summary>
	internal unsafe static void EncodeCodaBar(CCodaBar* c, sbyte* lpstr)
	{
		CalcCodaBarLength(c, lpstr);
		zl(c, lpstr);
		zn(c);
		zo(c);
	}

	/// <summary>
	/// Length is the text length plus 2, plus 1 more when the check flag at 56 is 1. For example,
	/// "1234" with the check flag set gives 4+2+1 = 7.
	/// </summary>
	internal unsafe static int CalcCodaBarLength(CCodaBar* c, sbyte* lpstr)
	{
		*(int*)((byte*)c + 8) = (int)strlen(lpstr);
		*(int*)((byte*)c + 8) = *(int*)((byte*)c + 8) + 2;
		if (*(int*)((byte*)c + 56) == 1)
		{
			*(int*)((byte*)c + 8) = *(int*)((byte*)c + 8) + 1;
		}
		return *(int*)((byte*)c + 8);
	}

	internal unsafe static sbyte CalcCodaBarCheckChar(CCodaBar* c, sbyte* lpstr)
	{
		int pattern = *(int*)((byte*)c + 68);
		// The pattern is decremented before the switch: pattern 1 selects weight 2, 2 weight 3, 3
		// mod 11, 4 zp, 5 mod 7 and 6 Luhn. Patterns 0, 7 and above, and negative values, go to
		// zq.
		switch (--pattern)
		{
		case 0:
			*(sbyte*)((byte*)c + 60) = CheckDigitModulus10Weight2((CBarCodeBase*)c, lpstr);
			break;
		case 1:
			*(sbyte*)((byte*)c + 60) = CheckDigitModulus10Weight3((CBarCodeBase*)c, lpstr);
			break;
		case 2:
			*(sbyte*)((byte*)c + 60) = CheckDigitModulus11((CBarCodeBase*)c, lpstr);
			break;
		case 3:
			*(sbyte*)((byte*)c + 60) = zp(c, lpstr);
			break;
		case 4:
			*(sbyte*)((byte*)c + 60) = CheckDigitModulus7((CBarCodeBase*)c, lpstr);
			break;
		case 5:
			*(sbyte*)((byte*)c + 60) = CheckDigitLuhn((CBarCodeBase*)c, lpstr);
			break;
		default:
			*(sbyte*)((byte*)c + 60) = zq(c, lpstr);
			break;
		}
		// The result is also left in the byte at offset 60, so it can be read again without
		// recomputing.
		return *(sbyte*)((byte*)c + 60);
	}

	internal unsafe static CCode128* ConstructCode128(CCode128* c)
	{
		ConstructBarCodeBase((CBarCodeBase*)c);
		return c;
	}

	internal unsafe static void DestructCode128(CCode128* c)
	{
		DestructBarCodeBase((CBarCodeBase*)c);
	}

	internal unsafe static CCode39* ConstructCode39(CCode39* c)
	{
		ConstructBarCodeBase((CBarCodeBase*)c);
		return c;
	}

	internal unsafe static void DestructCode39(CCode39* c)
	{
		DestructBarCodeBase((CBarCodeBase*)c);
	}

	internal unsafe static void EncodeCode39(CCode39* c, sbyte* lpstr)
	{
		CalcCode39Length(c, lpstr);
		zz(c, lpstr);
		aaa(c);
		aab(c);
	}

	/// <summary>
	/// Same rule as CalcCodaBarLength: text length plus 2, plus 1 when the check flag is 1.
	/// </summary>
	internal unsafe static int CalcCode39Length(CCode39* c, sbyte* lpstr)
	{
		*(int*)((byte*)c + 8) = (int)strlen(lpstr);
		*(int*)((byte*)c + 8) = *(int*)((byte*)c + 8) + 2;
		if (*(int*)((byte*)c + 56) == 1)
		{
			*(int*)((byte*)c + 8) = *(int*)((byte*)c + 8) + 1;
		}
		return *(int*)((byte*)c + 8);
	}

	internal unsafe static CCustomBarCode* ConstructCustomBarCode(CCustomBarCode* c)
	{
		ConstructBarCodeBase((CBarCodeBase*)c);
		return c;
	}

	internal unsafe static void DestructCustomBarCode(CCustomBarCode* c)
	{
		DestructBarCodeBase((CBarCodeBase*)c);
	}

	internal unsafe static void DestructITF(CITF* c)
	{
		DestructBarCodeBase((CBarCodeBase*)c);
	}

	/// <summary>
	/// The length step runs first, then aal with the text, followed by aam, aan and aao in that
	/// order.
	/// </summary>
	internal unsafe static void EncodeITF(CITF* c, sbyte* lpstr)
	{
		CalcITFLength(c, lpstr);
		aal(c, lpstr);
		aam(c);
		aan(c);
		aao(c);
	}

	internal unsafe static int CalcITFLength(CITF* c, sbyte* lpstr)
	{
		// When the flag at offset 64 is not 1, offset 8 keeps whatever SetLength stored and is
		// returned unchanged.
		if (*(int*)((byte*)c + 64) == 1)
		{
			*(int*)((byte*)c + 8) = (int)strlen(lpstr);
			if (*(int*)((byte*)c + 56) == 1)
			{
				*(int*)((byte*)c + 8) = *(int*)((byte*)c + 8) + 1;
			}
			*(int*)((byte*)c + 8) = *(int*)((byte*)c + 8) + *(int*)((byte*)c + 8) % 2;
		}
		return *(int*)((byte*)c + 8);
	}

	internal unsafe static CJANCode* ConstructJANCode(CJANCode* c)
	{
		ConstructBarCodeBase((CBarCodeBase*)c);
		return c;
	}

	internal unsafe static void DestructJANCode(CJANCode* c)
	{
		DestructBarCodeBase((CBarCodeBase*)c);
	}

	internal unsafe static void EncodeJANCode(CJANCode* c, sbyte* lpstr)
	{
		CalcJANLength(c, lpstr);
		aat(c, lpstr);
		aau(c);
		aav(c);
		aaw(c);
	}

	/// <summary>
	/// Ignores lpstr and snaps the length stored by SetLength to 8 or 13: any value below 8 becomes
	/// 8, and any other value besides 8 or 13 becomes 13. For example, 10 becomes 13.
	/// </summary>
	internal unsafe static int CalcJANLength(CJANCode* c, sbyte* lpstr)
	{
		if (*(int*)((byte*)c + 8) != 8 && *(int*)((byte*)c + 8) != 13)
		{
			if (*(int*)((byte*)c + 8) < 8)
			{
				*(int*)((byte*)c + 8) = 8;
			}
			else
			{
				*(int*)((byte*)c + 8) = 13;
			}
		}
		return *(int*)((byte*)c + 8);
	}

	internal unsafe static int GetPDFSymbolCount(CPDFStore* c)
	{
		return *(int*)((byte*)c + 412);
	}

	/// <summary>
	/// Reads pointer slot nSymbol from the array at offset 16 without bounds checking, so nSymbol
	/// has to stay below GetPDFSymbolCount.
	/// </summary>
	internal unsafe static ushort* GetPDFSymbol(CPDFStore* c, int nSymbol)
	{
		return (ushort*)*(int*)((byte*)c + 16 + nSymbol * 4);
	}

	internal unsafe static int GetPDFTotalCount(CPDFStore* c)
	{
		return *(int*)((byte*)c + 424);
	}

	/// <summary>
	/// Returns 0 so that validation code can report failure with a single return SetPDFError(...).
	/// </summary>
	internal unsafe static int SetPDFError(CPDFCode* c, int nError)
	{
		*(int*)((byte*)c + 40) = nError;
		return 0;
	}

	internal unsafe static long GetTime(long* _Time)
	{
		return global::Module1._time64(_Time);
	}

	/// <summary>
	/// Only the symbol count is set, and it must be 0 before InitPDFStore runs so that its freeing
	/// loop touches no random slots.
	/// </summary>
	internal unsafe static CPDFStore* ConstructPDFStore(CPDFStore* c)
	{
		*(int*)((byte*)c + 412) = 0;
		return c;
	}

	/// <summary>
	/// Deletes exactly the first count slots; the slots themselves are not zeroed.
	/// </summary>
	internal unsafe static void DestructPDFStore(CPDFStore* c)
	{
		for (int i = 0; i < *(int*)((byte*)c + 412); i++)
		{
			global::Module1.delete((void*)*(int*)((byte*)c + 16 + i * 4));
		}
	}

	/// <summary>
	/// Stores the four settings, frees every symbol from earlier use, and starts a new store with
	/// one symbol buffer in slot 0, count 1 and position 0.
	/// </summary>
	internal unsafe static void InitPDFStore(CPDFStore* c, int nDataLen, int nModel, int nFileIDLen, int bInitalSymbol)
	{
		*(int*)c = nDataLen;
		*(int*)((byte*)c + 4) = nModel;
		*(int*)((byte*)c + 8) = nFileIDLen;
		*(int*)((byte*)c + 12) = bInitalSymbol;
		for (int i = 0; i < *(int*)((byte*)c + 412); i++)
		{
			global::Module1.delete((void*)*(int*)((byte*)c + 16 + i * 4));
		}
		*(int*)((byte*)c + 412) = 0;
		uint dataLength = (uint)(*(int*)c);
		// Each symbol holds dataLen 16-bit words, so dataLen 100 requests 200 bytes. A negative
		// length cast to uint exceeds int.MaxValue and requests uint.MaxValue instead.
		ushort* symbol = (ushort*)@new((dataLength <= 2147483647u) ? (dataLength * 2) : uint.MaxValue);
		*(int*)((byte*)c + 420) = (int)symbol;
		*(int*)((byte*)c + 16 + *(int*)((byte*)c + 412) * 4) = *(int*)((byte*)c + 420);
		*(int*)((byte*)c + 412) = *(int*)((byte*)c + 412) + 1;
		*(int*)((byte*)c + 416) = 0;
		// The data length goes to abg truncated to ushort, followed by 921 when the initial-symbol
		// flag at offset 12 is nonzero.
		abg(c, (ushort)(*(int*)c));
		if (*(int*)((byte*)c + 12) != 0)
		{
			abg(c, 921);
		}
	}

	/// <summary>
	/// Refuses a 99th symbol and returns 0. Slots start at 16 and are 4 bytes wide, so 98 of them
	/// end at byte 408, before the count at 412. Otherwise it runs abi and then builds a new symbol
	/// exactly as InitPDFStore does.
	/// </summary>
	internal unsafe static int AddPDFSymbol(CPDFStore* c)
	{
		if (*(int*)((byte*)c + 412) == 98)
		{
			return 0;
		}
		abi(c);
		uint dataLength = (uint)(*(int*)c);
		ushort* symbol = (ushort*)@new((dataLength <= 2147483647u) ? (dataLength * 2) : uint.MaxValue);
		*(int*)((byte*)c + 420) = (int)symbol;
		*(int*)((byte*)c + 16 + *(int*)((byte*)c + 412) * 4) = *(int*)((byte*)c + 420);
		*(int*)((byte*)c + 412) = *(int*)((byte*)c + 412) + 1;
		*(int*)((byte*)c + 416) = 0;
		abg(c, (ushort)(*(int*)c));
		if (*(int*)((byte*)c + 12) != 0)
		{
			abg(c, 921);
		}
		return 1;
	}

	/// <summary>
	/// With data length 100, position 10 and file ID length 5, model 2 returns 100-10-5-7 = 78 and
	/// every other model returns 90.
	/// </summary>
	internal unsafe static int GetPDFRemaining(CPDFStore* c)
	{
		if (*(int*)((byte*)c + 4) == 2)
		{
			return *(int*)c - *(int*)((byte*)c + 416) - *(int*)((byte*)c + 8) - 7;
		}
		return *(int*)c - *(int*)((byte*)c + 416);
	}

	/// <summary>
	/// Checks each argument in order and stops at the first failure, storing error codes from 300
	/// to 402 through SetPDFError and returning 0.
	/// </summary>
	internal unsafe static int SetPDFParameters(CPDFCode* c, int nModel, int nSetColumns, int nSetLines, int nLevel, int nAspectRatio, int nConnectAct, int nFileIDLen)
	{
		if (nModel < 0 || nModel > 2)
		{
			return SetPDFError(c, 300);
		}
		if (nSetColumns < 0 || nSetColumns > 30)
		{
			return SetPDFError(c, 301);
		}
		if (nSetLines != 0 && (nSetLines < 3 || nSetLines > 90))
		{
			return SetPDFError(c, 302);
		}
		if (nLevel < 0 || nLevel > 8)
		{
			return SetPDFError(c, 303);
		}
		// A ratio of 0 is rejected only when columns and lines are both 0; (5, 0, 0) passes and
		// keeps lines at 0.
		if (nAspectRatio < 0 || nAspectRatio > 50 || (nSetColumns == 0 && nSetLines == 0 && nAspectRatio == 0))
		{
			return SetPDFError(c, 304);
		}
		if (nConnectAct < 0 || nConnectAct > 1)
		{
			return SetPDFError(c, 400);
		}
		if (nFileIDLen < 1 || nFileIDLen > 20)
		{
			return SetPDFError(c, 401);
		}
		if (nModel == 2 && (nSetColumns == 0 || nSetLines == 0))
		{
			return SetPDFError(c, 402);
		}
		// The derivation runs only with a nonzero ratio, and the fields are written only after
		// every check and derivation has passed, so a rejected call leaves the earlier settings
		// untouched.
		if (nAspectRatio != 0)
		{
			if (nSetColumns != 0 && nSetLines == 0)
			{
				// For example, 6 columns at ratio 25 gives 6 * 25 / 10 = 15 lines, while 4 columns
				// at ratio 5 gives 2 lines and is rejected with error 304.
				nSetLines = nSetColumns * nAspectRatio / 10;
				if (nSetLines < 3 || nSetLines > 90)
				{
					return SetPDFError(c, 304);
				}
			}

			// This block runs only when lines are given without columns, and derives the columns
			// from them. For example, 15 lines at ratio 25 gives 15 * 10 / 25 = 6 columns.
			if (nSetColumns == 0 && nSetLines != 0)
			{
				nSetColumns = nSetLines * 10 / nAspectRatio;
				if (nSetColumns < 1 || nSetColumns > 30)
				{
					return SetPDFError(c, 304);
				}
			}
		}

		*(int*)((byte*)c + 44) = nModel;
		*(int*)((byte*)c + 64) = nSetColumns;
		*(int*)((byte*)c + 68) = nSetLines;
		*(int*)((byte*)c + 48) = nLevel;
		*(int*)((byte*)c + 80) = nAspectRatio;
		*(int*)((byte*)c + 84) = nConnectAct;
		*(int*)((byte*)c + 88) = nFileIDLen;
		*(int*)((byte*)c + 72) = *(int*)((byte*)c + 64);
		*(int*)((byte*)c + 76) = *(int*)((byte*)c + 68);
		return 1;
	}

	internal unsafe static int GetBitStoreSymbolCount(CBitStore* c)
	{
		return *(int*)((byte*)c + 76);
	}

	internal unsafe static byte* GetBitStoreSymbol(CBitStore* c, int nSymbol)
	{
		return (byte*)*(int*)((byte*)c + 12 + nSymbol * 4);
	}

	/// <summary>
	/// The data length is in bytes, so 26 bytes with the bit position at 24 leaves 26*8 - 24 = 184
	/// bits.
	/// </summary>
	internal unsafe static int GetRemainingBits(CBitStore* c)
	{
		return *(int*)c * 8 - *(int*)((byte*)c + 80);
	}

	internal unsafe static int GetByteLength(CBitStore* c)
	{
		return *(int*)((byte*)c + 88);
	}

	internal unsafe static int SetQRError(CQRCode* c, int nError)
	{
		*(int*)((byte*)c + 40) = nError;
		return 0;
	}

	/// <summary>
	/// Only the symbol count is set; it must be 0 before InitBitStore so that the freeing loop
	/// there does nothing.
	/// </summary>
	internal unsafe static CBitStore* ConstructBitStore(CBitStore* c)
	{
		*(int*)((byte*)c + 76) = 0;
		return c;
	}

	internal unsafe static void DestructBitStore(CBitStore* c)
	{
		for (int i = 0; i < *(int*)((byte*)c + 76); i++)
		{
			global::Module1.delete((void*)*(int*)((byte*)c + 12 + i * 4));
		}
	}

	/// <summary>
	/// Frees earlier symbols, then allocates a zeroed buffer of nDataLen bytes as symbol 0. The
	/// start bit is 4 for model 1 and 0 otherwise, and 20 more bits are skipped when bConnect is
	/// set, giving 24 or 20.
	/// </summary>
	internal unsafe static void InitBitStore(CBitStore* c, int nDataLen, int nModel, int bConnect)
	{
		*(int*)c = nDataLen;
		*(int*)((byte*)c + 4) = nModel;
		*(int*)((byte*)c + 8) = bConnect;
		for (int i = 0; i < *(int*)((byte*)c + 76); i++)
		{
			global::Module1.delete((void*)*(int*)((byte*)c + 12 + i * 4));
		}
		*(int*)((byte*)c + 76) = 0;
		byte* symbol = (byte*)@new((uint)(*(int*)c));
		*(int*)((byte*)c + 84) = (int)symbol;
		global::Module1.memset((void*)(*(int*)((byte*)c + 84)), 0, (uint)(*(int*)c));
		*(int*)((byte*)c + 12 + *(int*)((byte*)c + 76) * 4) = *(int*)((byte*)c + 84);
		*(int*)((byte*)c + 76) = *(int*)((byte*)c + 76) + 1;
		int bitPosition = (*(int*)((byte*)c + 4) == 1) ? 4 : 0;
		*(int*)((byte*)c + 80) = bitPosition;
		if (*(int*)((byte*)c + 8) != 0)
		{
			*(int*)((byte*)c + 80) = *(int*)((byte*)c + 80) + 20;
		}
	}

	/// <summary>
	/// Allows at most 16 symbols: slots start at 12 and are 4 bytes wide, so 16 slots end exactly
	/// at the count at 76. acm runs before the new zeroed buffer replaces the current one.
	/// </summary>
	internal unsafe static int AddBitStoreSymbol(CBitStore* c)
	{
		if (*(int*)((byte*)c + 76) == 16)
		{
			return 0;
		}
		acm(c);
		byte* symbol = (byte*)@new((uint)(*(int*)c));
		*(int*)((byte*)c + 84) = (int)symbol;
		global::Module1.memset((void*)(*(int*)((byte*)c + 84)), 0, (uint)(*(int*)c));
		*(int*)((byte*)c + 12 + *(int*)((byte*)c + 76) * 4) = *(int*)((byte*)c + 84);
		*(int*)((byte*)c + 76) = *(int*)((byte*)c + 76) + 1;
		// The start bits 24 and 20 equal InitBitStore's start plus the 20 connect bits.
		int bitPosition = ((*(int*)((byte*)c + 4) != 1) ? 20 : 24);
		*(int*)((byte*)c + 80) = bitPosition;
		return 1;
	}

	/// <summary>
	/// After acm, the byte length is the bit position rounded up to whole bytes; for example, 21
	/// bits gives 3 bytes. Everything after that runs only when the connect flag is set.
	/// </summary>
	internal unsafe static void FinishBitStore(CBitStore* c, byte* pSource, int nSourceLen, byte nEscCode)
	{
		acm(c);
		*(int*)((byte*)c + 88) = (*(int*)((byte*)c + 80) + 7) / 8;
		if (*(int*)((byte*)c + 8) != 0)
		{
			byte parity = 0;
			for (int i = 0; i < nSourceLen; i++)
			{
				// For a multibyte lead byte, both it and the next byte are XORed in, and the
				// escape test is skipped for the pair.
				if (global::Module1._ismbblead(*(byte*)((byte*)pSource + i)) != 0)
				{
					parity = (byte)((uint)parity ^ (uint)(*(byte*)((byte*)pSource + i)));
					i++;
					parity = (byte)((uint)parity ^ (uint)(*(byte*)((byte*)pSource + i)));
					continue;
				}
				// The escape byte itself never enters the parity, and an escape byte in the last
				// position ends the scan.
				if (nEscCode != 0 && *(byte*)((byte*)pSource + i) == nEscCode)
				{
					if (i == nSourceLen - 1)
					{
						break;
					}
					i++;
					sbyte escChar = (sbyte)(*(byte*)((byte*)pSource + i));
					// After one of these three codes, that byte and the six bytes after it are
					// excluded. After the eight codes on the next line, only that byte is
					// excluded. Any other code is XORed in, as if the escape were absent.
					if (escChar == 88 || escChar == 89 || escChar == 90)
					{
						i += 6;
						continue;
					}
					if (escChar == 78 || escChar == 65 || escChar == 66 || escChar == 56 || escChar == 75 || escChar == 49 || escChar == 50 || escChar == 83)
					{
						continue;
					}
				}
				parity = (byte)((uint)parity ^ (uint)(*(byte*)((byte*)pSource + i)));
			}
			// Goes back to each symbol's start bit and fills the 20 reserved bits through ack with
			// widths 4, 4, 4 and 8. The 16-symbol cap lets the index j and count - 1 fit in 4
			// bits.
			for (int j = 0; j < *(int*)((byte*)c + 76); j++)
			{
				*(int*)((byte*)c + 84) = *(int*)((byte*)c + 12 + j * 4);
				int bitPosition = (*(int*)((byte*)c + 4) == 1) ? 4 : 0;
				*(int*)((byte*)c + 80) = bitPosition;
				ack(c, 3, 4);
				ack(c, j, 4);
				ack(c, *(int*)((byte*)c + 76) - 1, 4);
				ack(c, parity, 8);
			}
		}
	}

	/// <summary>
	/// Validates each argument in order and stops at the first failure, storing error codes from
	/// 200 to 204 and returning 0. A type of 0 is allowed only with nConnectAct 0.
	/// </summary>
	internal unsafe static int SetQRParameters(CQRCode* c, int nModel, int nSetType, int nLevel, int nConnectAct)
	{
		if (nModel != 1 && nModel != 2)
		{
			return SetQRError(c, 200);
		}
		if (nSetType < 0 || nSetType > 40 || (nModel == 1 && nSetType > 14))
		{
			return SetQRError(c, 201);
		}
		if (nLevel < 0 || nLevel > 3)
		{
			return SetQRError(c, 202);
		}
		if (nConnectAct < 0 || nConnectAct > 2)
		{
			return SetQRError(c, 203);
		}
		if (nSetType == 0 && nConnectAct != 0)
		{
			return SetQRError(c, 204);
		}
		*(int*)((byte*)c + 44) = nModel;
		*(int*)((byte*)c + 64) = nSetType;
		*(int*)((byte*)c + 48) = nLevel;
		*(int*)((byte*)c + 76) = nConnectAct;
		if (*(int*)((byte*)c + 64) != 0)
		{
			*(int*)((byte*)c + 68) = *(int*)((byte*)c + 64);
			// Versions 1 to 9 give group 0, 10 to 26 give group 1, and 27 and above give group 2;
			// for example 26 gives 1 and 27 gives 2. For type 0 both fields keep their earlier
			// values and act is not called.
			int versionGroup = (*(int*)((byte*)c + 68) < 10) ? 0 : ((*(int*)((byte*)c + 68) < 27) ? 1 : 2);
			*(int*)((byte*)c + 72) = versionGroup;
			act(c, *(int*)((byte*)c + 44), *(int*)((byte*)c + 68), *(int*)((byte*)c + 48), (QRSPEC*)((byte*)c + 80));
		}
		return 1;
	}

	/// <summary>
	/// Returns 1 when acu(c, 1) is nonzero. Otherwise it clears the error field to 0 and returns
	/// whatever acu(c, 0) gives.
	/// </summary>
	internal unsafe static int EncodeQRCode(CQRCode* c)
	{
		int result;
		if (acu(c, 1) == 0)
		{
			SetQRError(c, 0);
			result = acu(c, 0);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Appends the remainder of nCode &lt;&lt; nBit divided by nGen, and depends on nGen's top set
	/// bit being bit nBit so that each pass clears the register's top bit. For example, nCode 5,
	/// nBit 3, nGen 11: 40 XOR 44 leaves 4, so the result is 40 | 4 = 44.
	/// </summary>
	internal unsafe static uint CalcBCHCode(CQRCode* c, uint nCode, int nBit, uint nGen)
	{
		uint register = nCode << nBit;
		uint high;
		while (true)
		{
			high = register >> nBit;
			int bits = 0;
			while (high != 0)
			{
				high >>= 1;
				bits++;
			}
			if (bits == 0)
			{
				break;
			}
			register ^= nGen << bits - 1;
		}
		return nCode << nBit | register;
	}

	/// <summary>
	/// Sets the byte to 0 and the int at offset 4 to -1, whereas the default constructor sets them
	/// to 1 and 0.
	/// </summary>
	internal unsafe static void ResetGarois(CGarois* c)
	{
		*(sbyte*)c = 0;
		*(int*)((byte*)c + 4) = -1;
	}

	internal unsafe static byte GetGaroisValue(CGarois* c)
	{
		return *(byte*)c;
	}

	internal unsafe static CGarois* ConstructGarois(CGarois* c)
	{
		*(sbyte*)c = 1;
		*(int*)((byte*)c + 4) = 0;
		return c;
	}

	/// <summary>
	/// Sets the fields only through adn when bByByte is nonzero, or through ado otherwise; no
	/// fields are written directly here.
	/// </summary>
	internal unsafe static CGarois* ConstructGarois(CGarois* c, int nValue, int bByByte)
	{
		if (bByByte != 0)
		{
			adn(c, (byte)nValue);
		}
		else
		{
			ado(c, nValue);
		}
		return c;
	}

	internal unsafe static void DestructGarois(CGarois* c)
	{
	}

	/// <summary>
	/// Copies both fields from rhs and returns c.
	/// </summary>
	internal unsafe static CGarois* AssignGarois(CGarois* c, CGarois* rhs)
	{
		*(byte*)c = *(byte*)rhs;
		*(int*)((byte*)c + 4) = *(int*)((byte*)rhs + 4);
		return c;
	}

	internal unsafe static CRSCode* ConstructRSCode(CRSCode* c)
	{
		return c;
	}

	internal unsafe static void DestructRSCode(CRSCode* c)
	{
	}

	internal unsafe static void* DeleteGarois(CGarois* c, uint delete)
	{
		DestructGarois(c);
		if ((delete & 1u) != 0)
		{
			global::Module1.delete((void*)c);
		}
		return (void*)c;
	}

	internal unsafe static CUPCA* ConstructUPCA(CUPCA* c)
	{
		ConstructBarCodeBase((CBarCodeBase*)c);
		return c;
	}

	internal unsafe static void DestructUPCA(CUPCA* c)
	{
		DestructBarCodeBase((CBarCodeBase*)c);
	}

	internal unsafe static void EncodeUPCA(CUPCA* c, sbyte* lpstr)
	{
		CalcUPCALength(c, lpstr);
		ady(c, lpstr);
		adz(c);
		aea(c);
		aeb(c);
	}

	/// <summary>
	/// Stores 12 at offset 8 for any input; lpstr is not read.
	/// </summary>
	internal unsafe static int CalcUPCALength(CUPCA* c, sbyte* lpstr)
	{
		*(int*)((byte*)c + 8) = 12;
		return 12;
	}

	internal unsafe static CUPCE* ConstructUPCE(CUPCE* c)
	{
		ConstructBarCodeBase((CBarCodeBase*)c);
		return c;
	}

	internal unsafe static void DestructUPCE(CUPCE* c)
	{
		DestructBarCodeBase((CBarCodeBase*)c);
	}

	internal unsafe static void EncodeUPCE(CUPCE* c, sbyte* lpstr)
	{
		CalcUPCELength(c, lpstr);
		aeg(c, lpstr);
		aeh(c);
		aei(c);
		aej(c);
	}

	/// <summary>
	/// Stores 8 at offset 8 for any input; lpstr is not read.
	/// </summary>
	internal unsafe static int CalcUPCELength(CUPCE* c, sbyte* lpstr)
	{
		*(int*)((byte*)c + 8) = 8;
		return 8;
	}
}

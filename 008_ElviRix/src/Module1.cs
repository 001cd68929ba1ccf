/*
 * Connects managed code to a native C++ image-analysis module and runs that module's load and
 * unload lifecycle. Extern declarations expose native engine constructors, sized delete and C++
 * runtime routines. Small helpers free or copy the pointer held in the first eight bytes of std
 * holder structs. ConfigureColorSegmentation turns a color-segmentation definition into a native
 * segmentation engine. On load, InitializeModuleLoad keeps a failure message in a GCHandle owned
 * by a LanguageSupport handle, raises cq, and undoes that count through HandleUnloadFailure if a
 * later step throws. OnAppDomainUnload does the same undo once at unload, and the _initatexit
 * methods set up 32-slot exit lists behind encoded pointers.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using VelveVo;
using SolletraLib.ATP;
using SolletraLib.BasicObjectCounting;
using SolletraLib.ChemoAnalysis;
using SolletraLib.FLRProcessing;
using SolletraLib.Imaging;
using SolletraLib.Neurites;
using SolletraLib.PhaseSegment;
using SolletraLib.Processing;
using SolletraLib.ScratchWound;
using SolletraLib.Spheroid;
using SolletraLib.SSA;
using SolletraLib.SubPopAnalysis;

internal partial class Module1
{
	/// <summary>
	/// OnAppDomainUnload sets this to 1 with Interlocked.Exchange, so only the first caller that
	/// sees 0 runs the unload work; ResetUnloadGuard puts it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int UnloadGuard;

	/// <summary>
	/// The four PendingProgress fields are written only by their Reset methods in this code, which
	/// set them to Progress.NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress PendingProgressOne;

	[FixedAddressValueType]
	internal static Progress PendingProgressTwo;

	/// <summary>
	/// While this is 0, OnAppDomainUnload returns without touching UnloadGuard or cq.
	/// </summary>
	[FixedAddressValueType]
	internal static int UnloadHandlerCount;

	[FixedAddressValueType]
	internal static bool ExitCallbackPending;

	[FixedAddressValueType]
	internal static Progress PendingProgressThree;

	[FixedAddressValueType]
	internal static Progress PendingProgressFour;

	/// <summary>
	/// End marker of the app-domain exit list; _initatexit_app_domain sets it equal to the begin
	/// pointer, so the list starts with no entries.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Read by GetStoredValue, which returns null while this is null; StoreValue sets it to null
	/// before calling ir.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* StoredValueHandle;

	/// <summary>
	/// Nesting depth for EnterAtExitScope and ExitAtExitScope; iu runs when a release brings it
	/// back to exactly 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int AtExitDepth;

	/// <summary>
	/// Capacity of the exit list in slots: 32, because the 256-byte block holds 32 eight-byte
	/// function pointers.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Holds an EncodePointer result, not a raw address, so it must go through DecodePointer before
	/// it is dereferenced.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Reverses EncodePointer and returns the original address; both belong to the Windows
	/// pointer-encoding API in kernel32.
	/// </summary>
	[DllImport("KERNEL32.dll")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	[DllImport("KERNEL32.dll")]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	/// <summary>
	/// Raises a C++ exception from an object and its throw-info table; the Register, Unregister,
	/// DetectRethrow and Filter routines below handle C++ exception objects that cross into managed
	/// frames.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Sized delete: the release helpers below pass the byte size of the block they free as p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, ulong p1);

	/// <summary>
	/// Unsized delete, for callers that don't pass the block size.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ThrowStdRuntimeError(sbyte* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ResetCrtState();

	/// <summary>
	/// Paired with FreeNativeMemory, which takes the pointer back together with its size.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* AllocateNativeMemory(ulong p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

	/// <summary>
	/// Each Create* engine call takes, as its first argument, the storage the engine is built in;
	/// ConfigureColorSegmentation ignores the returned pointer and returns its own argument
	/// instead.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AdherentSubPopSegEngineDef* CreateAdherentSubPopSegEngine(AdherentSubPopSegEngineDef* p0, float p1, uint p2, uint p3, AdherentSubPopSegEngineDef.MagnificationType p4, float p5, SubPopObjectFilter p6);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AdherentSubPopAnalysisEngineDef* CreateAdherentSubPopAnalysisEngine(AdherentSubPopAnalysisEngineDef* p0, std.ComparerInfo* p1, std.IteratorBase* p2, [MarshalAs(UnmanagedType.U1)] bool p3, std.PairHolder* p4, [MarshalAs(UnmanagedType.U1)] bool p5, std.PairHolder* p6);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeNativeMemory(void* p0, ulong p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

	/// <summary>
	/// Takes a SegEngDef*, the same type ConfigureColorSegmentation builds.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AngioEngDef* CreateAngioEngine(AngioEngDef* p0, ImageSize p1, float p2, SegEngDef* p3, int p4, float p5, float p6, AngioTubeFilter p7, [MarshalAs(UnmanagedType.U1)] bool p8, std.PairHolder* p9);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATPEngineDef* CreateAtpEngine(ATPEngineDef* p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2, uint p3, std.ComparerInfo* p4, std.PairHolder* p5, std.PairHolder* p6, std.NodeHandle* p7);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe RefineEngDef* CreateRefineEngine(RefineEngDef* p0, FLRObjectRefinementMode.Enum p1, float p2);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SegEngDef* CreateSegmentationEngine(SegEngDef* p0, FLRSegmentationMode.Enum p1, float p2, float p3, float p4, float p5, float p6, uint p7);

	/// <summary>
	/// Takes both a segmentation engine and a refinement engine, the types built by
	/// CreateSegmentationEngine and CreateRefineEngine.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe BasicFLRObjectCounterDef* CreateBasicFlrObjectCounter(BasicFLRObjectCounterDef* p0, ImageSize p1, float p2, SegEngDef* p3, RefineEngDef* p4, float p5, int p6, BasicFLRObjectFilter p7);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe EngineDef* CreateBasicObjectCountingEngine(EngineDef* p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4, [MarshalAs(UnmanagedType.U1)] bool p5, uint p6, std.ComparerInfo* p7, std.PairHolder* p8, std.PairHolder* p9, std.PairHolder* p10);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ChemoAnalyzerDef* CreateChemoAnalyzer(ChemoAnalyzerDef* p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, uint p7, uint p8, uint p9, uint p10, uint p11, uint p12, uint p13, uint p14, std.ComparerInfo* p15, std.ComparerInfo* p16, std.PairHolder* p17, std.PairHolder* p18, std.PairHolder* p19, std.PairHolder* p20);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ChemoTopAnalyzerDef* CreateChemoTopAnalyzer(ChemoTopAnalyzerDef* p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3, uint p4, uint p5, std.ComparerInfo* p6, std.PairHolder* p7, std.PairHolder* p8);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CNeuritesEngineDef* CreateCNeuritesEngine(CNeuritesEngineDef* p0, std.ComparerInfo* p1, std.PairHolder* p2, std.PairHolder* p3, [MarshalAs(UnmanagedType.U1)] bool p4, [MarshalAs(UnmanagedType.U1)] bool p5, float p6, float p7, float p8, [MarshalAs(UnmanagedType.U1)] bool p9, [MarshalAs(UnmanagedType.U1)] bool p10, float p11, float p12, float p13, float p14, [MarshalAs(UnmanagedType.U1)] bool p15, [MarshalAs(UnmanagedType.U1)] bool p16, [MarshalAs(UnmanagedType.U1)] bool p17);

	/// <summary>
	/// Counterpart of CreateCNeuritesEngine for the same storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyCNeuritesEngine(CNeuritesEngineDef* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CScratchWoundEngineDef* CreateScratchWoundEngine(CScratchWoundEngineDef* p0, std.ComparerInfo* p1, std.PairHolder* p2, std.PairHolder* p3, [MarshalAs(UnmanagedType.U1)] bool p4, [MarshalAs(UnmanagedType.U1)] bool p5);

	/// <summary>
	/// Counterpart of CreateScratchWoundEngine for the same storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyScratchWoundEngine(CScratchWoundEngineDef* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SpheroidEngineDef* CreateSpheroidEngine(SpheroidEngineDef* p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4, uint p5, std.RangeInfo* p6, std.PairHolder* p7, std.PairHolder* p8);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SSAAnalysisEngineDef* CreateSsaAnalysisEngine(SSAAnalysisEngineDef* p0, [MarshalAs(UnmanagedType.U1)] bool p1, std.PairHolder* p2, std.PairHolder* p3, float p4, float p5, float p6, float p7, SSAObjectFilter p8);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SubPopSegEngineDef* CreateSubPopSegEngine(SubPopSegEngineDef* p0, float p1, float p2, uint p3, int p4, float p5, float p6, [MarshalAs(UnmanagedType.U1)] bool p7, SubPopObjectFilter p8);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SubPopAnalysisEngineDef* CreateSubPopAnalysisEngine(SubPopAnalysisEngineDef* p0, std.SizeInfo* p1, [MarshalAs(UnmanagedType.U1)] bool p2, std.PairHolder* p3, [MarshalAs(UnmanagedType.U1)] bool p4, std.PairHolder* p5);

	/// <summary>
	/// Same as CreateBasicFlrObjectCounter with one more int argument, p7, placed before the
	/// filter.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe BasicFLRObjectCounterDef* CreateBasicFlrObjectCounterWithBounds(BasicFLRObjectCounterDef* p0, ImageSize p1, float p2, SegEngDef* p3, RefineEngDef* p4, float p5, int p6, int p7, BasicFLRObjectFilter p8);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CPhaseSegmentEngineDef* CreatePhaseSegmentEngine(CPhaseSegmentEngineDef* p0, float p1, PhaseModel* p2, float p3, ulong p4, int p5, PhaseObjectFilter* p6, uint p7, uint p8);

	/// <summary>
	/// Builds a PhaseObjectFilter from seven ProcessingContext pointers; MergePhaseObjectFilters
	/// joins two filters, and CreatePhaseSegmentEngine takes a filter by pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PhaseObjectFilter* CombinePhaseObjectFilters(PhaseObjectFilter* p0, ProcessingContext* p1, ProcessingContext* p2, ProcessingContext* p3, ProcessingContext* p4, ProcessingContext* p5, ProcessingContext* p6, ProcessingContext* p7);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PhaseObjectFilter* MergePhaseObjectFilters(PhaseObjectFilter* p0, PhaseObjectFilter* p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SpheroidBfDef* CreateSpheroidBfEngine(SpheroidBfDef* p0, uint p1, uint p2, float p3, uint p4, int p5, byte p6, byte p7, SpheroidBfObjectFilter p8);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	/// <summary>
	/// Runs C runtime termination work without ending the process; RunExitCallbackAndCleanup calls
	/// it only while cs is set.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	/// <summary>
	/// Sets up the C runtime's stack-buffer security cookie.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	/// <summary>
	/// Matches C++ placement delete, which frees nothing because the object sits in storage its
	/// caller owns.
	/// </summary>
	internal unsafe static void delete(void* A_0, [In] void* A_1)
	{
	}

	/// <summary>
	/// Reads the holder's first eight bytes as a pointer and, when it is non-zero, frees it with
	/// sized delete, passing 124 as the size.
	/// </summary>
	internal unsafe static void ReleaseStdPBuffer([In] std.PairHolder* t)
	{
		ref long reference = ref *(long*)t;
		if (reference != 0)
		{
			delete((void*)reference, 124ul);
		}
	}

	internal unsafe static void ReleaseStdKBuffer([In] std.IteratorBase* t)
	{
		ref long reference = ref *(long*)t;
		if (reference != 0)
		{
			delete((void*)reference, 132ul);
		}
	}

	/// <summary>
	/// The head pointer is used as a CPhaseSegmentEngineDef: ev runs on it while its memory is
	/// still valid, and only then is the 248-byte block freed, since calling ev after delete would
	/// touch freed storage.
	/// </summary>
	internal unsafe static void ReleaseStdQBuffer([In] std.ComparerInfo* t)
	{
		ref long reference = ref *(long*)t;
		if (reference != 0)
		{
			CPhaseSegmentEngineDef* ptr = (CPhaseSegmentEngineDef*)reference;
			ev(ptr);
			delete((void*)ptr, 248ul);
		}
	}

	/// <summary>
	/// The R, S and U release helpers only forward to ej, en and er and do no null check of their
	/// own.
	/// </summary>
	internal unsafe static void ReleaseStdRBuffer([In] std.RefHolder* t)
	{
		ej(t);
	}

	internal unsafe static void ReleaseStdSBuffer([In] std.StringHolder* t)
	{
		en(t);
	}

	internal unsafe static void ReleaseStdUBuffer([In] std.VectorHolder* t)
	{
		er(t);
	}

	/// <summary>
	/// Copies only the first eight bytes, so afterwards both structs hold the same pointer value
	/// and t is left as it was.
	/// </summary>
	internal unsafe static std.Hasher* CopyStdRHandle([In] std.RefHolder* t, [In] std.Hasher* destination)
	{
		*(long*)destination = *(long*)t;
		return destination;
	}

	internal unsafe static std.Deleter* CopyStdSHandle([In] std.StringHolder* t, [In] std.Deleter* destination)
	{
		*(long*)destination = *(long*)t;
		return destination;
	}

	internal unsafe static std.StreamBuffer* CopyStdUHandle([In] std.VectorHolder* t, [In] std.StreamBuffer* destination)
	{
		*(long*)destination = *(long*)t;
		return destination;
	}

	/// <summary>
	/// Same pattern as ReleaseStdPBuffer: a zero head is skipped, otherwise the block is freed with
	/// size 124.
	/// </summary>
	internal unsafe static void ReleaseStdAhBuffer([In] std.NodeHandle* t)
	{
		ref long reference = ref *(long*)t;
		if (reference != 0)
		{
			delete((void*)reference, 124ul);
		}
	}

	internal unsafe static void ReleaseStdAnBuffer([In] std.RangeInfo* t)
	{
		ref long reference = ref *(long*)t;
		if (reference != 0)
		{
			delete((void*)reference, 124ul);
		}
	}

	/// <summary>
	/// Frees the head block with size 140, unlike the 124-byte holders above.
	/// </summary>
	internal unsafe static void ReleaseStdAqBuffer([In] std.SizeInfo* t)
	{
		ref long reference = ref *(long*)t;
		if (reference != 0)
		{
			delete((void*)reference, 140ul);
		}
	}

	/// <summary>
	/// Builds the engine in t and returns t. micronsPerPixel must be positive for the pixel radius
	/// to make sense.
	/// </summary>
	internal unsafe static SegEngDef* ConfigureColorSegmentation([In] SegEngDef* t, [In] ColorSegmentationEngDef source, float micronsPerPixel)
	{
		// Type codes 1 to 8 map to switch indices 0 to 7 and select modes 4, 0, 9, 1, 3, 12, 2 and
		// 11 in that order; every other code, including 0, falls to default.
		switch ((int)source.SegmentationType.TypeCode - 1)
		{
		case 0:
		{
			FLRSegmentationMode.Enum mode = (FLRSegmentationMode.Enum)4;
			double backgroundThreshold1 = source.BackgroundThreshold1;
			// All cases pass the same arguments: the threshold goes in twice, the second threshold
			// is Hysteresis% of it, and the radius is converted to pixels with rounding. Example:
			// threshold 2.0 and factor 50 give 2.0*50/100 = 1.0; radius 10 µm at 1.24 µm/px gives
			// 8.06+0.5 = 8.56, truncated to 8.
			CreateSegmentationEngine(t, mode, source.BackgroundThreshold1, (float)(source.HysteresisFactor * backgroundThreshold1 / 100.0), 0f, 0f, source.BackgroundThreshold1, (uint)((double)source.BackgroundSubRadius / (double)micronsPerPixel + 0.5));
			return t;
		}
		case 1:
		{
			FLRSegmentationMode.Enum mode = (FLRSegmentationMode.Enum)0;
			double backgroundThreshold1 = source.BackgroundThreshold1;
			CreateSegmentationEngine(t, mode, source.BackgroundThreshold1, (float)(source.HysteresisFactor * backgroundThreshold1 / 100.0), 0f, 0f, source.BackgroundThreshold1, (uint)((double)source.BackgroundSubRadius / (double)micronsPerPixel + 0.5));
			return t;
		}
		case 2:
		{
			FLRSegmentationMode.Enum mode = (FLRSegmentationMode.Enum)9;
			double backgroundThreshold1 = source.BackgroundThreshold1;
			CreateSegmentationEngine(t, mode, source.BackgroundThreshold1, (float)(source.HysteresisFactor * backgroundThreshold1 / 100.0), 0f, 0f, source.BackgroundThreshold1, (uint)((double)source.BackgroundSubRadius / (double)micronsPerPixel + 0.5));
			return t;
		}
		case 3:
		{
			FLRSegmentationMode.Enum mode = (FLRSegmentationMode.Enum)1;
			double backgroundThreshold1 = source.BackgroundThreshold1;
			CreateSegmentationEngine(t, mode, source.BackgroundThreshold1, (float)(source.HysteresisFactor * backgroundThreshold1 / 100.0), 0f, 0f, source.BackgroundThreshold1, (uint)((double)source.BackgroundSubRadius / (double)micronsPerPixel + 0.5));
			return t;
		}
		case 4:
		{
			FLRSegmentationMode.Enum mode = (FLRSegmentationMode.Enum)3;
			double backgroundThreshold1 = source.BackgroundThreshold1;
			CreateSegmentationEngine(t, mode, source.BackgroundThreshold1, (float)(source.HysteresisFactor * backgroundThreshold1 / 100.0), 0f, 0f, source.BackgroundThreshold1, (uint)((double)source.BackgroundSubRadius / (double)micronsPerPixel + 0.5));
			return t;
		}
		case 5:
		{
			FLRSegmentationMode.Enum mode = (FLRSegmentationMode.Enum)12;
			double backgroundThreshold1 = source.BackgroundThreshold1;
			CreateSegmentationEngine(t, mode, source.BackgroundThreshold1, (float)(source.HysteresisFactor * backgroundThreshold1 / 100.0), 0f, 0f, source.BackgroundThreshold1, (uint)((double)source.BackgroundSubRadius / (double)micronsPerPixel + 0.5));
			return t;
		}
		case 6:
		{
			FLRSegmentationMode.Enum mode = (FLRSegmentationMode.Enum)2;
			double backgroundThreshold1 = source.BackgroundThreshold1;
			CreateSegmentationEngine(t, mode, source.BackgroundThreshold1, (float)(source.HysteresisFactor * backgroundThreshold1 / 100.0), 0f, 0f, source.BackgroundThreshold1, (uint)((double)source.BackgroundSubRadius / (double)micronsPerPixel + 0.5));
			return t;
		}
		case 7:
		{
			FLRSegmentationMode.Enum mode = (FLRSegmentationMode.Enum)11;
			double backgroundThreshold1 = source.BackgroundThreshold1;
			CreateSegmentationEngine(t, mode, source.BackgroundThreshold1, (float)(source.HysteresisFactor * backgroundThreshold1 / 100.0), 0f, 0f, source.BackgroundThreshold1, (uint)((double)source.BackgroundSubRadius / (double)micronsPerPixel + 0.5));
			return t;
		}
		// An unmapped type code throws before any native engine is created, so t is left
		// untouched.
		default:
			throw new InteropException("Unsupported ColorSegmentationTypeCode.");
		}
	}

	/// <summary>
	/// These three helpers always throw, so code placed after a call to them never runs.
	/// </summary>
	internal static void ThrowNestedModuleLoadException([In] Exception innerException, [In] Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException([In] string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException([In] string errorMessage, [In] Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to ModuleUninitializer's list; RegisterUnloadEventsOrFail uses it to hook
	/// up OnAppDomainUnload.
	/// </summary>
	internal static void RegisterUnloadHandler([In] EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// With DllMain's standard reason codes, 0 is process detach and 1 is process attach, so this
	/// returns false during either of them and true for thread attach (2) and thread detach (3).
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		if (__scrt_native_dllmain_reason > 1u)
		{
			return true;
		}
		return false;
	}

	[SecuritySafeCritical]
	internal unsafe static int RegisterCookieCallback([In] void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	[SecuritySafeCritical]
	internal static bool IsNativeStartupPending()
	{
		// Either condition alone is enough; the second also needs the native startup state to
		// still hold its default value.
		if ((hh() && !cp) || (hi() && !cv && __scrt_current_native_startup_state == default(__scrt_native_startup_state)))
		{
			return true;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsManagedShutdownComplete()
	{
		return cn;
	}

	/// <summary>
	/// Each Reset method restores one field to its starting value; setting UnloadHandlerCount to 0
	/// turns OnAppDomainUnload into a no-op until the count is raised again.
	/// </summary>
	internal static void ResetUnloadHandlerCount()
	{
		UnloadHandlerCount = 0;
	}

	internal static void ResetUnloadGuard()
	{
		UnloadGuard = 0;
	}

	internal static void ResetExitCallbackPending()
	{
		ExitCallbackPending = false;
	}

	internal static void ResetPendingProgressThree()
	{
		PendingProgressThree = Progress.NotStarted;
	}

	internal static void ResetPendingProgressOne()
	{
		PendingProgressOne = Progress.NotStarted;
	}

	internal static void ResetPendingProgressFour()
	{
		PendingProgressFour = Progress.NotStarted;
	}

	internal static void ResetPendingProgressTwo()
	{
		PendingProgressTwo = Progress.NotStarted;
	}

	/// <summary>
	/// The message is stored before hl runs. If this runs inside InitializeModuleLoad's try, a
	/// failure in hl is reported with this text, because the catch reads whatever the handle holds
	/// last.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void SetDefaultDomainLoadFailure([In] LanguageSupport* t)
	{
		SetHandleTarget((HandleInfo*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		hl();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void RegisterUnloadEventsOrFail([In] LanguageSupport* t)
	{
		// Same pattern: the message is set first, so a failure while registering the handler is
		// reported with this stage's text.
		SetHandleTarget((HandleInfo*)t, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUnloadHandler(new EventHandler(OnAppDomainUnload));
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// The order is fixed: the exit callback runs, cp is cleared, C runtime teardown runs only if
	/// cs is set (it then resets the startup state and cs), and cv is cleared last. The cookie is
	/// ignored and 0 is always returned.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int RunExitCallbackAndCleanup([In] void* cookie)
	{
		_exit_callback();
		cp = false;
		if (cs)
		{
			_cexit();
			__scrt_current_native_startup_state = default(__scrt_native_startup_state);
			cs = false;
		}
		cv = false;
		return 0;
	}

	/// <summary>
	/// Runs the unload work at most once while UnloadGuard stays 1, and only when
	/// UnloadHandlerCount is non-zero.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	[SecurityCritical]
	internal static void OnAppDomainUnload([In] object sender, [In] EventArgs args)
	{
		if (UnloadHandlerCount != 0 && Interlocked.Exchange(ref UnloadGuard, 1) == 0)
		{
			// The zero test uses Decrement's own return value, so it reflects this call's
			// decrement even if another thread changes cq afterwards. The app exit callback runs
			// whether or not this was the last reference; ic runs only for the last.
			bool isLastReference = Interlocked.Decrement(ref cq) == 0;
			RunAppExitCallback();
			if (isLastReference)
			{
				ic();
			}
		}
	}

	/// <summary>
	/// Undoes the cq increment made by InitializeModuleLoad and runs the same exit work as
	/// OnAppDomainUnload, but without checking UnloadGuard.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void HandleUnloadFailure([In] LanguageSupport* t, [In] Exception innerException)
	{
		try
		{
			bool isLastReference = Interlocked.Decrement(ref cq) == 0;
			RunAppExitCallback();
			if (isLastReference)
			{
				ic();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Puts a new empty GCHandle into the handle's first eight bytes. SetHandleTarget and
	/// GetHandleMessage need that handle, and FreeLanguageSupportHandle releases it.
	/// </summary>
	[SecurityCritical]
	internal unsafe static LanguageSupport* CreateLanguageSupportHandle([In] LanguageSupport* handle)
	{
		AllocateEmptyHandle((HandleInfo*)handle);
		return handle;
	}

	[SecurityCritical]
	internal unsafe static void FreeLanguageSupportHandle([In] LanguageSupport* t)
	{
		FreeHandle((HandleInfo*)t);
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void InitializeModuleLoad([In] LanguageSupport* t)
	{
		bool countRaised = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// Default message; later stages such as SetDefaultDomainLoadFailure overwrite it, and
			// the catch reports whichever text was stored last.
			SetHandleTarget((HandleInfo*)t, "The C++ module failed to load.\n");
			// The increment sits in a finally inside a constrained region, so it cannot be
			// interrupted between the increment and setting countRaised. That keeps countRaised true exactly
			// when cq was raised and has to be undone.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref cq);
				countRaised = true;
			}
			// hz runs only after cq has been raised, so any exception it throws reaches a catch
			// where countRaised is true.
			hz(t);
		}
		catch (Exception ex)
		{
			// Cleanup runs only if cq was actually raised. If the cleanup itself throws, that
			// nested exception propagates and the ModuleLoadException below is never thrown.
			if (countRaised)
			{
				HandleUnloadFailure(t, ex);
			}
			ThrowModuleLoadException(GetHandleMessage((HandleInfo*)t), ex);
		}
		catch
		{
			if (countRaised)
			{
				HandleUnloadFailure(t, null);
			}
			ThrowModuleLoadException(GetHandleMessage((HandleInfo*)t), (Exception)null);
		}
	}

	[SecuritySafeCritical]
	internal unsafe static string GetHandleMessage([In] HandleInfo* t)
	{
		// The first eight bytes hold the GCHandle as a raw value. A zeroed slot makes the
		// conversion throw InvalidOperationException, a null target returns null, and a non-string
		// target fails the cast.
		IntPtr ptr = new IntPtr(*(long*)t);
		GCHandle handle = (GCHandle)ptr;
		return (string)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static HandleInfo* SetHandleTarget([In] HandleInfo* t, [In] string o)
	{
		IntPtr ptr = new IntPtr(*(long*)t);
		// GCHandle is a struct, but setting Target writes into the runtime's handle table, so
		// changing this local copy updates the shared handle.
		GCHandle handle = (GCHandle)ptr;
		handle.Target = o;
		return t;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle([In] HandleInfo* t)
	{
		IntPtr ptr = new IntPtr(*(long*)t);
		GCHandle handle = (GCHandle)ptr;
		// The slot is zeroed after Free, so a second FreeHandle call on the same struct finds 0
		// and the conversion throws.
		handle.Free();
		*(long*)t = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static HandleInfo* AllocateEmptyHandle([In] HandleInfo* t)
	{
		// Allocates a normal GCHandle with a null target and stores it as a raw pointer in the
		// struct's first eight bytes.
		IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
		*(long*)t = (long)ptr.ToPointer();
		return t;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetStoredValue()
	{
		if (StoredValueHandle != null)
		{
			IntPtr sValue = new IntPtr(StoredValueHandle);
			// Returns null when StoredValueHandle is null; otherwise the handle is rebuilt from
			// the stored pointer.
			return (ValueType)GCHandle.FromIntPtr(sValue);
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void StoreValue([In] object value)
	{
		StoredValueHandle = null;
		// The field is cleared before ir runs, so if ir throws, GetStoredValue returns null.
		ir(value);
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	[SecurityCritical]
	internal static bool HasStoredValue()
	{
		int result;
		// The result is true exactly when it() returns a non-null value; the int-to-byte round
		// trip only produces 0 or 1.
		if (it() == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterAtExitScope()
	{
		// The first entry, when nothing is stored, stores a fresh object and sets the depth to 0
		// before the increment. Example: two enters leave the depth at 2, and two exits bring it
		// to 0 and call iu once.
		if (!HasStoredValue())
		{
			StoreValue(new object());
			AtExitDepth = 0;
		}
		int depth = AtExitDepth;
		AtExitDepth = depth + 1;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitAtExitScope()
	{
		int depth = AtExitDepth;
		AtExitDepth = depth - 1;
		// iu runs only when the depth lands on exactly 0; an extra exit takes the depth to -1 and
		// skips iu.
		if (AtExitDepth == 0)
		{
			iu();
		}
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	[SecurityCritical]
	internal static bool TryEnterAtExitScope()
	{
		// The depth is raised even when this then returns false.
		EnterAtExitScope();
		return HasStoredValue();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseAtExitScope()
	{
		ExitAtExitScope();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		bool entered = true;
		int result = 0;
		entered = TryEnterAtExitScope();
		if (entered == true)
		{
			// 256 bytes give 32 eight-byte slots, which is why di is set to 32. AllocHGlobal
			// throws OutOfMemoryException instead of returning zero.
			IntPtr exitList = Marshal.AllocHGlobal(256);
			// dh receives the encoded pointer and dl is set to the same value; the method returns
			// 1 only on this path.
			dh = (delegate*<void>*)EncodePointer(exitList.ToPointer());
			dl = dh;
			di = 32uL;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		bool entered = true;
		entered = TryEnterAtExitScope();
		if (entered == true)
		{
			IntPtr exitList = Marshal.AllocHGlobal(256);
			// Begin and end are made equal, so the list starts empty with room for 32 entries.
			// Unlike _initatexit_m, this method returns 1 even when entering fails.
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(exitList.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// Uses the module that defines ThisModule, so tokens passed to ResolveFunctionPointer are
		// resolved in that module's metadata.
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveFunctionPointer([In] delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		// The pointer's value is treated as a metadata token and cut down to int; a token that
		// doesn't name a method in this module makes ResolveMethodHandle throw.
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}

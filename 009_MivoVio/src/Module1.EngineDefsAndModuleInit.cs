/*
 * Static helpers that bridge managed analysis settings and unmanaged image-processing structures.
 * ElementAt and Allocate overloads compute addresses and byte counts from fixed element strides.
 * The enum converters translate type codes between the managed and unmanaged enums and throw
 * InteropException on any value they do not list. The owner and pair setters each write one 64-bit
 * slot. The teardown methods clear the flags that NeedsInitialization reads, and UninitializeCpp
 * uses ExitGuard and fvc through Interlocked calls.
 */
using System;
using System.Diagnostics;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using VelveVo;
using SolletraLib.BasicObjectCounting;
using SolletraLib.FLRProcessing;
using SolletraLib.Imaging;
using SolletraLib.PhaseSegment;
using SolletraLib.Processing;
using SolletraLib.Spheroid;
using NativeLayouts;

internal partial class Module1
{
	/// <summary>
	/// Maps a colour position to a channel: 0 is red, 1 is green and 2 is blue. Any other index,
	/// such as 3, throws InteropException rather than returning a default.
	/// </summary>
	internal static ColorChannelTypeCode GetColorChannelTypeCode(ulong colorPositionIndex)
	{
		switch (colorPositionIndex)
		{
		case 0uL:
			return ColorChannelTypeCode.Red;
		case 1uL:
			return ColorChannelTypeCode.Green;
		case 2uL:
			return ColorChannelTypeCode.Blue;
		default:
			throw new InteropException("Unsupported Index for ColorPositionCode.");
		}
	}

	/// <summary>
	/// The body is empty, so the image pointer is neither read nor released here.
	/// </summary>
	internal unsafe static void DiscardImage(IFLRImage* image)
	{
	}

	/// <summary>
	/// Returns _Val unchanged; _U only selects the overload and is never read. The three overloads
	/// below behave the same way.
	/// </summary>
	internal unsafe static IFLRImage* forward(IFLRImage* _Val, IFLRImage* _U)
	{
		return _Val;
	}

	internal unsafe static IConstFLRImage* forward(IConstFLRImage* _Val, IConstFLRImage* _U)
	{
		return _Val;
	}

	internal unsafe static ImagingBlock24D* forward(ImagingBlock24D* _Val, ImagingBlock24D* _U)
	{
		return _Val;
	}

	internal unsafe static ImagingBlock8D* forward(ImagingBlock8D* _Val, ImagingBlock8D* _U)
	{
		return _Val;
	}

	/// <summary>
	/// Treats the record's first 8 bytes as a base pointer and steps _Pos elements of 8 bytes from
	/// it, with no bounds check; _Pos 3 yields base + 24.
	/// </summary>
	internal unsafe static ulong* ElementAt(NativeRecord32* vector, ulong _Pos)
	{
		return (ulong*)(*(byte**)vector + _Pos * 8ul);
	}

	/// <summary>
	/// Uses the same base-pointer lookup with an 80-byte stride, matching the size in
	/// Allocate(axc*) and GetAllocationSize; _Pos 2 yields base + 160.
	/// </summary>
	internal unsafe static FLRImageWrapper* ElementAt(NativeRecord07* vector, ulong _Pos)
	{
		return (FLRImageWrapper*)(*(byte**)vector + _Pos * 80ul);
	}

	internal unsafe static void Tidy(NativeRecord07* vector)
	{
		kam(vector);
	}

	internal unsafe static axc* Unfancy(axc* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Uses a 24-byte stride, so _Pos 4 yields base + 96.
	/// </summary>
	internal unsafe static FloatBufferQl* ElementAt(NativeRecord27* vector, ulong _Pos)
	{
		return (FloatBufferQl*)(*(byte**)vector + _Pos * 24ul);
	}

	/// <summary>
	/// The returned allocator pointer is the vector's own address reinterpreted, not a separate
	/// object; the other GetAllocator and GetAllocatorConst overloads do the same.
	/// </summary>
	internal unsafe static axc* GetAllocator(NativeRecord07* vector)
	{
		return (axc*)vector;
	}

	internal unsafe static axc* GetAllocator(axd* pair)
	{
		return (axc*)pair;
	}

	/// <summary>
	/// Returns a pointer to the larger value, not a copy of it; on a tie, such as 5 and 5, _Left is
	/// returned.
	/// </summary>
	internal unsafe static ulong* Max(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if (*_Left >= *_Right)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal unsafe static axc* AddressOf(axc* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The block's first 8 bytes hold the pointer, and a zero pointer is skipped, so kam only ever
	/// receives a non-zero value.
	/// </summary>
	internal unsafe static void ReleaseBlock(NativeBlock8N08* block)
	{
		ulong pointer = *(ulong*)block;
		if (pointer != 0ul)
		{
			kam(pointer);
		}
	}

	internal unsafe static void PushBack(NativeRecord32* vector, ulong* _Val)
	{
		kbd(vector, _Val);
	}

	/// <summary>
	/// A capacity above MaxSize for this record is sent to kbn before kbo is called with the
	/// requested capacity.
	/// </summary>
	internal unsafe static void Reserve(NativeRecord07* vector, ulong _Newcapacity)
	{
		// This cap is the largest count whose 80-byte total still fits in a ulong.
		if (_Newcapacity > 230584300921369395ul)
		{
			kbn();
		}
		kbo(vector, _Newcapacity);
	}

	/// <summary>
	/// The trailing tag argument only picks this overload; the vector address is handed to kcf as
	/// its allocator.
	/// </summary>
	internal unsafe static FLRImageWrapper* UninitializedValueConstructN(NativeRecord07* vector, FLRImageWrapper* _Dest, ulong _Count, _Value_init_tag __unnamed002)
	{
		return kcf(_Dest, _Count, (axc*)vector);
	}

	/// <summary>
	/// Passes the fill request to kcg, with the vector address reinterpreted as kcg's last
	/// argument.
	/// </summary>
	internal unsafe static float* UninitializedFillN(FloatBufferQl* vector, float* _Dest, ulong _Count, float* _Val)
	{
		return kcg(_Dest, _Count, _Val, (qq*)vector);
	}

	internal unsafe static FloatBufferQl* UninitializedFillN(NativeRecord27* vector, FloatBufferQl* _Dest, ulong _Count, FloatBufferQl* _Val)
	{
		return kch(_Dest, _Count, _Val, (qs*)vector);
	}

	/// <summary>
	/// The body is empty, so the range is left as it is.
	/// </summary>
	internal unsafe static void DestroyRange(NativeRecord32* vector, ulong* _First, ulong* _Last)
	{
	}

	/// <summary>
	/// Both this vector and its allocator report the same 80-byte cap that Allocate checks.
	/// </summary>
	internal unsafe static ulong MaxSize(NativeRecord07* vector)
	{
		return 230584300921369395ul;
	}

	internal unsafe static axc* GetAllocatorConst(NativeRecord07* vector)
	{
		return (axc*)vector;
	}

	internal unsafe static ulong MaxSize(axc* allocator)
	{
		return 230584300921369395ul;
	}

	/// <summary>
	/// Converts an element count into bytes at 80 bytes each and chooses the allocation routine by
	/// size.
	/// </summary>
	internal unsafe static FLRImageWrapper* Allocate(axc* allocator, ulong _Count)
	{
		// Above this count, _Count * 80 would wrap past the ulong range, so such counts go to fyz
		// before the multiplication.
		if (_Count > 230584300921369395ul)
		{
			fyz();
		}
		ulong size = _Count * 80ul;
		void* result;
		// For example, 60 elements make 4800 bytes and go to gun, while 10 elements make 800 bytes
		// and go to AllocateMemoryBlock. Zero elements give null with no allocation call.
		if (size >= 4096ul)
		{
			result = gun(size);
		}
		else if (size != 0ul)
		{
			result = AllocateMemoryBlock(size);
		}
		else
		{
			result = null;
		}
		return (FLRImageWrapper*)result;
	}

	internal unsafe static axc* GetAllocatorConst(axd* pair)
	{
		return (axc*)pair;
	}

	internal unsafe static axc* PassThrough(axc* _Arg)
	{
		return _Arg;
	}

	internal unsafe static axc* ForwardArg(axc* _Arg)
	{
		return _Arg;
	}

	internal unsafe static FLRImageWrapper* Unfancy(FLRImageWrapper* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static ulong* Unfancy(ulong* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ulong* AddressOf(ulong* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ulong* PassThrough(ulong* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Copies the 8-byte value at _Val into _Ptr; the allocator argument is unused.
	/// </summary>
	internal unsafe static void Construct(UlongAllocatorWm* __unnamed000, ulong* _Ptr, ulong* _Val)
	{
		*(long*)_Ptr = *(long*)_Val;
	}

	internal unsafe static UlongAllocatorWm* Unfancy(UlongAllocatorWm* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Uses the same cap and 80-byte stride as Allocate(axc*), so both agree on the byte size for a
	/// count; a count of 3 gives 240.
	/// </summary>
	internal static ulong GetAllocationSize(ulong _Count)
	{
		if (_Count > 230584300921369395ul)
		{
			fyz();
		}
		return _Count * 80ul;
	}

	internal unsafe static void DestroyBlock(NativeBlock24N40* block)
	{
	}

	/// <summary>
	/// The 8-byte vector and its allocator share one cap: the largest count whose 8-byte total fits
	/// in a ulong.
	/// </summary>
	internal unsafe static ulong MaxSize(NativeRecord32* vector)
	{
		return 2305843009213693951ul;
	}

	/// <summary>
	/// Routes the same way as the 80-byte Allocate, but with 8-byte elements. 512 elements reach
	/// the 4096-byte threshold and go to gun; 511 elements make 4088 bytes and go to
	/// AllocateMemoryBlock.
	/// </summary>
	internal unsafe static ulong* Allocate(UlongAllocatorWm* allocator, ulong _Count)
	{
		// This cap is the largest count whose 8-byte product fits in a ulong.
		if (_Count > 2305843009213693951ul)
		{
			fyz();
		}
		ulong size = _Count * 8ul;
		void* result;
		if (size >= 4096ul)
		{
			result = gun(size);
		}
		else if (size != 0ul)
		{
			result = AllocateMemoryBlock(size);
		}
		else
		{
			result = null;
		}
		return (ulong*)result;
	}

	internal unsafe static UlongAllocatorWm* AddressOf(UlongAllocatorWm* allocator)
	{
		return allocator;
	}

	internal unsafe static UlongAllocatorWm* GetAllocator(NativeRecord32* vector)
	{
		return (UlongAllocatorWm*)vector;
	}

	internal unsafe static ulong MaxSize(UlongAllocatorWm* allocator)
	{
		return 2305843009213693951ul;
	}

	internal unsafe static UlongAllocatorWm* GetAllocator(UlongProxyXh* proxy)
	{
		return (UlongAllocatorWm*)proxy;
	}

	internal unsafe static UlongAllocatorWm* PassThrough(UlongAllocatorWm* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the pointer stored at _It; the iterator itself is not advanced.
	/// </summary>
	internal unsafe static ulong* Dereference(ulong** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Hands the single element at _Ptr to jzg with 1 as its second argument; the allocator
	/// argument is unused.
	/// </summary>
	internal unsafe static void Destroy(axc* __unnamed000, FLRImageWrapper* _Ptr)
	{
		jzg(_Ptr, 1);
	}

	internal unsafe static void Tidy(NativeRecord10* vector)
	{
		kdt(vector);
	}

	/// <summary>
	/// Takes the stored pointer out of the slot and zeroes the slot, so later reads of the slot see
	/// zero and only the returned pointer still refers to the engine.
	/// </summary>
	internal unsafe static IBasicObjectCountingEngine* Release(ot* owner)
	{
		long pointer = *(long*)owner;
		*(long*)owner = 0L;
		return (IBasicObjectCountingEngine*)pointer;
	}

	/// <summary>
	/// Uses a 44-byte stride, so _Pos 2 yields base + 88.
	/// </summary>
	internal unsafe static FLROverlapObject* ElementAt(NativeRecord04* vector, ulong _Pos)
	{
		return (FLROverlapObject*)(*(byte**)vector + _Pos * 44ul);
	}

	internal unsafe static axl* GetAllocator(NativeRecord10* vector)
	{
		return (axl*)vector;
	}

	internal unsafe static void DestroyRange(NativeRecord10* vector, ChipDescriptor* _First, ChipDescriptor* _Last)
	{
	}

	internal unsafe static axl* GetAllocator(axm* pair)
	{
		return (axl*)pair;
	}

	/// <summary>
	/// Stores the value from _New_val into _Val and returns what _Val held before; _New_val itself
	/// is left unchanged.
	/// </summary>
	internal unsafe static IBasicObjectCountingEngine* Exchange(IBasicObjectCountingEngine** _Val, IBasicObjectCountingEngine** _New_val)
	{
		IBasicObjectCountingEngine* previous = *_Val;
		*_Val = *_New_val;
		return previous;
	}

	internal unsafe static void DestroyRange(ChipDescriptor* _First, ChipDescriptor* _Last, axl* _Al)
	{
	}

	internal unsafe static void PushBack(NativeRecord10* vector, ChipDescriptor* _Val)
	{
		kec(vector, _Val);
	}

	internal unsafe static void OrphanRange(NativeRecord10* vector, ChipDescriptor* _First, ChipDescriptor* _Last)
	{
	}

	internal unsafe static ChipDescriptor* Unfancy(ChipDescriptor* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ChipDescriptor* AddressOf(ChipDescriptor* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ChipDescriptor* PassThrough(ChipDescriptor* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static axl* Unfancy(axl* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// MoveRange, UninitializedMove and UninitializedCopy all forward to kfe with the vector
	/// address as the allocator. Only UninitializedMove returns kfe's result.
	/// </summary>
	internal unsafe static void MoveRange(NativeRecord10* vector, ChipDescriptor* _First, ChipDescriptor* _Last, ChipDescriptor* _Dest)
	{
		kfe(_First, _Last, _Dest, (axl*)vector);
	}

	internal unsafe static ChipDescriptor* UninitializedMove(NativeRecord10* vector, ChipDescriptor* _First, ChipDescriptor* _Last, ChipDescriptor* _Dest)
	{
		return kfe(_First, _Last, _Dest, (axl*)vector);
	}

	/// <summary>
	/// This 16-byte ChipDescriptor limit is shared with MaxSize(axl*) and checked in
	/// Allocate(axl*).
	/// </summary>
	internal unsafe static ulong MaxSize(NativeRecord10* vector)
	{
		return 1152921504606846975ul;
	}

	/// <summary>
	/// Elements are 16 bytes, and the cap keeps _Count * 16 inside the ulong range. 256 elements
	/// (4096 bytes) is the smallest count that goes to gun.
	/// </summary>
	internal unsafe static ChipDescriptor* Allocate(axl* allocator, ulong _Count)
	{
		if (_Count > 1152921504606846975ul)
		{
			fyz();
		}
		ulong size = _Count * 16ul;
		void* result;
		if (size >= 4096ul)
		{
			result = gun(size);
		}
		else if (size != 0ul)
		{
			result = AllocateMemoryBlock(size);
		}
		else
		{
			result = null;
		}
		return (ChipDescriptor*)result;
	}

	internal unsafe static axl* AddressOf(axl* allocator)
	{
		return allocator;
	}

	internal unsafe static axl* GetAllocatorConst(NativeRecord10* vector)
	{
		return (axl*)vector;
	}

	internal unsafe static void UninitializedCopy(NativeRecord10* vector, ChipDescriptor* _First, ChipDescriptor* _Last, ChipDescriptor* _Dest, AllocatorTagAu __unnamed003)
	{
		kfe(_First, _Last, _Dest, (axl*)vector);
	}

	internal unsafe static ulong MaxSize(axl* allocator)
	{
		return 1152921504606846975ul;
	}

	internal unsafe static axl* GetAllocatorConst(axm* pair)
	{
		return (axl*)pair;
	}

	internal unsafe static axl* PassThrough(axl* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ChipDescriptor* Dereference(ChipDescriptor** _It)
	{
		return *_It;
	}

	internal unsafe static void DestroyBlock(NativeBlock24N37* block)
	{
	}

	/// <summary>
	/// Translates each of the eleven listed model values one-to-one, and any other value throws
	/// InteropException. ToModelType below is the exact inverse, so a round trip returns the
	/// starting value.
	/// </summary>
	internal unsafe static PhaseModelTypeCode ToPhaseModelTypeCode(ModelType* source)
	{
		switch (*source)
		{
		case ModelType.ModelTypeG:
			return PhaseModelTypeCode.ModelTypeG;
		case ModelType.ModelTypeGM:
			return PhaseModelTypeCode.ModelTypeGM;
		case ModelType.ModelTypeDG:
			return PhaseModelTypeCode.ModelTypeDG;
		case ModelType.ModelTypeDV:
			return PhaseModelTypeCode.ModelTypeDV;
		case ModelType.ModelTypeGV:
			return PhaseModelTypeCode.ModelTypeGV;
		case ModelType.ModelTypeGM1:
			return PhaseModelTypeCode.ModelTypeGM1;
		case ModelType.ModelTypeDGM1:
			return PhaseModelTypeCode.ModelTypeDGM1;
		case ModelType.ModelTypeGMV1:
			return PhaseModelTypeCode.ModelTypeGMV1;
		case ModelType.ModelTypeGMV2:
			return PhaseModelTypeCode.ModelTypeGMV2;
		case ModelType.ModelTypeGMV3:
			return PhaseModelTypeCode.ModelTypeGMV3;
		case ModelType.ModelTypeGM2:
			return PhaseModelTypeCode.ModelTypeGM2;
		default:
			throw new InteropException("Unsupported Phase Model Type.");
		}
	}

	internal unsafe static ModelType ToModelType(PhaseModelTypeCode* source)
	{
		switch (*source)
		{
		case PhaseModelTypeCode.ModelTypeG:
			return ModelType.ModelTypeG;
		case PhaseModelTypeCode.ModelTypeGM:
			return ModelType.ModelTypeGM;
		case PhaseModelTypeCode.ModelTypeDG:
			return ModelType.ModelTypeDG;
		case PhaseModelTypeCode.ModelTypeDV:
			return ModelType.ModelTypeDV;
		case PhaseModelTypeCode.ModelTypeGV:
			return ModelType.ModelTypeGV;
		case PhaseModelTypeCode.ModelTypeGM1:
			return ModelType.ModelTypeGM1;
		case PhaseModelTypeCode.ModelTypeDGM1:
			return ModelType.ModelTypeDGM1;
		case PhaseModelTypeCode.ModelTypeGMV1:
			return ModelType.ModelTypeGMV1;
		case PhaseModelTypeCode.ModelTypeGMV2:
			return ModelType.ModelTypeGMV2;
		case PhaseModelTypeCode.ModelTypeGMV3:
			return ModelType.ModelTypeGMV3;
		case PhaseModelTypeCode.ModelTypeGM2:
			return ModelType.ModelTypeGM2;
		default:
			throw new InteropException("Unsupported PhaseModelTypeCode.");
		}
	}

	/// <summary>
	/// ElementAt and ConstElementAt are identical here; both step 8-byte doubles from the base
	/// pointer.
	/// </summary>
	internal unsafe static double* ElementAt(NativeRecord19* vector, ulong _Pos)
	{
		return (double*)(*(byte**)vector + _Pos * 8ul);
	}

	internal unsafe static double* ConstElementAt(NativeRecord19* vector, ulong _Pos)
	{
		return (double*)(*(byte**)vector + _Pos * 8ul);
	}

	internal unsafe static fk* Unfancy(fk* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Records are 24 bytes, so _Pos 1 yields base + 24. Each NativeRecord26 element is indexed by
	/// the next pair into NativeRecord19 records, which hold doubles, giving three levels of
	/// nesting.
	/// </summary>
	internal unsafe static NativeRecord26* ElementAt(NativeRecord29* vector, ulong _Pos)
	{
		return (NativeRecord26*)(*(byte**)vector + _Pos * 24ul);
	}

	internal unsafe static NativeRecord26* ConstElementAt(NativeRecord29* vector, ulong _Pos)
	{
		return (NativeRecord26*)(*(byte**)vector + _Pos * 24ul);
	}

	internal unsafe static fm* Unfancy(fm* allocator)
	{
		return allocator;
	}

	internal unsafe static NativeRecord19* ElementAt(NativeRecord26* vector, ulong _Pos)
	{
		return (NativeRecord19*)(*(byte**)vector + _Pos * 24ul);
	}

	internal unsafe static NativeRecord19* ConstElementAt(NativeRecord26* vector, ulong _Pos)
	{
		return (NativeRecord19*)(*(byte**)vector + _Pos * 24ul);
	}

	internal unsafe static fo* Unfancy(fo* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// A capacity above MaxSize goes to kgi before gmg is called. The two Reserve overloads below
	/// follow the same check-then-call order with their own limits.
	/// </summary>
	internal unsafe static void Reserve(NativeRecord19* vector, ulong _Newcapacity)
	{
		if (_Newcapacity > 2305843009213693951ul)
		{
			kgi();
		}
		gmg(vector, _Newcapacity);
	}

	internal unsafe static void Reserve(NativeRecord29* vector, ulong _Newcapacity)
	{
		// This limit is the largest count of 24-byte elements whose byte total fits in a ulong.
		if (_Newcapacity > 768614336404564650ul)
		{
			kgk();
		}
		gmk(vector, _Newcapacity);
	}

	/// <summary>
	/// Delegates the fill to kgv, passing the vector address as its allocator argument.
	/// </summary>
	internal unsafe static NativeRecord26* UninitializedFillN(NativeRecord29* vector, NativeRecord26* _Dest, ulong _Count, NativeRecord26* _Val)
	{
		return kgv(_Dest, _Count, _Val, (fm*)vector);
	}

	internal unsafe static void Reserve(NativeRecord26* vector, ulong _Newcapacity)
	{
		if (_Newcapacity > 768614336404564650ul)
		{
			kgm();
		}
		gmo(vector, _Newcapacity);
	}

	internal unsafe static NativeRecord19* UninitializedFillN(NativeRecord26* vector, NativeRecord19* _Dest, ulong _Count, NativeRecord19* _Val)
	{
		return kgw(_Dest, _Count, _Val, (fo*)vector);
	}

	internal unsafe static ulong MaxSize(NativeRecord19* vector)
	{
		return 2305843009213693951ul;
	}

	internal unsafe static ulong MaxSize(NativeRecord29* vector)
	{
		return 768614336404564650ul;
	}

	internal unsafe static ulong MaxSize(NativeRecord26* vector)
	{
		return 768614336404564650ul;
	}

	internal unsafe static ulong MaxSize(fk* allocator)
	{
		return 2305843009213693951ul;
	}

	internal unsafe static ulong MaxSize(fm* allocator)
	{
		return 768614336404564650ul;
	}

	internal unsafe static ulong MaxSize(fo* allocator)
	{
		return 768614336404564650ul;
	}

	internal unsafe static fk* AddressOf(fk* _Arg)
	{
		return _Arg;
	}

	internal unsafe static fm* AddressOf(fm* _Arg)
	{
		return _Arg;
	}

	internal unsafe static fo* AddressOf(fo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord26* Unfancy(NativeRecord26* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Element construction is delegated to gkm, and to gki in the NativeRecord19 overload, instead
	/// of the raw 8-byte copy used for ulong elements.
	/// </summary>
	internal unsafe static void Construct(fm* __unnamed000, NativeRecord26* _Ptr, NativeRecord26* _Val)
	{
		gkm(_Ptr, _Val);
	}

	internal unsafe static NativeRecord19* Unfancy(NativeRecord19* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void Construct(fo* __unnamed000, NativeRecord19* _Ptr, NativeRecord19* _Val)
	{
		gki(_Ptr, _Val);
	}

	/// <summary>
	/// The second argument is ignored; the owner's single 64-bit slot is cleared to zero whatever
	/// is passed.
	/// </summary>
	internal unsafe static lj* AssignFlrCounterDef(lj* owner, void* nullPointer)
	{
		*(long*)owner = 0L;
		return owner;
	}

	/// <summary>
	/// The InitEmpty overloads zero the pair's first 64-bit slot, while the InitWith overloads copy
	/// the pointer held at value into that slot.
	/// </summary>
	internal unsafe static lt* InitEmpty(lt* pair, _Zero_then_variadic_args_t tag)
	{
		*(long*)pair = 0L;
		return pair;
	}

	/// <summary>
	/// Divides the given area by micronsPerPixel twice and rounds to nearest by adding 0.5 before
	/// truncating to uint. For example, 100 and 0.5 give 100/0.5/0.5 = 400, while 10 and 3 give
	/// 1.11 + 0.5, which truncates to 1. A non-positive micronsPerPixel returns 0 without dividing.
	/// </summary>
	internal static uint areaInMicrons2AreaInPixels(float areaInPixels, float micronsPerPixel)
	{
		uint result;
		if (micronsPerPixel > 0f)
		{
			result = (uint)((double)areaInPixels / (double)micronsPerPixel / micronsPerPixel + 0.5);
		}
		else
		{
			result = 0u;
		}
		return result;
	}

	internal unsafe static lk* AssignPhaseSegmentEngineDef(lk* owner, void* nullPointer)
	{
		*(long*)owner = 0L;
		return owner;
	}

	/// <summary>
	/// Writes the pointer value itself into the slot, so the slot and the caller refer to the same
	/// definition afterwards.
	/// </summary>
	internal unsafe static lk* AssignPhaseSegmentEngineDef(lk* owner, CPhaseSegmentEngineDef* _Ptr)
	{
		*(long*)owner = (long)_Ptr;
		return owner;
	}

	internal unsafe static lv* InitEmpty(lv* pair, _Zero_then_variadic_args_t tag)
	{
		*(long*)pair = 0L;
		return pair;
	}

	internal unsafe static lv* InitWith(lv* pair, _Zero_then_variadic_args_t __unnamed000, CPhaseSegmentEngineDef** value)
	{
		*(long*)pair = *(long*)value;
		return pair;
	}

	internal unsafe static CPhaseSegmentEngineDef** ForwardDef(CPhaseSegmentEngineDef** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Maps each of the ten listed segmentation types one-to-one, and any other value throws
	/// InteropException.
	/// </summary>
	internal static FLRSegmentationMode.Enum ToFlrSegmentationMode(ref ColorSegmentationTypeCode mode)
	{
		switch (mode)
		{
		case ColorSegmentationTypeCode.TopHat:
			return FLRSegmentationMode.Enum.TopHat;
		case ColorSegmentationTypeCode.Fixed:
			return FLRSegmentationMode.Enum.Fixed;
		case ColorSegmentationTypeCode.AdaptiveTopHat:
			return FLRSegmentationMode.Enum.AdaptiveTopHat;
		case ColorSegmentationTypeCode.Adaptive:
			return FLRSegmentationMode.Enum.Adaptive;
		case ColorSegmentationTypeCode.BackgroundSubtraction:
			return FLRSegmentationMode.Enum.BackgroundSubtraction;
		case ColorSegmentationTypeCode.EdgeSplit:
			return FLRSegmentationMode.Enum.EdgeSplit;
		case ColorSegmentationTypeCode.Local:
			return FLRSegmentationMode.Enum.Local;
		case ColorSegmentationTypeCode.Edge:
			return FLRSegmentationMode.Enum.Edge;
		case ColorSegmentationTypeCode.Texture:
			return FLRSegmentationMode.Enum.Texture;
		case ColorSegmentationTypeCode.Surface:
			return FLRSegmentationMode.Enum.Surface;
		default:
			throw new InteropException("Unsupported ColorSegmentationTypeCode.");
		}
	}

	/// <summary>
	/// Fills definition in place through InitFlrSegEngine and returns the same pointer.
	/// </summary>
	internal unsafe static SegEngDef* BuildSegEngDef(SegEngDef* definition, ColorSegmentationEngDef source, float micronsPerPixel)
	{
		ColorSegmentationTypeCode typeCode = source.SegmentationType.TypeCode;
		// An unsupported segmentation type throws here, before definition is written.
		FLRSegmentationMode.Enum mode = ToFlrSegmentationMode(ref typeCode);
		double threshold = source.BackgroundThreshold1;
		// BackgroundThreshold1 fills three argument positions, and two arguments are fixed at 0.
		// The hysteresis argument is the threshold scaled by HysteresisFactor as a percentage, so
		// factor 50 and threshold 2 give 1.0. The radius is divided by micronsPerPixel and
		// rounded, so 10 at 0.5 gives 20.5, which truncates to 20.
		InitFlrSegEngine(definition, mode, source.BackgroundThreshold1, (float)(source.HysteresisFactor * threshold / 100d), 0f, 0f, source.BackgroundThreshold1, (uint)((double)source.BackgroundSubRadius / (double)micronsPerPixel + 0.5));
		return definition;
	}

	internal unsafe static ou* AssignOverlapEngineDef(ou* owner, void* nullPointer)
	{
		*(long*)owner = 0L;
		return owner;
	}

	internal unsafe static ou* AssignOverlapEngineDef(ou* owner, FLROverlapEngineDef* _Ptr)
	{
		*(long*)owner = (long)_Ptr;
		return owner;
	}

	internal unsafe static oy* InitEmpty(oy* pair, _Zero_then_variadic_args_t tag)
	{
		*(long*)pair = 0L;
		return pair;
	}

	internal unsafe static oy* InitWith(oy* pair, _Zero_then_variadic_args_t __unnamed000, FLROverlapEngineDef** value)
	{
		*(long*)pair = *(long*)value;
		return pair;
	}

	internal unsafe static FLROverlapEngineDef** ForwardDef(FLROverlapEngineDef** _Arg)
	{
		return _Arg;
	}

	internal unsafe static aqr* AssignSpheroidBfDef(aqr* owner, void* nullPointer)
	{
		*(long*)owner = 0L;
		return owner;
	}

	internal unsafe static aqr* AssignSpheroidBfDef(aqr* owner, SpheroidBfDef* _Ptr)
	{
		*(long*)owner = (long)_Ptr;
		return owner;
	}

	internal unsafe static aqq* AssignSpheroidInvasionBfDef(aqq* owner, void* nullPointer)
	{
		*(long*)owner = 0L;
		return owner;
	}

	internal unsafe static aqq* AssignSpheroidInvasionBfDef(aqq* owner, SpheroidInvasionBfDef* _Ptr)
	{
		*(long*)owner = (long)_Ptr;
		return owner;
	}

	internal unsafe static arb* InitEmpty(arb* pair, _Zero_then_variadic_args_t tag)
	{
		*(long*)pair = 0L;
		return pair;
	}

	internal unsafe static arb* InitWith(arb* pair, _Zero_then_variadic_args_t __unnamed000, SpheroidBfDef** value)
	{
		*(long*)pair = *(long*)value;
		return pair;
	}

	internal unsafe static aqz* InitEmpty(aqz* pair, _Zero_then_variadic_args_t tag)
	{
		*(long*)pair = 0L;
		return pair;
	}

	internal unsafe static aqz* InitWith(aqz* pair, _Zero_then_variadic_args_t __unnamed000, SpheroidInvasionBfDef** value)
	{
		*(long*)pair = *(long*)value;
		return pair;
	}

	internal unsafe static SpheroidBfDef** ForwardDef(SpheroidBfDef** _Arg)
	{
		return _Arg;
	}

	internal unsafe static SpheroidInvasionBfDef** ForwardDef(SpheroidInvasionBfDef** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Accepts only None and Refine. ToFlrObjectRefinementMode below is the inverse mapping, and
	/// both throw InteropException for any other value.
	/// </summary>
	internal unsafe static ColorRefinementTypeCode ToColorRefinementTypeCode(FLRObjectRefinementMode.Enum* mode)
	{
		switch (*mode)
		{
		case FLRObjectRefinementMode.Enum.None:
			return ColorRefinementTypeCode.None;
		case FLRObjectRefinementMode.Enum.Refine:
			return ColorRefinementTypeCode.Refine;
		}
		throw new InteropException("Unsupported FLRObjectRefinementMode.");
	}

	internal static FLRObjectRefinementMode.Enum ToFlrObjectRefinementMode(ColorRefinementTypeCode mode)
	{
		switch (mode)
		{
		case ColorRefinementTypeCode.Refine:
			return FLRObjectRefinementMode.Enum.Refine;
		case ColorRefinementTypeCode.None:
			return FLRObjectRefinementMode.Enum.None;
		}
		throw new InteropException("Unsupported ColorRefinementTypeCode.");
	}

	/// <summary>
	/// Widens count to ulong and hands the same pointer, size and destructor to the ulong overload
	/// of __ehvec_dtor.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	/// <summary>
	/// Always throws, wrapping both the first exception and the nested one so that neither is lost.
	/// </summary>
	internal static void OnModuleLoadExceptionHandlerException(Exception innerException, Exception nestedException)
	{
		throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void OnModuleLoadException(string errorMessage)
	{
		throw new b.ModuleLoadException(errorMessage);
	}

	internal static void OnModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new b.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// OnUnloadRegistrationFailed uses this to attach UninitializeCpp as a handler.
	/// </summary>
	internal static void AddModuleUninitializerHandler(EventHandler handler)
	{
		b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Compares as unsigned, so only reason values 0 and 1 give false; every larger value gives
	/// true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		return (uint)__scrt_native_dllmain_reason > 1u;
	}

	/// <summary>
	/// Returns 0 and never reads cookie; the KeepAlive call does not affect the result.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int DoNothing(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// Returns true when kir() holds and fvb is unset, or when kis() holds, fvh is unset and the
	/// startup state is still uninitialized. OnProcessDetach clears fvb and fvh and can reset that
	/// state, so this can report true again after it runs.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		return (kir() && !fvb) || (kis() && !fvh && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetInitializedFlag()
	{
		return fuz;
	}

	/// <summary>
	/// UninitializeCpp does nothing while CounterState is 0, so after this reset it returns without
	/// work.
	/// </summary>
	internal static void ResetCounterState()
	{
		CounterState = 0;
	}

	/// <summary>
	/// UninitializeCpp latches ExitGuard with Interlocked.Exchange, so another call can get past
	/// the guard only after it is reset to 0 here.
	/// </summary>
	internal static void ResetExitGuard()
	{
		ExitGuard = 0;
	}

	internal static void ResetIsInitialized()
	{
		IsInitialized = false;
	}

	/// <summary>
	/// Sets the field back to NotStarted; ResetPrimaryProgress, ResetInitProgress and
	/// ResetSecondaryProgress do the same for their own fields.
	/// </summary>
	internal static void ResetExitProgress()
	{
		ExitProgress = b.Progress.NotStarted;
	}

	internal static void ResetPrimaryProgress()
	{
		PrimaryProgress = b.Progress.NotStarted;
	}

	internal static void ResetInitProgress()
	{
		InitProgress = b.Progress.NotStarted;
	}

	internal static void ResetSecondaryProgress()
	{
		SecondaryProgress = b.Progress.NotStarted;
	}

	/// <summary>
	/// Reports the failure text through kjt and then calls kiv, in that order.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void OnDefaultDomainInitFailed(b.LanguageSupport* languageSupport)
	{
		kjt((axw*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		kiv();
	}

	/// <summary>
	/// After reporting through kjt, this still registers UninitializeCpp as an uninitializer
	/// handler.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void OnUnloadRegistrationFailed(b.LanguageSupport* languageSupport)
	{
		kjt((axw*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		AddModuleUninitializerHandler(new EventHandler(UninitializeCpp));
	}

	[SecurityCritical]
	internal static void OnThreadDetach()
	{
		// Forwards directly to _app_exit_callback; UninitializeCpp calls this.
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback first, then clears fvb. Only when fve is set does it call _cexit, return
	/// the startup state to uninitialized and clear fve. It clears fvh last and always returns 0.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int OnProcessDetach(void* cookie)
	{
		_exit_callback();
		fvb = false;
		if (fve)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			fve = false;
		}
		fvh = false;
		return 0;
	}

	/// <summary>
	/// Runs its body at most once per ExitGuard reset, and only while CounterState is non-zero.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[PrePrepareMethod]
	internal static void UninitializeCpp(object sender, EventArgs args)
	{
		// Interlocked.Exchange returns the old value, so only the caller that flips ExitGuard from
		// 0 to 1 enters, and concurrent or later callers skip the body.
		if (CounterState != 0 && Interlocked.Exchange(ref ExitGuard, 1) == 0)
		{
			// The decrement is atomic. With fvc at 2 it drops to 1 and kjm is skipped; with fvc at
			// 1 it drops to 0 and kjm runs after OnThreadDetach.
			bool isLastReference = Interlocked.Decrement(ref fvc) == 0;
			// OnThreadDetach runs whether or not this was the last reference, and always before
			// kjm.
			OnThreadDetach();
			if (isLastReference)
			{
				kjm();
			}
		}
	}
}

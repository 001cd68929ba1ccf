/*
 * Provides low-level helpers over raw native memory: holders that keep a single pointer in their
 * first 8 bytes (image managers for 8-, 16- and 32-bit images, analysis engines and analyzers,
 * object arrays), plus typed array allocation and element lookup. Holders are filled by the
 * ZeroInit, Init, Construct and Assign methods. They are emptied by the Move and Release methods,
 * which zero the source slot, or destroyed by the Destroy and Free methods. Allocation turns an
 * element count into a byte count through the ScaleCountBy or MaxSizeUint helpers, which compare
 * the count with floor(ulong.MaxValue / element size) before multiplying. The resulting size then
 * picks gun for 4096 bytes or more, AllocateMemoryBlock for smaller nonzero sizes, and null for
 * zero. Apart from MapObjectiveMagnification, which turns an objective code into a magnification
 * value, the methods keep no state of their own and work only through the pointers they are given.
 */
using SolletraLib;
using SolletraLib.ATP;
using SolletraLib.ChemoAnalysis;
using SolletraLib.FLRProcessing;
using SolletraLib.Imaging;
using SolletraLib.PhaseSegment;
using SolletraLib.SubPopAnalysis;
using Solletra.IncuCyte.Models.Devices.Optics;
using System;
using static SolletraLib.SubPopAnalysis.AdherentSubPopSegEngineDef;

internal partial class Module1
{
    /// <summary>
    /// Reads the pointer currently in *_Val, overwrites the slot with the pointer stored at
    /// *_New_val and returns the old one. *_New_val is left unchanged, so afterwards both slots
    /// hold the same pointer and the caller is responsible for the returned value. Example: slot A
    /// and new value B leave the slot holding B and return A.
    /// </summary>
    internal static unsafe SolletraLib.Imaging.ImagingBlock56B* ExchangeBzPointer(SolletraLib.Imaging.ImagingBlock56B** _Val, SolletraLib.Imaging.ImagingBlock56B** _New_val)
    {
        SolletraLib.Imaging.ImagingBlock56B* oldValue = *_Val;
        *_Val = *_New_val;
        return oldValue;
    }

    /// <summary>
    /// This and the next two ImagingBlock32B helpers return their argument unchanged with no check,
    /// so a null argument comes back as null.
    /// </summary>
    internal static unsafe SolletraLib.Imaging.ImagingBlock32B* IdentityImagingCc(SolletraLib.Imaging.ImagingBlock32B* _Arg)
    {
        return _Arg;
    }

    internal static unsafe SolletraLib.Imaging.ImagingBlock32B* IdentityImagingCcArg(SolletraLib.Imaging.ImagingBlock32B* _Arg)
    {
        return _Arg;
    }

    internal static unsafe SolletraLib.Imaging.ImagingBlock32B* IdentityImagingCcPtr(SolletraLib.Imaging.ImagingBlock32B* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe NativeLayouts.fg* IdentityFgArg(NativeLayouts.fg* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Forwards _First, _Last and _Dest to gub, passing self reinterpreted as an fm pointer at the
    /// same address, and returns gub's result as it is.
    /// </summary>
    internal static unsafe NativeLayouts.NativeRecord26* MoveBackwardDw(NativeLayouts.NativeRecord29* self, NativeLayouts.NativeRecord26* _First, NativeLayouts.NativeRecord26* _Last, NativeLayouts.NativeRecord26* _Dest)
    {
        return gub(_First, _Last, _Dest, (NativeLayouts.fm*)self);
    }

    /// <summary>
    /// Same forwarding pattern as MoveBackwardDw, but for NativeRecord19 elements through gue with
    /// self reinterpreted as fo.
    /// </summary>
    internal static unsafe NativeLayouts.NativeRecord19* MoveBackwardDu(NativeLayouts.NativeRecord26* self, NativeLayouts.NativeRecord19* _First, NativeLayouts.NativeRecord19* _Last, NativeLayouts.NativeRecord19* _Dest)
    {
        return gue(_First, _Last, _Dest, (NativeLayouts.fo*)self);
    }

    /// <summary>
    /// Takes two SizeFr pointers and does nothing with them. Neither pointer is dereferenced, so
    /// even null arguments leave no effect.
    /// </summary>
    internal static unsafe void NoOpFrPair(NativeLayouts.SizeFr* _Left, NativeLayouts.SizeFr* _Right)
    {
    }

    /// <summary>
    /// Returns the pointer whose pointee is smaller, with ties going to _Left. Examples: *_Left 5
    /// and *_Right 9 give _Left; 9 and 5 give _Right; 7 and 7 give _Left. Both pointers are
    /// dereferenced, so neither may be null.
    /// </summary>
    internal static unsafe ulong* MaxUlongPointer(ulong* _Left, ulong* _Right)
    {
        ulong* result;
        if (*_Right >= *_Left)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }

        return result;
    }

    /// <summary>
    /// Copies the pointer value, not the characters, so both slots then refer to the same buffer
    /// and nothing is allocated or freed.
    /// </summary>
    internal static unsafe void AssignCharPointer(char** _Obj, char** source)
    {
        *_Obj = *source;
    }

    internal static unsafe char* IdentityCharPtr(char* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Ignores the range and the allocator; none of the pointers is read.
    /// </summary>
    internal static unsafe void NoOpUintRange(uint* _First, uint* _Last, NativeLayouts.SizeFr* _Al)
    {
    }

    /// <summary>
    /// 9223372036854775807 is floor(ulong.MaxValue / 2), the largest count whose doubled value
    /// still fits in 64 bits. A larger count goes to fyz before the multiply. Example: 10 gives 20.
    /// </summary>
    internal static ulong ScaleCountBy2(ulong _Count)
    {
        if (_Count > 9223372036854775807ul)
        {
            fyz();
        }

        return _Count * 2ul;
    }

    /// <summary>
    /// Chooses an allocator by size: 4096 bytes or more go to gun, 1 to 4095 bytes go to
    /// AllocateMemoryBlock, and 0 returns null without allocating. Example: 4096 goes to gun and
    /// 4095 to AllocateMemoryBlock. Callers must accept null as the result of a zero-byte request.
    /// </summary>
    internal static unsafe void* AllocateBytes2(ulong _Bytes)
    {
        if (_Bytes >= 4096ul)
        {
            return gun(_Bytes);
        }

        if (_Bytes != 0ul)
        {
            return AllocateMemoryBlock(_Bytes);
        }

        return null;
    }

    /// <summary>
    /// Ignores the double range and the fk allocator; nothing is dereferenced.
    /// </summary>
    internal static unsafe void NoOpDoubleRange(double* _First, double* _Last, NativeLayouts.fk* _Al)
    {
    }

    /// <summary>
    /// 2305843009213693951 is floor(ulong.MaxValue / 8), the largest count of 8-byte elements whose
    /// byte size fits in a ulong. Example: 3 gives 24. The Cw, Cz and Dc array allocators use it to
    /// size their 8-byte pointer slots.
    /// </summary>
    internal static ulong ScaleCountBy8(ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
        {
            fyz();
        }

        return _Count * 8ul;
    }

    /// <summary>
    /// 768614336404564650 is floor(ulong.MaxValue / 24), the same overflow guard for 24-byte
    /// elements. Example: 2 gives 48.
    /// </summary>
    internal static ulong ScaleCountBy24(ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            fyz();
        }

        return _Count * 24ul;
    }

    internal static unsafe NativeLayouts.SizeFr* IdentityFr(NativeLayouts.SizeFr* self)
    {
        return self;
    }

    /// <summary>
    /// Moves the 8-byte pointer out of _Right into self and zeroes _Right, so that only self then
    /// refers to the Image32u manager. Whatever self held before is overwritten without being
    /// released. Returns self.
    /// </summary>
    internal static unsafe NativeLayouts.Image32uManagerPtr* MoveCwPointer(NativeLayouts.Image32uManagerPtr* self, NativeLayouts.Image32uManagerPtr* _Right)
    {
        // The value is read before _Right is cleared and written to self afterwards. Because of
        // that order, calling this with self and _Right as the same slot keeps the pointer instead
        // of leaving zero: P is read, the slot is zeroed, then P is written back.
        long value = *(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)self = value;
        return self;
    }

    /// <summary>
    /// Forwards the range to guu with self reinterpreted as an ek pointer and discards the result;
    /// CopyCwRangeReturn below makes the same call and returns guu's result.
    /// </summary>
    internal static unsafe void CopyCwRange(NativeLayouts.NativeRecord24* self, NativeLayouts.Image32uManagerPtr* _First, NativeLayouts.Image32uManagerPtr* _Last, NativeLayouts.Image32uManagerPtr* _Dest)
    {
        guu(_First, _Last, _Dest, (NativeLayouts.ek*)self);
    }

    internal static unsafe NativeLayouts.Image32uManagerPtr* CopyCwRangeReturn(NativeLayouts.NativeRecord24* self, NativeLayouts.Image32uManagerPtr* _First, NativeLayouts.Image32uManagerPtr* _Last, NativeLayouts.Image32uManagerPtr* _Dest)
    {
        return guu(_First, _Last, _Dest, (NativeLayouts.ek*)self);
    }

    /// <summary>
    /// Returns the same count limit that AllocateCwArray checks, so a count that passes this size
    /// limit also passes the allocation check.
    /// </summary>
    internal static unsafe ulong MaxSizeCx(NativeLayouts.NativeRecord24* self)
    {
        return 2305843009213693951ul;
    }

    /// <summary>
    /// Sizes the array as 8 bytes per Image32uManagerPtr slot, then uses the same size routing as
    /// AllocateBytes2. Examples: count 100 gives 800 bytes through AllocateMemoryBlock; count 512
    /// gives 4096 bytes through gun; count 0 returns null.
    /// </summary>
    internal static unsafe NativeLayouts.Image32uManagerPtr* AllocateCwArray(NativeLayouts.ek* self, ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
        {
            fyz();
        }

        ulong bytes = ScaleCountBy8(_Count);
        void* block;
        if (bytes >= 4096ul)
        {
            block = gun(bytes);
        }
        else if (bytes != 0ul)
        {
            block = AllocateMemoryBlock(bytes);
        }
        else
        {
            block = null;
        }

        return (NativeLayouts.Image32uManagerPtr*)block;
    }

    internal static unsafe NativeLayouts.ek* IdentityEk(NativeLayouts.ek* self)
    {
        return self;
    }

    /// <summary>
    /// Same ownership move as MoveCwPointer, for an Image16u manager slot: the value is read first,
    /// _Right is zeroed, then self receives the pointer.
    /// </summary>
    internal static unsafe NativeLayouts.Image16uManagerPtr* MoveCzPointer(NativeLayouts.Image16uManagerPtr* self, NativeLayouts.Image16uManagerPtr* _Right)
    {
        long value = *(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)self = value;
        return self;
    }

    /// <summary>
    /// Forwards the Image16u slot range to guy with self reinterpreted as en; the Return variant
    /// below hands back guy's result.
    /// </summary>
    internal static unsafe void CopyCzRange(NativeLayouts.NativeRecord23* self, NativeLayouts.Image16uManagerPtr* _First, NativeLayouts.Image16uManagerPtr* _Last, NativeLayouts.Image16uManagerPtr* _Dest)
    {
        guy(_First, _Last, _Dest, (NativeLayouts.en*)self);
    }

    internal static unsafe NativeLayouts.Image16uManagerPtr* CopyCzRangeReturn(NativeLayouts.NativeRecord23* self, NativeLayouts.Image16uManagerPtr* _First, NativeLayouts.Image16uManagerPtr* _Last, NativeLayouts.Image16uManagerPtr* _Dest)
    {
        return guy(_First, _Last, _Dest, (NativeLayouts.en*)self);
    }

    /// <summary>
    /// Same 8-byte-element limit as AllocateCzArray, so the two checks agree.
    /// </summary>
    internal static unsafe ulong MaxSizeDa(NativeLayouts.NativeRecord23* self)
    {
        return 2305843009213693951ul;
    }

    /// <summary>
    /// Same layout as AllocateCwArray for Image16u slots. Example: count 600 gives 4800 bytes,
    /// which is at least 4096 and so goes to gun.
    /// </summary>
    internal static unsafe NativeLayouts.Image16uManagerPtr* AllocateCzArray(NativeLayouts.en* self, ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
        {
            fyz();
        }

        ulong bytes = ScaleCountBy8(_Count);
        void* block;
        if (bytes >= 4096ul)
        {
            block = gun(bytes);
        }
        else if (bytes != 0ul)
        {
            block = AllocateMemoryBlock(bytes);
        }
        else
        {
            block = null;
        }

        return (NativeLayouts.Image16uManagerPtr*)block;
    }

    internal static unsafe NativeLayouts.en* IdentityEn(NativeLayouts.en* self)
    {
        return self;
    }

    /// <summary>
    /// Same move as MoveCwPointer for an Image8u manager slot; _Right reads zero afterwards.
    /// </summary>
    internal static unsafe NativeLayouts.Image8uManagerPtr* MoveDcPointer(NativeLayouts.Image8uManagerPtr* self, NativeLayouts.Image8uManagerPtr* _Right)
    {
        long value = *(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)self = value;
        return self;
    }

    /// <summary>
    /// Forwards the Image8u slot range to gvc with self reinterpreted as eq.
    /// </summary>
    internal static unsafe void CopyDcRange(NativeLayouts.NativeRecord25* self, NativeLayouts.Image8uManagerPtr* _First, NativeLayouts.Image8uManagerPtr* _Last, NativeLayouts.Image8uManagerPtr* _Dest)
    {
        gvc(_First, _Last, _Dest, (NativeLayouts.eq*)self);
    }

    internal static unsafe NativeLayouts.Image8uManagerPtr* CopyDcRangeReturn(NativeLayouts.NativeRecord25* self, NativeLayouts.Image8uManagerPtr* _First, NativeLayouts.Image8uManagerPtr* _Last, NativeLayouts.Image8uManagerPtr* _Dest)
    {
        return gvc(_First, _Last, _Dest, (NativeLayouts.eq*)self);
    }

    /// <summary>
    /// Matches the count limit checked in AllocateDcArray.
    /// </summary>
    internal static unsafe ulong MaxSizeDd(NativeLayouts.NativeRecord25* self)
    {
        return 2305843009213693951ul;
    }

    /// <summary>
    /// Sizes the array as 8 bytes per Image8u slot. Example: count 511 gives 4088 bytes through
    /// AllocateMemoryBlock, and count 512 gives 4096 bytes through gun.
    /// </summary>
    internal static unsafe NativeLayouts.Image8uManagerPtr* AllocateDcArray(NativeLayouts.eq* self, ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
        {
            fyz();
        }

        ulong bytes = ScaleCountBy8(_Count);
        void* block;
        if (bytes >= 4096ul)
        {
            block = gun(bytes);
        }
        else if (bytes != 0ul)
        {
            block = AllocateMemoryBlock(bytes);
        }
        else
        {
            block = null;
        }

        return (NativeLayouts.Image8uManagerPtr*)block;
    }

    internal static unsafe NativeLayouts.eq* IdentityEq(NativeLayouts.eq* self)
    {
        return self;
    }

    /// <summary>
    /// Forwards the ImagingBlock32B range to gve with self reinterpreted as fg; the Return variant
    /// below passes gve's result back.
    /// </summary>
    internal static unsafe void CopyImagingCcRange(NativeLayouts.NativeRecord06* self, SolletraLib.Imaging.ImagingBlock32B* _First, SolletraLib.Imaging.ImagingBlock32B* _Last, SolletraLib.Imaging.ImagingBlock32B* _Dest)
    {
        gve(_First, _Last, _Dest, (NativeLayouts.fg*)self);
    }

    internal static unsafe SolletraLib.Imaging.ImagingBlock32B* CopyImagingCcRangeReturn(NativeLayouts.NativeRecord06* self, SolletraLib.Imaging.ImagingBlock32B* _First, SolletraLib.Imaging.ImagingBlock32B* _Last, SolletraLib.Imaging.ImagingBlock32B* _Dest)
    {
        return gve(_First, _Last, _Dest, (NativeLayouts.fg*)self);
    }

    /// <summary>
    /// 576460752303423487 is floor(ulong.MaxValue / 32), the largest count of 32-byte
    /// ImagingBlock32B elements whose byte size fits, and the same limit ScaleCountBy32 checks.
    /// </summary>
    internal static unsafe ulong MaxSizeCj(NativeLayouts.NativeRecord06* self)
    {
        return 576460752303423487ul;
    }

    /// <summary>
    /// Uses 32 bytes per element. Examples: count 128 gives 4096 bytes through gun, and count 127
    /// gives 4064 bytes through AllocateMemoryBlock.
    /// </summary>
    internal static unsafe SolletraLib.Imaging.ImagingBlock32B* AllocateImagingCcArray(NativeLayouts.fg* self, ulong _Count)
    {
        if (_Count > 576460752303423487ul)
        {
            fyz();
        }

        ulong bytes = ScaleCountBy32(_Count);
        void* block;
        if (bytes >= 4096ul)
        {
            block = gun(bytes);
        }
        else if (bytes != 0ul)
        {
            block = AllocateMemoryBlock(bytes);
        }
        else
        {
            block = null;
        }

        return (SolletraLib.Imaging.ImagingBlock32B*)block;
    }

    internal static unsafe NativeLayouts.fg* IdentityFgPointer(NativeLayouts.fg* self)
    {
        return self;
    }

    /// <summary>
    /// Hands the stored Image32u manager pointer to the caller and zeroes the slot, so the holder
    /// no longer refers to it. Example: a slot holding P returns P and then reads 0.
    /// </summary>
    internal static unsafe MivoVio.Processing.LockingImage32uC1Manager* ReleaseCwPointer(NativeLayouts.Image32uManagerPtr* self)
    {
        long value = *(long*)self;
        *(long*)self = 0L;
        return (MivoVio.Processing.LockingImage32uC1Manager*)value;
    }

    /// <summary>
    /// The cast helpers from here on only reinterpret the pointer type; the address and the memory
    /// behind it are unchanged.
    /// </summary>
    internal static unsafe NativeLayouts.ej* CastCwToEj(NativeLayouts.Image32uManagerPtr* self)
    {
        return (NativeLayouts.ej*)self;
    }

    internal static unsafe NativeLayouts.ek* CastCxToEk(NativeLayouts.NativeRecord24* self)
    {
        return (NativeLayouts.ek*)self;
    }

    /// <summary>
    /// The tag argument is ignored; the body is the same guu call as CopyCwRange.
    /// </summary>
    internal static unsafe void CopyCwRangeWithTag(NativeLayouts.NativeRecord24* self, NativeLayouts.Image32uManagerPtr* _First, NativeLayouts.Image32uManagerPtr* _Last, NativeLayouts.Image32uManagerPtr* _Dest, NativeLayouts.AllocatorTagAu tag)
    {
        guu(_First, _Last, _Dest, (NativeLayouts.ek*)self);
    }

    /// <summary>
    /// Returns the same limit as MaxSizeCx and AllocateCwArray for ek allocators.
    /// </summary>
    internal static unsafe ulong MaxSizeEk(NativeLayouts.ek* allocator)
    {
        return 2305843009213693951ul;
    }

    /// <summary>
    /// Same release pattern as ReleaseCwPointer for an Image16u manager slot.
    /// </summary>
    internal static unsafe MivoVio.Processing.LockingImage16uC1Manager* ReleaseCzPointer(NativeLayouts.Image16uManagerPtr* self)
    {
        long value = *(long*)self;
        *(long*)self = 0L;
        return (MivoVio.Processing.LockingImage16uC1Manager*)value;
    }

    internal static unsafe NativeLayouts.em* CastCzToEm(NativeLayouts.Image16uManagerPtr* self)
    {
        return (NativeLayouts.em*)self;
    }

    internal static unsafe NativeLayouts.en* CastDaToEn(NativeLayouts.NativeRecord23* self)
    {
        return (NativeLayouts.en*)self;
    }

    /// <summary>
    /// The tag is ignored; this is the same guy call as CopyCzRange.
    /// </summary>
    internal static unsafe void CopyCzRangeWithTag(NativeLayouts.NativeRecord23* self, NativeLayouts.Image16uManagerPtr* _First, NativeLayouts.Image16uManagerPtr* _Last, NativeLayouts.Image16uManagerPtr* _Dest, NativeLayouts.AllocatorTagAu tag)
    {
        guy(_First, _Last, _Dest, (NativeLayouts.en*)self);
    }

    internal static unsafe ulong MaxSizeEn(NativeLayouts.en* allocator)
    {
        return 2305843009213693951ul;
    }

    /// <summary>
    /// Same release pattern for an Image8u manager slot; the slot reads zero afterwards.
    /// </summary>
    internal static unsafe MivoVio.Processing.LockingImage8uC1Manager* ReleaseDcPointer(NativeLayouts.Image8uManagerPtr* self)
    {
        long value = *(long*)self;
        *(long*)self = 0L;
        return (MivoVio.Processing.LockingImage8uC1Manager*)value;
    }

    internal static unsafe NativeLayouts.ep* CastDcToEp(NativeLayouts.Image8uManagerPtr* self)
    {
        return (NativeLayouts.ep*)self;
    }

    internal static unsafe NativeLayouts.eq* CastDdToEq(NativeLayouts.NativeRecord25* self)
    {
        return (NativeLayouts.eq*)self;
    }

    /// <summary>
    /// The tag is ignored; this is the same gvc call as CopyDcRange.
    /// </summary>
    internal static unsafe void CopyDcRangeWithTag(NativeLayouts.NativeRecord25* self, NativeLayouts.Image8uManagerPtr* _First, NativeLayouts.Image8uManagerPtr* _Last, NativeLayouts.Image8uManagerPtr* _Dest, NativeLayouts.AllocatorTagAu tag)
    {
        gvc(_First, _Last, _Dest, (NativeLayouts.eq*)self);
    }

    internal static unsafe ulong MaxSizeEq(NativeLayouts.eq* allocator)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe NativeLayouts.fg* CastCjToFg(NativeLayouts.NativeRecord06* self)
    {
        return (NativeLayouts.fg*)self;
    }

    /// <summary>
    /// The tag is ignored; this is the same gve call as CopyImagingCcRange.
    /// </summary>
    internal static unsafe void CopyImagingCcRangeWithTag(NativeLayouts.NativeRecord06* self, SolletraLib.Imaging.ImagingBlock32B* _First, SolletraLib.Imaging.ImagingBlock32B* _Last, SolletraLib.Imaging.ImagingBlock32B* _Dest, NativeLayouts.AllocatorTagAu tag)
    {
        gve(_First, _Last, _Dest, (NativeLayouts.fg*)self);
    }

    /// <summary>
    /// Same 32-byte-element limit as MaxSizeCj and ScaleCountBy32.
    /// </summary>
    internal static unsafe ulong MaxSizeFg(NativeLayouts.fg* allocator)
    {
        return 576460752303423487ul;
    }

    internal static unsafe NativeLayouts.ed._Bxty* IdentityEdBxty(NativeLayouts.ed._Bxty* self)
    {
        return self;
    }

    internal static unsafe NativeLayouts.ek* CastFsToEk(NativeLayouts.fs* self)
    {
        return (NativeLayouts.ek*)self;
    }

    internal static unsafe NativeLayouts.en* CastFtToEn(NativeLayouts.ft* self)
    {
        return (NativeLayouts.en*)self;
    }

    internal static unsafe NativeLayouts.eq* CastFuToEq(NativeLayouts.fu* self)
    {
        return (NativeLayouts.eq*)self;
    }

    internal static unsafe NativeLayouts.fg* CastGbToFg(NativeLayouts.gb* self)
    {
        return (NativeLayouts.fg*)self;
    }

    /// <summary>
    /// Writes zero only into the first 8 bytes, the pointer slot, and leaves any later bytes of the
    /// record untouched; the tag is not read. The ZeroInit methods for ez, ex, ev, et and er below
    /// follow the same rule.
    /// </summary>
    internal static unsafe NativeLayouts.fb* ZeroInitFb(NativeLayouts.fb* self, NativeLayouts._Zero_then_variadic_args_t tag)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe NativeLayouts.ez* ZeroInitEz(NativeLayouts.ez* self, NativeLayouts._Zero_then_variadic_args_t tag)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe NativeLayouts.ex* ZeroInitEx(NativeLayouts.ex* self, NativeLayouts._Zero_then_variadic_args_t tag)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe NativeLayouts.ev* ZeroInitEv(NativeLayouts.ev* self, NativeLayouts._Zero_then_variadic_args_t tag)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe NativeLayouts.et* ZeroInitEt(NativeLayouts.et* self, NativeLayouts._Zero_then_variadic_args_t tag)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe NativeLayouts.er* ZeroInitEr(NativeLayouts.er* self, NativeLayouts._Zero_then_variadic_args_t tag)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Copies the pointer value held at *image into self. The source slot keeps its value, so
    /// ownership is not moved and both slots then refer to the same manager. The tag is unused.
    /// </summary>
    internal static unsafe NativeLayouts.eo* InitEoFromPointer(NativeLayouts.eo* self, NativeLayouts._Zero_then_variadic_args_t tag, MivoVio.Processing.LockingImage8uC1Manager** image)
    {
        *(long*)self = *(long*)image;
        return self;
    }

    /// <summary>
    /// Same copy as InitEoFromPointer for a 16-bit image manager; the source is not cleared.
    /// </summary>
    internal static unsafe NativeLayouts.el* InitElFromPointer(NativeLayouts.el* self, NativeLayouts._Zero_then_variadic_args_t tag, MivoVio.Processing.LockingImage16uC1Manager** image)
    {
        *(long*)self = *(long*)image;
        return self;
    }

    /// <summary>
    /// Same copy for a 32-bit image manager; the source is not cleared.
    /// </summary>
    internal static unsafe NativeLayouts.ei* InitEiFromPointer(NativeLayouts.ei* self, NativeLayouts._Zero_then_variadic_args_t tag, MivoVio.Processing.LockingImage32uC1Manager** image)
    {
        *(long*)self = *(long*)image;
        return self;
    }

    internal static unsafe NativeLayouts.fg* IdentityFgValue(NativeLayouts.fg* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.fh* IdentityFh(NativeLayouts.fh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.fk* IdentityFk(NativeLayouts.fk* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Loads the pointer stored at *_It without advancing or changing the slot.
    /// </summary>
    internal static unsafe double* DereferenceDoublePtr(double** _It)
    {
        return *_It;
    }

    internal static unsafe NativeLayouts.fm* IdentityFm(NativeLayouts.fm* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.NativeRecord26* DereferenceDwPtr(NativeLayouts.NativeRecord26** _It)
    {
        return *_It;
    }

    internal static unsafe NativeLayouts.fo* IdentityFo(NativeLayouts.fo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.NativeRecord19* DereferenceDuPtr(NativeLayouts.NativeRecord19** _It)
    {
        return *_It;
    }

    internal static unsafe NativeLayouts.SizeFr* IdentityFrArg(NativeLayouts.SizeFr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** IdentityCharPtrVal(char** _Val)
    {
        return _Val;
    }

    internal static unsafe char** IdentityCharPtrArg(char** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Ignores the allocator and passes the slot to DeleteImage32uManager. The slot's own memory is
    /// not freed here, unlike DestroyAndFreeCw with bit 0 set.
    /// </summary>
    internal static unsafe void DestroyCwElement(NativeLayouts.ek* allocator, NativeLayouts.Image32uManagerPtr* _Ptr)
    {
        DeleteImage32uManager(_Ptr);
    }

    /// <summary>
    /// Same as DestroyCwElement for an Image16u slot, through DeleteImage16uManager.
    /// </summary>
    internal static unsafe void DestroyCzElement(NativeLayouts.en* allocator, NativeLayouts.Image16uManagerPtr* _Ptr)
    {
        DeleteImage16uManager(_Ptr);
    }

    /// <summary>
    /// Same as DestroyCwElement for an Image8u slot, through DeleteImage8uManager.
    /// </summary>
    internal static unsafe void DestroyDcElement(NativeLayouts.eq* allocator, NativeLayouts.Image8uManagerPtr* _Ptr)
    {
        DeleteImage8uManager(_Ptr);
    }

    internal static unsafe NativeLayouts.NativeRecord26* IdentityDw(NativeLayouts.NativeRecord26* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Ignores the allocator and hands the record to gmn; the record's memory stays allocated.
    /// </summary>
    internal static unsafe void DestroyDwElement(NativeLayouts.fm* allocator, NativeLayouts.NativeRecord26* _Ptr)
    {
        gmn(_Ptr);
    }

    internal static unsafe NativeLayouts.NativeRecord19* IdentityDu(NativeLayouts.NativeRecord19* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Ignores the allocator and hands the record to gmf; the record's memory stays allocated.
    /// </summary>
    internal static unsafe void DestroyDuElement(NativeLayouts.fo* allocator, NativeLayouts.NativeRecord19* _Ptr)
    {
        gmf(_Ptr);
    }

    internal static unsafe NativeLayouts.ej* IdentityEj(NativeLayouts.ej* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Both the tag and _Val1 are ignored. Only the pointer value from *image is stored, so the
    /// result matches InitEiFromPointer.
    /// </summary>
    internal static unsafe NativeLayouts.ei* ConstructEiFromOne(NativeLayouts.ei* self, NativeLayouts._One_then_variadic_args_t tag, NativeLayouts.ej* _Val1, MivoVio.Processing.LockingImage32uC1Manager** image)
    {
        *(long*)self = *(long*)image;
        return self;
    }

    internal static unsafe NativeLayouts.Image32uManagerPtr* DereferenceCwPtr(NativeLayouts.Image32uManagerPtr** _It)
    {
        return *_It;
    }

    internal static unsafe NativeLayouts.em* IdentityEm(NativeLayouts.em* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same as ConstructEiFromOne for the 16-bit manager holder; _Val1 is not read.
    /// </summary>
    internal static unsafe NativeLayouts.el* ConstructElFromOne(NativeLayouts.el* self, NativeLayouts._One_then_variadic_args_t tag, NativeLayouts.em* _Val1, MivoVio.Processing.LockingImage16uC1Manager** image)
    {
        *(long*)self = *(long*)image;
        return self;
    }

    internal static unsafe NativeLayouts.Image16uManagerPtr* DereferenceCzPtr(NativeLayouts.Image16uManagerPtr** _It)
    {
        return *_It;
    }

    internal static unsafe NativeLayouts.ep* IdentityEp(NativeLayouts.ep* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same as ConstructEiFromOne for the 8-bit manager holder; _Val1 is not read.
    /// </summary>
    internal static unsafe NativeLayouts.eo* ConstructEoFromOne(NativeLayouts.eo* self, NativeLayouts._One_then_variadic_args_t tag, NativeLayouts.ep* _Val1, MivoVio.Processing.LockingImage8uC1Manager** image)
    {
        *(long*)self = *(long*)image;
        return self;
    }

    internal static unsafe NativeLayouts.Image8uManagerPtr* DereferenceDcPtr(NativeLayouts.Image8uManagerPtr** _It)
    {
        return *_It;
    }

    internal static unsafe SolletraLib.Imaging.ImagingBlock32B* DereferenceImagingCcPtr(SolletraLib.Imaging.ImagingBlock32B** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Guards the 32-byte element size with the floor(ulong.MaxValue / 32) limit before
    /// multiplying. Example: 4 gives 128.
    /// </summary>
    internal static ulong ScaleCountBy32(ulong _Count)
    {
        if (_Count > 576460752303423487ul)
        {
            fyz();
        }

        return _Count * 32ul;
    }

    /// <summary>
    /// Same exchange as ExchangeBzPointer: returns the old manager pointer and stores the new one,
    /// while the source of the new value keeps its copy.
    /// </summary>
    internal static unsafe MivoVio.Processing.LockingImage32uC1Manager* ExchangeImage32uManager(MivoVio.Processing.LockingImage32uC1Manager** _Val, MivoVio.Processing.LockingImage32uC1Manager** _New_val)
    {
        MivoVio.Processing.LockingImage32uC1Manager* oldValue = *_Val;
        *_Val = *_New_val;
        return oldValue;
    }

    internal static unsafe MivoVio.Processing.LockingImage16uC1Manager* ExchangeImage16uManager(MivoVio.Processing.LockingImage16uC1Manager** _Val, MivoVio.Processing.LockingImage16uC1Manager** _New_val)
    {
        MivoVio.Processing.LockingImage16uC1Manager* oldValue = *_Val;
        *_Val = *_New_val;
        return oldValue;
    }

    internal static unsafe MivoVio.Processing.LockingImage8uC1Manager* ExchangeImage8uManager(MivoVio.Processing.LockingImage8uC1Manager** _Val, MivoVio.Processing.LockingImage8uC1Manager** _New_val)
    {
        MivoVio.Processing.LockingImage8uC1Manager* oldValue = *_Val;
        *_Val = *_New_val;
        return oldValue;
    }

    /// <summary>
    /// First calls DeleteImage32uManager on the slot, then checks bit 0 of flags to decide whether
    /// the 8-byte slot itself is freed with delete; the other bits are not examined. Examples:
    /// flags 1 or 3 free the slot; flags 0 or 2 only destroy its contents. Returns self in both
    /// cases.
    /// </summary>
    internal static unsafe void* DestroyAndFreeCw(NativeLayouts.Image32uManagerPtr* self, uint flags)
    {
        // The contents are destroyed before the slot is deleted because DeleteImage32uManager is
        // given self and works through it.
        DeleteImage32uManager(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8ul);
        }

        return (void*)self;
    }

    /// <summary>
    /// Same two-step teardown for an Image16u slot: DeleteImage16uManager first, then the 8-byte
    /// slot is freed only when bit 0 is set.
    /// </summary>
    internal static unsafe void* DestroyAndFreeCz(NativeLayouts.Image16uManagerPtr* self, uint flags)
    {
        DeleteImage16uManager(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8ul);
        }

        return (void*)self;
    }

    /// <summary>
    /// Same two-step teardown for an Image8u slot.
    /// </summary>
    internal static unsafe void* DestroyAndFreeDc(NativeLayouts.Image8uManagerPtr* self, uint flags)
    {
        DeleteImage8uManager(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8ul);
        }

        return (void*)self;
    }

    /// <summary>
    /// Runs gmn on the record, then deletes it with size 24 only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyAndFreeDw(NativeLayouts.NativeRecord26* self, uint flags)
    {
        gmn(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 24ul);
        }

        return (void*)self;
    }

    /// <summary>
    /// Runs gmf on the record, then deletes it with size 24 only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyAndFreeDu(NativeLayouts.NativeRecord19* self, uint flags)
    {
        gmf(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 24ul);
        }

        return (void*)self;
    }

    internal static unsafe MivoVio.Processing.LockingImage8uC1Manager** IdentityImage8uPtrArg(MivoVio.Processing.LockingImage8uC1Manager** _Arg)
    {
        return _Arg;
    }

    internal static unsafe MivoVio.Processing.LockingImage16uC1Manager** IdentityImage16uPtrArg(MivoVio.Processing.LockingImage16uC1Manager** _Arg)
    {
        return _Arg;
    }

    internal static unsafe MivoVio.Processing.LockingImage32uC1Manager** IdentityImage32uPtrArg(MivoVio.Processing.LockingImage32uC1Manager** _Arg)
    {
        return _Arg;
    }

    internal static unsafe double* IdentityDoublePtr(double* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe MivoVio.Processing.LockingImage32uC1Manager** IdentityImage32uPtrRef(MivoVio.Processing.LockingImage32uC1Manager** _Arg)
    {
        return _Arg;
    }

    internal static unsafe MivoVio.Processing.LockingImage16uC1Manager** IdentityImage16uPtrRef(MivoVio.Processing.LockingImage16uC1Manager** _Arg)
    {
        return _Arg;
    }

    internal static unsafe MivoVio.Processing.LockingImage8uC1Manager** IdentityImage8uPtrRef(MivoVio.Processing.LockingImage8uC1Manager** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.NativeRecord26* IdentityDwArg(NativeLayouts.NativeRecord26* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Ignores the allocator and forwards the _Ptr and _End bounds to gkm.
    /// </summary>
    internal static unsafe void MoveDwRangeElement(NativeLayouts.fm* allocator, NativeLayouts.NativeRecord26* _Ptr, NativeLayouts.NativeRecord26* _End)
    {
        gkm(_Ptr, _End);
    }

    internal static unsafe NativeLayouts.NativeRecord19* IdentityDuArg(NativeLayouts.NativeRecord19* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Ignores the allocator and forwards the _Ptr and _End bounds to gki.
    /// </summary>
    internal static unsafe void MoveDuRangeElement(NativeLayouts.fo* allocator, NativeLayouts.NativeRecord19* _Ptr, NativeLayouts.NativeRecord19* _End)
    {
        gki(_Ptr, _End);
    }

    /// <summary>
    /// Only the 4X, 10X and 20X codes are mapped. Any other code leaves the switch and throws an
    /// Exception with the message below, so callers handling other objectives must catch it.
    /// </summary>
    internal static MagnificationType MapObjectiveMagnification(ObjectiveMagnificationCode code)
    {
        switch (code)
        {
            case ObjectiveMagnificationCode.Magnification4X:
                return MagnificationType.Mag4X;

            case ObjectiveMagnificationCode.Magnification10X:
                return MagnificationType.Mag10X;

            case ObjectiveMagnificationCode.Magnification20X:
                return MagnificationType.Mag20X;
        }

        throw new Exception("Unsupported MagnificationType.");
    }

    /// <summary>
    /// Reads the first 8 bytes of the holder as a pointer and deletes it with size 124 when it is
    /// nonzero; zero does nothing. The slot is not reset, so the same holder must not be freed
    /// again.
    /// </summary>
    internal static unsafe void FreeFlrObjectArray(NativeLayouts.lj* self)
    {
        ulong value = (ulong)(*(long*)self);
        if (value != 0ul)
        {
            delete((void*)value, 124ul);
        }
    }

    /// <summary>
    /// A null engine is skipped. Otherwise gzy runs on the live engine before its block is deleted
    /// with size 248; that order matters because gzy receives the engine pointer, which must still
    /// point to allocated memory. The slot is left unchanged.
    /// </summary>
    internal static unsafe void ReleasePhaseSegmentEngines(NativeLayouts.lk* self)
    {
        SolletraLib.PhaseSegment.CPhaseSegmentEngineDef* engine = *(SolletraLib.PhaseSegment.CPhaseSegmentEngineDef**)self;
        if (engine != null)
        {
            gzy(engine);
            delete((void*)engine, 248ul);
        }
    }

    /// <summary>
    /// Same null-tested delete as FreeFlrObjectArray, with size 164; the slot keeps its old value.
    /// </summary>
    internal static unsafe void FreeAngioTubeArray(NativeLayouts.kh* self)
    {
        ulong value = (ulong)(*(long*)self);
        if (value != 0ul)
        {
            delete((void*)value, 164ul);
        }
    }

    /// <summary>
    /// Ignores its argument; NoOpEe below does the same.
    /// </summary>
    internal static unsafe void NoOpEa(NativeLayouts.ea* self)
    {
    }

    internal static unsafe void NoOpEe(NativeLayouts.ee* self)
    {
    }

    internal static unsafe NativeLayouts.lr* CastLqToLr(NativeLayouts.lq* self)
    {
        return (NativeLayouts.lr*)self;
    }

    internal static unsafe NativeLayouts.fj* CastClToFj(NativeLayouts.cl* self)
    {
        return (NativeLayouts.fj*)self;
    }

    internal static unsafe NativeLayouts.fj* CastClToFjAlt(NativeLayouts.cl* self)
    {
        return (NativeLayouts.fj*)self;
    }

    /// <summary>
    /// Returns 9223372036854775807, the long maximum as an unsigned value, which is half the range
    /// that MaxUlongValue reports.
    /// </summary>
    internal static unsafe ulong MaxSizeCl(NativeLayouts.cl* self)
    {
        return 9223372036854775807ul;
    }

    internal static unsafe void NoOpEeBxty(NativeLayouts.ee._Bxty* self)
    {
    }

    /// <summary>
    /// Ignores _Al and returns self unchanged.
    /// </summary>
    internal static unsafe NativeLayouts.fj* ReturnFjAlloc(NativeLayouts.fj* self, NativeLayouts.fj* _Al)
    {
        return self;
    }

    /// <summary>
    /// The count is used directly as the byte size because sbyte is one byte wide. Examples: 4096
    /// goes to gun, 10 goes to AllocateMemoryBlock, and 0 returns null.
    /// </summary>
    internal static unsafe sbyte* AllocateSbyteArray(NativeLayouts.fj* self, ulong _Count)
    {
        void* block;
        if (_Count >= 4096ul)
        {
            block = gun(_Count);
        }
        else if (_Count != 0ul)
        {
            block = AllocateMemoryBlock(_Count);
        }
        else
        {
            block = null;
        }

        return (sbyte*)block;
    }

    internal static unsafe NativeLayouts.lu* CastLtToLu(NativeLayouts.lt* self)
    {
        return (NativeLayouts.lu*)self;
    }

    /// <summary>
    /// Ignores self and deletes _Ptr directly with size 124.
    /// </summary>
    internal static unsafe void FreeFlrCounterDef(NativeLayouts.lu* self, SolletraLib.FLRProcessing.BasicFLRObjectCounterDef* _Ptr)
    {
        delete((void*)_Ptr, 124ul);
    }

    internal static unsafe NativeLayouts.lw* CastLvToLw(NativeLayouts.lv* self)
    {
        return (NativeLayouts.lw*)self;
    }

    /// <summary>
    /// Same teardown as ReleasePhaseSegmentEngines, with the engine passed directly: null is
    /// ignored, otherwise gzy runs and then the 248-byte block is deleted.
    /// </summary>
    internal static unsafe void FreePhaseSegmentEngine(NativeLayouts.lw* self, SolletraLib.PhaseSegment.CPhaseSegmentEngineDef* _Ptr)
    {
        if (_Ptr != null)
        {
            gzy(_Ptr);
            delete((void*)_Ptr, 248ul);
        }
    }

    internal static unsafe NativeLayouts.ly* CastLxToLy(NativeLayouts.lx* self)
    {
        return (NativeLayouts.ly*)self;
    }

    /// <summary>
    /// Ignores self and deletes the engine with size 164.
    /// </summary>
    internal static unsafe void FreeSubPopEngine(NativeLayouts.ly* self, SolletraLib.SubPopAnalysis.AdherentSubPopSegEngineDef* _Ptr)
    {
        delete((void*)_Ptr, 164ul);
    }

    /// <summary>
    /// gzy runs every time; bit 0 of flags alone decides whether the 248-byte block is then
    /// deleted. Returns self in both cases.
    /// </summary>
    internal static unsafe void* FreePhaseSegmentWithFlag(SolletraLib.PhaseSegment.CPhaseSegmentEngineDef* self, uint flags)
    {
        gzy(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 248ul);
        }

        return (void*)self;
    }

    internal static unsafe NativeLayouts.fj* CastEaToFj(NativeLayouts.ea* self)
    {
        return (NativeLayouts.fj*)self;
    }

    internal static unsafe NativeLayouts.fj* CastEaToFjAlt(NativeLayouts.ea* self)
    {
        return (NativeLayouts.fj*)self;
    }

    /// <summary>
    /// Reports the full ulong range as the limit for fj allocators, unlike MaxSizeCl.
    /// </summary>
    internal static unsafe ulong MaxUlongValue(NativeLayouts.fj* allocator)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// Copies a single byte from *_Right into *_Left.
    /// </summary>
    internal static unsafe void AssignSbyte(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe sbyte* IdentitySbytePtr(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void NoOpSbytePtrPtr(sbyte** _Obj)
    {
    }

    /// <summary>
    /// Copies the pointer, not the bytes it points to.
    /// </summary>
    internal static unsafe void AssignSbytePtr(sbyte** _Obj, sbyte** source)
    {
        *_Obj = *source;
    }

    /// <summary>
    /// Returns the count unchanged with no overflow check, since one-byte elements need no scaling.
    /// </summary>
    internal static ulong IdentityCount(ulong _Count)
    {
        return _Count;
    }

    internal static unsafe NativeLayouts.ee._Bxty* IdentityEeBxty(NativeLayouts.ee._Bxty* self)
    {
        return self;
    }

    internal static unsafe SolletraLib.SubPopAnalysis.AdherentSubPopSegEngineDef* IdentityAdherentEngine(SolletraLib.SubPopAnalysis.AdherentSubPopSegEngineDef* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores _Ptr in the first 8 bytes of the holder. The previous value is overwritten without
    /// being passed to any free routine, so an owned engine already in the slot must be released
    /// first. Returns self.
    /// </summary>
    internal static unsafe NativeLayouts.kh* AssignAdherentEnginePtr(NativeLayouts.kh* self, SolletraLib.SubPopAnalysis.AdherentSubPopSegEngineDef* _Ptr)
    {
        *(SolletraLib.SubPopAnalysis.AdherentSubPopSegEngineDef**)self = _Ptr;
        return self;
    }

    internal static unsafe NativeLayouts.fj* IdentityFj(NativeLayouts.fj* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte** IdentitySbytePtrPtr(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte** IdentitySbytePtrArg(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the engine pointer from *engine into the holder; the source slot is not cleared and
    /// the tag is not read.
    /// </summary>
    internal static unsafe NativeLayouts.lx* ConstructLxFromEngine(NativeLayouts.lx* self, NativeLayouts._Zero_then_variadic_args_t tag, SolletraLib.SubPopAnalysis.AdherentSubPopSegEngineDef** engine)
    {
        *(long*)self = *(long*)engine;
        return self;
    }

    internal static unsafe SolletraLib.SubPopAnalysis.AdherentSubPopSegEngineDef** IdentityAdherentEnginePtrPtr(SolletraLib.SubPopAnalysis.AdherentSubPopSegEngineDef** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the stored angio engine pointer and zeroes the slot, passing ownership to the
    /// caller.
    /// </summary>
    internal static unsafe SolletraLib.FLRProcessing.IAngioEng* ReleaseAngioEngine(NativeLayouts.ns* self)
    {
        long value = *(long*)self;
        *(long*)self = 0L;
        return (SolletraLib.FLRProcessing.IAngioEng*)value;
    }

    /// <summary>
    /// Takes the array base from the first 8 bytes of self and adds _Pos times 28. Example: _Pos 3
    /// from base B gives B + 84. _Pos is not range-checked, so the caller must keep it below the
    /// element count.
    /// </summary>
    internal static unsafe SolletraLib.FLRProcessing.BasicFLRObject* GetFlrObjectAt(NativeLayouts.NativeRecord03* self, ulong _Pos)
    {
        return (SolletraLib.FLRProcessing.BasicFLRObject*)((long)(_Pos * 28ul) + *(long*)self);
    }

    /// <summary>
    /// Uses the same 28-byte stride as GetFlrObjectAt. Example: _Pos 2 gives base + 56. There is no
    /// bounds check.
    /// </summary>
    internal static unsafe SolletraLib.FLRProcessing.AngioTube* GetAngioTubeAt(NativeLayouts.NativeRecord02* self, ulong _Pos)
    {
        return (SolletraLib.FLRProcessing.AngioTube*)((long)(_Pos * 28ul) + *(long*)self);
    }

    /// <summary>
    /// Returns the old angio engine pointer and installs the new one; the source of the new value
    /// keeps its copy.
    /// </summary>
    internal static unsafe SolletraLib.FLRProcessing.IAngioEng* ExchangeAngioEngine(SolletraLib.FLRProcessing.IAngioEng** _Val, SolletraLib.FLRProcessing.IAngioEng** _New_val)
    {
        SolletraLib.FLRProcessing.IAngioEng* oldValue = *_Val;
        *_Val = *_New_val;
        return oldValue;
    }

    internal static unsafe NativeLayouts.nx* CastNwToNx(NativeLayouts.nw* self)
    {
        return (NativeLayouts.nx*)self;
    }

    /// <summary>
    /// Same release pattern for an ATP engine slot: the value is read, the slot is zeroed, and the
    /// pointer is returned.
    /// </summary>
    internal static unsafe SolletraLib.ATP.IATPEngine* ReleaseAtpEngine(NativeLayouts.ny* self)
    {
        long value = *(long*)self;
        *(long*)self = 0L;
        return (SolletraLib.ATP.IATPEngine*)value;
    }

    /// <summary>
    /// Uses a 40-byte stride. Example: _Pos 2 gives base + 80. The caller keeps _Pos within the
    /// array.
    /// </summary>
    internal static unsafe SolletraLib.ATP.ATPObject* GetAtpObjectAt(NativeLayouts.nz* self, ulong _Pos)
    {
        return (SolletraLib.ATP.ATPObject*)((long)(_Pos * 40ul) + *(long*)self);
    }

    /// <summary>
    /// Returns the previous ATP engine pointer after storing the new one; nothing is freed.
    /// </summary>
    internal static unsafe SolletraLib.ATP.IATPEngine* ExchangeAtpEngine(SolletraLib.ATP.IATPEngine** _Val, SolletraLib.ATP.IATPEngine** _New_val)
    {
        SolletraLib.ATP.IATPEngine* oldValue = *_Val;
        *_Val = *_New_val;
        return oldValue;
    }

    /// <summary>
    /// Uses a 52-byte stride. Example: _Pos 2 gives base + 104. There is no bounds check.
    /// </summary>
    internal static unsafe SolletraLib.PhaseSegment.PhaseObject* GetPhaseObjectAt(NativeLayouts.NativeRecord09* self, ulong _Pos)
    {
        return (SolletraLib.PhaseSegment.PhaseObject*)((long)(_Pos * 52ul) + *(long*)self);
    }

    /// <summary>
    /// Reads the stored counter pointer without clearing it, unlike the Release methods.
    /// </summary>
    internal static unsafe SolletraLib.FLRProcessing.BasicFLRObjectCounterDef* DereferenceFlrCounterDef(NativeLayouts.lj* self)
    {
        return *(SolletraLib.FLRProcessing.BasicFLRObjectCounterDef**)self;
    }

    /// <summary>
    /// Same null-tested delete with size 124 as FreeFlrObjectArray; the slot is not reset.
    /// </summary>
    internal static unsafe void FreeFlrObjectBuffer(NativeLayouts.oe* self)
    {
        ulong value = (ulong)(*(long*)self);
        if (value != 0ul)
        {
            delete((void*)value, 124ul);
        }
    }

    internal static unsafe NativeLayouts.oh* CastOgToOh(NativeLayouts.og* self)
    {
        return (NativeLayouts.oh*)self;
    }

    internal static unsafe NativeLayouts.oj* CastOiToOj(NativeLayouts.oi* self)
    {
        return (NativeLayouts.oj*)self;
    }

    /// <summary>
    /// Ignores self and deletes the engine with size 124.
    /// </summary>
    internal static unsafe void FreeAtpFlrEngine(NativeLayouts.oj* self, SolletraLib.ATP.ATPFLREngineDef* _Ptr)
    {
        delete((void*)_Ptr, 124ul);
    }

    /// <summary>
    /// Zeroes the pointer slot; the second parameter is not read.
    /// </summary>
    internal static unsafe NativeLayouts.oe* ZeroInitOe(NativeLayouts.oe* self, void* unused)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Overwrites the slot with _Ptr and does not release the old pointer.
    /// </summary>
    internal static unsafe NativeLayouts.oe* AssignAtpFlrEnginePtr(NativeLayouts.oe* self, SolletraLib.ATP.ATPFLREngineDef* _Ptr)
    {
        *(SolletraLib.ATP.ATPFLREngineDef**)self = _Ptr;
        return self;
    }

    /// <summary>
    /// Overwrites the slot with _Ptr and does not release the old pointer.
    /// </summary>
    internal static unsafe NativeLayouts.lj* AssignFlrCounterDef(NativeLayouts.lj* self, SolletraLib.FLRProcessing.BasicFLRObjectCounterDef* _Ptr)
    {
        *(SolletraLib.FLRProcessing.BasicFLRObjectCounterDef**)self = _Ptr;
        return self;
    }

    /// <summary>
    /// Zeroes the first 8 bytes; the tag is unused.
    /// </summary>
    internal static unsafe NativeLayouts.oi* ZeroInitOi(NativeLayouts.oi* self, NativeLayouts._Zero_then_variadic_args_t tag)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Copies the engine pointer from *engine; the source is not cleared.
    /// </summary>
    internal static unsafe NativeLayouts.oi* InitOiFromPointer(NativeLayouts.oi* self, NativeLayouts._Zero_then_variadic_args_t tag, SolletraLib.ATP.ATPFLREngineDef** engine)
    {
        *(long*)self = *(long*)engine;
        return self;
    }

    /// <summary>
    /// Copies the counter pointer from *counter; the source is not cleared.
    /// </summary>
    internal static unsafe NativeLayouts.lt* InitLtFromPointer(NativeLayouts.lt* self, NativeLayouts._Zero_then_variadic_args_t tag, SolletraLib.FLRProcessing.BasicFLRObjectCounterDef** counter)
    {
        *(long*)self = *(long*)counter;
        return self;
    }

    internal static unsafe SolletraLib.ATP.ATPFLREngineDef** IdentityAtpFlrEnginePtrPtr(SolletraLib.ATP.ATPFLREngineDef** _Arg)
    {
        return _Arg;
    }

    internal static unsafe SolletraLib.FLRProcessing.BasicFLRObjectCounterDef** IdentityFlrCounterDefPtrPtr(SolletraLib.FLRProcessing.BasicFLRObjectCounterDef** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Null-tested delete with size 136; a zero slot does nothing and the slot is not reset.
    /// </summary>
    internal static unsafe void FreeOuBuffer(NativeLayouts.ou* self)
    {
        ulong value = (ulong)(*(long*)self);
        if (value != 0ul)
        {
            delete((void*)value, 136ul);
        }
    }

    internal static unsafe NativeLayouts.ox* CastOwToOx(NativeLayouts.ow* self)
    {
        return (NativeLayouts.ox*)self;
    }

    internal static unsafe NativeLayouts.oz* CastOyToOz(NativeLayouts.oy* self)
    {
        return (NativeLayouts.oz*)self;
    }

    /// <summary>
    /// Ignores self and deletes the engine with size 136.
    /// </summary>
    internal static unsafe void FreeFlrOverlapEngine(NativeLayouts.oz* self, SolletraLib.FLRProcessing.FLROverlapEngineDef* _Ptr)
    {
        delete((void*)_Ptr, 136ul);
    }

    /// <summary>
    /// Passes the stored pointer, as an integer value, to gks when it is nonzero; zero is skipped
    /// and the slot keeps its value.
    /// </summary>
    internal static unsafe void FreePlBuffer(NativeLayouts.NativeBlock8N18* self)
    {
        ulong value = (ulong)(*(long*)self);
        if (value != 0ul)
        {
            gks(value);
        }
    }

    internal static unsafe NativeLayouts.pn* CastPmToPn(NativeLayouts.pm* self)
    {
        return (NativeLayouts.pn*)self;
    }

    internal static unsafe NativeLayouts.SizeFr* CastCuToFr(NativeLayouts.RawBufferCu* self)
    {
        return (NativeLayouts.SizeFr*)self;
    }

    /// <summary>
    /// Ignores _Al and returns self.
    /// </summary>
    internal static unsafe NativeLayouts.SizeFr* ReturnFrAlloc(NativeLayouts.SizeFr* self, NativeLayouts.SizeFr* _Al)
    {
        return self;
    }

    internal static unsafe NativeLayouts.SizeFr* CastGmToFr(NativeLayouts.gm* self)
    {
        return (NativeLayouts.SizeFr*)self;
    }

    /// <summary>
    /// 4611686018427387903 is floor(ulong.MaxValue / 4), the overflow limit for 4-byte uint
    /// elements, and MaxSizeUint converts the count to bytes. Examples: count 1024 gives 4096 bytes
    /// through gun, and count 1023 gives 4092 bytes through AllocateMemoryBlock.
    /// </summary>
    internal static unsafe uint* AllocateUintArray(NativeLayouts.SizeFr* self, ulong _Count)
    {
        if (_Count > 4611686018427387903ul)
        {
            fyz();
        }

        ulong bytes = MaxSizeUint(_Count);
        void* block;
        if (bytes >= 4096ul)
        {
            block = gun(bytes);
        }
        else if (bytes != 0ul)
        {
            block = AllocateMemoryBlock(bytes);
        }
        else
        {
            block = null;
        }

        return (uint*)block;
    }

    /// <summary>
    /// Returns the byte size for _Count uint elements, _Count times 4, after the same overflow
    /// check. Example: 5 gives 20.
    /// </summary>
    internal static ulong MaxSizeUint(ulong _Count)
    {
        if (_Count > 4611686018427387903ul)
        {
            fyz();
        }

        return _Count * 4ul;
    }

    internal static unsafe NativeLayouts.SizeFr* IdentityFrRef(NativeLayouts.SizeFr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Loads the pointer stored at *_It and leaves the slot unchanged.
    /// </summary>
    internal static unsafe uint* DereferenceUintPtr(uint** _It)
    {
        return *_It;
    }

    internal static unsafe uint* IdentityUintPtr(uint* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Returns the stored chemo analyzer pointer and zeroes the slot, so the caller takes
    /// responsibility for it.
    /// </summary>
    internal static unsafe SolletraLib.ChemoAnalysis.IChemoAnalyzer* ReleaseChemoAnalyzer(NativeLayouts.pj* self)
    {
        long value = *(long*)self;
        *(long*)self = 0L;
        return (SolletraLib.ChemoAnalysis.IChemoAnalyzer*)value;
    }

    /// <summary>
    /// Returns the old analyzer pointer and stores the new one; the source of the new value is not
    /// cleared.
    /// </summary>
    internal static unsafe SolletraLib.ChemoAnalysis.IChemoAnalyzer* ExchangeChemoAnalyzer(SolletraLib.ChemoAnalysis.IChemoAnalyzer** _Val, SolletraLib.ChemoAnalysis.IChemoAnalyzer** _New_val)
    {
        SolletraLib.ChemoAnalysis.IChemoAnalyzer* oldValue = *_Val;
        *_Val = *_New_val;
        return oldValue;
    }

    internal static unsafe NativeLayouts.pz* CastPyToPz(NativeLayouts.py* self)
    {
        return (NativeLayouts.pz*)self;
    }

    /// <summary>
    /// Same read-then-zero release as ReleaseChemoAnalyzer, for the top analyzer slot.
    /// </summary>
    internal static unsafe SolletraLib.ChemoAnalysis.IChemoTopAnalyzer* ReleaseChemoTopAnalyzer(NativeLayouts.px* self)
    {
        long value = *(long*)self;
        *(long*)self = 0L;
        return (SolletraLib.ChemoAnalysis.IChemoTopAnalyzer*)value;
    }
}

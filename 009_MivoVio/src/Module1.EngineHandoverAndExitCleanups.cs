/*
 * Provides raw-pointer helpers around native imaging and analysis engines. Element accessors treat
 * the first 8 bytes of a container as its element base and index it with a fixed stride.
 * Allocation helpers refuse counts whose byte size would overflow a ulong, then route each request
 * by its size. Engine holders give up ownership either by reading and zeroing an 8-byte slot or by
 * swapping slots, and definitions and engines are released with sized deletes after any destroy
 * step. Exit cleanups are registered with _atexit_m, and numeric device codes map to managed
 * enums, with unsupported codes raising InteropException.
 */
using System;
using System.Runtime.InteropServices;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using VelveVo;
using SolletraLib.Imaging;
using SolletraLib.Neurites;
using SolletraLib.ScratchWound;
using SolletraLib.Spheroid;
using SolletraLib.SSA;
using SolletraLib.SubPopAnalysis;
using NativeLayouts;

internal partial class Module1
{
    /// <summary>
    /// Copies the wrappers from _First up to _Last into _Dest by calling jdm, with the deque
    /// reinterpreted as jdm's fe argument. jdm's returned pointer is dropped here, whereas
    /// CopyImageWrappersToEnd passes it back to the caller.
    /// </summary>
    internal static unsafe void CopyImageWrappers(NativeRecord05* deque, ConstFLRImageWrapper* _First, ConstFLRImageWrapper* _Last, ConstFLRImageWrapper* _Dest)
    {
        jdm(_First, _Last, _Dest, (fe*)deque);
    }

    internal static unsafe ConstFLRImageWrapper* CopyImageWrappersToEnd(NativeRecord05* deque, ConstFLRImageWrapper* _First, ConstFLRImageWrapper* _Last, ConstFLRImageWrapper* _Dest)
    {
        return jdm(_First, _Last, _Dest, (fe*)deque);
    }

    /// <summary>
    /// This is the largest count whose size at 64 bytes per wrapper still fits in a ulong:
    /// 288230376151711743 × 64 = 18446744073709551552, and one more element would pass 2^64 − 1.
    /// AllocateImageWrappers and GetImageWrapperAllocationSize check against the same bound.
    /// </summary>
    internal static unsafe ulong GetImageWrapperDequeMaxSize(NativeRecord05* deque)
    {
        return 288230376151711743ul;
    }

    /// <summary>
    /// Obtains raw storage for _Count 64-byte wrappers without initialising them. Counts above the
    /// bound are passed to fyz before the multiply, so byteCount cannot wrap. For example, 10
    /// wrappers need 640 bytes and go through AllocateMemoryBlock, while 100 wrappers need 6400
    /// bytes and go to gun.
    /// </summary>
    internal static unsafe ConstFLRImageWrapper* AllocateImageWrappers(fe* allocator, ulong _Count)
    {
        bool countTooLarge = _Count > 288230376151711743ul;
        if (countTooLarge)
        {
            fyz();
        }
        ulong byteCount = _Count * 64ul;
        void* result;
        bool isLargeBlock = byteCount >= 4096ul;
        if (isLargeBlock)
        {
            result = gun(byteCount);
        }
        else
        {
            // A zero count produces no allocation at all, so callers get null for an empty request
            // rather than a block.
            bool isEmpty = byteCount == 0ul;
            if (isEmpty)
            {
                result = null;
            }
            else
            {
                result = AllocateMemoryBlock(byteCount);
            }
        }
        return (ConstFLRImageWrapper*)result;
    }

    internal static unsafe fe* CastImageWrapperBase(fe* allocator)
    {
        return allocator;
    }

    internal static unsafe fe* ReinterpretImageWrapperDeque(NativeRecord05* deque)
    {
        return (fe*)(deque);
    }

    /// <summary>
    /// allocatorTag only selects this overload and is never read; the copy is the same jdm call
    /// that CopyImageWrappers makes.
    /// </summary>
    internal static unsafe void CopyImageWrappersWithAllocator(NativeRecord05* deque, ConstFLRImageWrapper* _First, ConstFLRImageWrapper* _Last, ConstFLRImageWrapper* _Dest, AllocatorTagAu allocatorTag)
    {
        jdm(_First, _Last, _Dest, (fe*)deque);
    }

    internal static unsafe ulong GetImageWrapperMaxCount(fe* allocator)
    {
        return 288230376151711743ul;
    }

    internal static unsafe fe* ReinterpretImageWrapperIterator(fx* iterator)
    {
        return (fe*)iterator;
    }

    internal static unsafe fe* IdentityImageWrapperBase(fe* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Dereferences the iterator slot to get the wrapper pointer it currently holds; _It itself is
    /// not checked for null.
    /// </summary>
    internal static unsafe ConstFLRImageWrapper* ReadImageWrapperAt(ConstFLRImageWrapper** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Returns the byte size for _Count wrappers at 64 bytes each, behind the same overflow guard
    /// as AllocateImageWrappers; for example, 3 gives 192.
    /// </summary>
    internal static ulong GetImageWrapperAllocationSize(ulong _Count)
    {
        bool countTooLarge = _Count > 288230376151711743ul;
        if (countTooLarge)
        {
            fyz();
        }
        return _Count * 64ul;
    }

    /// <summary>
    /// Passes jfe to _atexit_m as an unmanaged function pointer. jfe must therefore stay a static,
    /// parameterless, void method to match delegate*&lt;void&gt;.
    /// </summary>
    internal unsafe static void RegisterMovieEngineExitCleanup()
    {
        _atexit_m((delegate*<void>)(&jfe));
    }

    /// <summary>
    /// Calls hkb. Every Run…ExitCleanup method here has this same body, so the work done does not
    /// depend on which one is called.
    /// </summary>
    internal unsafe static void RunMovieEngineExitCleanup()
    {
        hkb();
    }


    internal unsafe static void RegisterColorMapExitCleanup()
    {
        _atexit_m((delegate*<void>)(&jgv));
    }

    internal unsafe static void RunColorMapExitCleanup()
    {
        hkb();
    }


    /// <summary>
    /// Maps objective codes 1, 2 and 3 to low, mid and high magnification. The ref parameter is
    /// only read.
    /// </summary>
    internal static ObjectiveType GetObjectiveType(ref ObjectiveMagnificationCode objective)
    {
        // Because the enum is cast to int, the switch matches on the underlying number. Any value
        // outside 1–3, such as 0 or 7, reaches the exception.
        int code = (int)objective;
        switch (code)
        {
            case 1:
                return ObjectiveType.OBJECTIVE_TYPE_LOW_MAG;
            case 2:
                return ObjectiveType.OBJECTIVE_TYPE_MID_MAG;
            case 3:
                return ObjectiveType.OBJECTIVE_TYPE_HIGH_MAG;
        }
        throw new InteropException(("Unsupported " + "ObjectiveType" + "."));
    }

    /// <summary>
    /// Returns one OpticalModule for each listed CubeTypeCode. A code without a case here,
    /// including an undefined numeric value, throws InteropException instead of returning a
    /// default, so a new cube type needs its own case.
    /// </summary>
    internal static OpticalModule GetOpticalModuleFromCube(ref CubeTypeCode cubeCode)
    {
        switch (cubeCode)
        {
            case CubeTypeCode.Phase:
                {
                    return OpticalModule.OpticalModule_Phase_Contrast;
                }
            case CubeTypeCode.A:
                {
                    return OpticalModule.OpticalModule_Brightfield;
                }
            case CubeTypeCode.B:
                {
                    return OpticalModule.OpticalModule_Green;
                }
            case CubeTypeCode.C:
                {
                    return OpticalModule.OpticalModule_Red;
                }
            case CubeTypeCode.D:
                {
                    return OpticalModule.OpticalModule_Orange;
                }
            case CubeTypeCode.E:
                {
                    return OpticalModule.OpticalModule_Garnet;
                }
            case CubeTypeCode.F:
                {
                    return OpticalModule.OpticalModule_Violet;
                }
            case CubeTypeCode.G:
                {
                    return OpticalModule.OpticalModule_Cyan;
                }
            case CubeTypeCode.H:
                {
                    return OpticalModule.OpticalModule_Aqua;
                }
            case CubeTypeCode.I:
                {
                    return OpticalModule.OpticalModule_Indigo;
                }
            case CubeTypeCode.J:
                {
                    return OpticalModule.OpticalModule_Yellow;
                }
        }
        throw new InteropException(("Unsupported " + "OpticalModule" + "."));
    }

    internal unsafe static void RegisterOpticsExitCleanup()
    {
        _atexit_m((delegate*<void>)(&jip));
    }

    internal unsafe static void RunOpticsExitCleanup()
    {
        hkb();
    }

    /// <summary>
    /// First runs the one-argument DestroyMovieRenderEngine overload, then frees the 192-byte
    /// object only when bit 0 of flags is set. Flags 1 or 3 free the object, while 0 or 2 only
    /// destroy it in place. The original address is returned in both cases and must not be
    /// dereferenced after a freeing call.
    /// </summary>
    internal unsafe static void* DestroyMovieRenderEngine(MovieRenderEngine* engine, uint flags)
    {
        DestroyMovieRenderEngine(engine);
        bool shouldFree = (flags & 1u) != 0u;
        if (shouldFree)
        {
            delete(engine, 192ul);
        }
        return engine;
    }

    /// <summary>
    /// _N counts 2-byte chars, so memmove receives _N × 2 bytes; moving 5 chars moves 10 bytes. The
    /// pointer memmove returns is cast back to char*.
    /// </summary>
    internal unsafe static char* wmemmove(char* _S1, char* _S2, ulong _N)
    {
        return (char*)memmove(_S1, _S2, _N * 2ul);
    }

    internal unsafe static void RegisterInteropExitCleanup()
    {
        _atexit_m((delegate*<void>)(&jke));
    }

    internal unsafe static void RunInteropExitCleanup()
    {
        hkb();
    }

    /// <summary>
    /// Wraps the result of gkf(message) in a new managed string and uses it as the exception
    /// message.
    /// </summary>
    internal unsafe static InteropException CreateInteropExceptionFromMessage(cm* message)
    {
        return new InteropException(new string(gkf(message)));
    }

    internal unsafe static void RegisterNeuritesExitCleanup()
    {
        _atexit_m((delegate*<void>)(&jlu));
    }

    internal unsafe static void RunNeuritesExitCleanup()
    {
        hkb();
    }

    internal unsafe static CNeuritesEngine** ReturnNeuritesEnginePointer(CNeuritesEngine** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Divides the area by micronsPerPixel twice, which means dividing by its square, working in
    /// double precision. Adding 0.5 before the uint cast rounds to the nearest whole number. For
    /// example, 100 and 2 give 100/2/2 = 25, plus 0.5 gives 25.5, which truncates to 25; 10 and 3
    /// give about 1.11 + 0.5, which becomes 1.
    /// </summary>
    internal static uint ConvertAreaToPixelCount(float areaInPixels, float micronsPerPixel)
    {
        // A zero, negative or NaN scale fails this test and yields 0, so no division by zero takes
        // place.
        bool hasScale = micronsPerPixel > 0f;
        uint result;
        if (hasScale)
        {
            result = (uint)((double)areaInPixels/ (double)micronsPerPixel/ micronsPerPixel + 0.5);
        }
        else
        {
            result = 0u;
        }
        return result;
    }

    /// <summary>
    /// MarshalAs U1 sends the bool to native callers as a single byte. The result is true only for
    /// CalibratedTransformation; every other type code gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDefaultColorRefinementType(ColorRefinementType type)
    {
        return type.TypeCode == ColorRefinementTypeCode.CalibratedTransformation;
    }

    internal unsafe static aqy* ReinterpretSharedPtrBase(aqx* source)
    {
        return (aqy*)source;
    }

    /// <summary>
    /// Moves ownership out of the holder: it reads the 8-byte engine pointer at the holder's start,
    /// zeroes that slot and returns the pointer. The holder is empty afterwards, so a second call
    /// returns null. TakeSpheroidEngine, TakeSpheroidInvasionEngine, TakeSSAAnalysisEngine,
    /// TakeSubPopAnalysisEngine and TakeSubPopGateEngine follow the same steps.
    /// </summary>
    internal unsafe static IOrganoidEngine* TakeOrganoidEngine(aqm* holder)
    {
        long engine = *(long*)holder;
        *(long*)holder = 0L;
        return (IOrganoidEngine*)engine;
    }

    /// <summary>
    /// The element address is the base pointer stored in the vector's first 8 bytes plus _Pos × 48;
    /// for example, _Pos 3 lands 144 bytes past the base. _Pos is not checked against the vector's
    /// size.
    /// </summary>
    internal unsafe static SpheroidBfObject* GetSpheroidBfObjectAt(NativeRecord12* vector, ulong _Pos)
    {
        return (SpheroidBfObject*)((long)(_Pos * 48ul) + *(long*)vector);
    }

    /// <summary>
    /// Writes *_New_val into *_Val and returns what *_Val held before. Unlike the Take methods,
    /// this leaves the source slot unchanged, so the same pointer ends up in both places. The other
    /// Swap…Engine methods work the same way.
    /// </summary>
    internal unsafe static IOrganoidEngine* SwapOrganoidEngine(IOrganoidEngine** _Val, IOrganoidEngine** _New_val)
    {
        long oldValue = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (IOrganoidEngine*)oldValue;
    }

    internal unsafe static void RegisterSpheroidExitCleanup()
    {
        _atexit_m((delegate*<void>)(&jnw));
    }

    internal unsafe static void RunSpheroidExitCleanup()
    {
        hkb();
    }

    internal unsafe static void RegisterScratchWoundExitCleanup()
    {
        _atexit_m((delegate*<void>)(&jpl));
    }

    internal unsafe static void RunScratchWoundExitCleanup()
    {
        hkb();
    }

    internal unsafe static CScratchWoundEngine** ReturnScratchWoundEnginePointer(CScratchWoundEngine** _Arg)
    {
        return _Arg;
    }

    internal unsafe static ISpheroidEngine* TakeSpheroidEngine(atg* holder)
    {
        long engine = *(long*)holder;
        *(long*)holder = 0L;
        return (ISpheroidEngine*)engine;
    }

    internal unsafe static ISpheroidEngine* SwapSpheroidEngine(ISpheroidEngine** _Val, ISpheroidEngine** _New_val)
    {
        long oldValue = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (ISpheroidEngine*)oldValue;
    }

    /// <summary>
    /// Frees the SpheroidBfDef held by owner with a 156-byte sized delete and skips a zero pointer.
    /// The owner slot is not cleared afterwards.
    /// </summary>
    internal unsafe static void ReleaseSpheroidBfBuffer(aqr* owner)
    {
        ulong pointer = (ulong)(*(long*)owner);
        bool hasPointer = pointer != 0ul;
        if (hasPointer)
        {
            delete((void*)pointer, 156ul);
        }
    }

    internal unsafe static atj* CastToSpheroidBfBase(ati* source)
    {
        return (atj*)source;
    }

    internal unsafe static arc* CastToSpheroidBfDefBase(arb* source)
    {
        return (arc*)source;
    }

    /// <summary>
    /// Uses the same 156-byte size as ReleaseSpheroidBfBuffer, but without its null test. deleter
    /// only selects this overload.
    /// </summary>
    internal unsafe static void DeleteSpheroidBfDef(arc* deleter, SpheroidBfDef* _Ptr)
    {
        delete(_Ptr, 156ul);
    }

    internal unsafe static ISpheroidInvasionEngine* TakeSpheroidInvasionEngine(atr* holder)
    {
        long engine = *(long*)holder;
        *(long*)holder = 0L;
        return (ISpheroidInvasionEngine*)engine;
    }

    internal unsafe static ISpheroidInvasionEngine* SwapSpheroidInvasionEngine(ISpheroidInvasionEngine** _Val, ISpheroidInvasionEngine** _New_val)
    {
        long oldValue = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (ISpheroidInvasionEngine*)oldValue;
    }

    /// <summary>
    /// Follows the same steps as ReleaseSpheroidBfBuffer, but the size is 284 bytes, matching
    /// DeleteSpheroidInvasionBfDef.
    /// </summary>
    internal unsafe static void ReleaseSpheroidInvasionBuffer(aqq* owner)
    {
        ulong pointer = (ulong)(*(long*)owner);
        bool hasPointer = pointer != 0ul;
        if (hasPointer)
        {
            delete((void*)pointer, 284ul);
        }
    }

    internal unsafe static atv* CastToSpheroidInvasionBase(atu* source)
    {
        return (atv*)source;
    }

    internal unsafe static ara* CastToSpheroidInvasionBfDefBase(aqz* source)
    {
        return (ara*)source;
    }

    internal unsafe static void DeleteSpheroidInvasionBfDef(ara* deleter, SpheroidInvasionBfDef* _Ptr)
    {
        delete(_Ptr, 284ul);
    }

    internal unsafe static ISSAAnalysisEngine* TakeSSAAnalysisEngine(aud* holder)
    {
        long engine = *(long*)holder;
        *(long*)holder = 0L;
        return (ISSAAnalysisEngine*)engine;
    }

    /// <summary>
    /// Uses a 72-byte stride, so _Pos 2 resolves to base + 144. There is no bounds check.
    /// </summary>
    internal unsafe static SSAObject* GetSSAObjectAt(NativeRecord11* vector, ulong _Pos)
    {
        return (SSAObject*)((long)(_Pos * 72ul) + *(long*)vector);
    }

    /// <summary>
    /// Uses a 4-byte float stride; GetFloatAtIndex computes exactly the same address.
    /// </summary>
    internal unsafe static float* GetFloatAt(FloatBufferQl* vector, ulong _Pos)
    {
        return (float*)((long)(_Pos * 4ul) + *(long*)vector);
    }

    /// <summary>
    /// Uses a 56-byte stride, matching AllocateImageBz; _Pos 4 resolves to base + 224.
    /// </summary>
    internal unsafe static ImagingBlock56B* GetImageBzAt(NativeRecord08* container, ulong _Pos)
    {
        return (ImagingBlock56B*)((long)(_Pos * 56ul) + *(long*)container);
    }

    internal unsafe static void AppendImageBz(NativeRecord08* container, ImagingBlock56B* _Val)
    {
        jqv(container, _Val);
    }

    internal unsafe static void ClearImageBzContainer(NativeRecord08* container)
    {
        jrc(container);
    }

    internal unsafe static ff* CastToImageBzFf(NativeRecord08* container)
    {
        return (ff*)container;
    }

    internal unsafe static void EraseImageBzRange(NativeRecord08* container, ImagingBlock56B* _First, ImagingBlock56B* _Last)
    {
    }

    internal unsafe static ff* CastToImageBzFfFromFz(fz* source)
    {
        return (ff*)source;
    }

    internal unsafe static ISSAAnalysisEngine* SwapSSAAnalysisEngine(ISSAAnalysisEngine** _Val, ISSAAnalysisEngine** _New_val)
    {
        long oldValue = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (ISSAAnalysisEngine*)oldValue;
    }

    internal unsafe static ImagingBlock56B* IdentityImageBzArg(ImagingBlock56B* _Arg)
    {
        return _Arg;
    }

    internal unsafe static ImagingBlock56B* IdentityImageBzRef(ImagingBlock56B* _Arg)
    {
        return _Arg;
    }

    internal unsafe static ImagingBlock56B* IdentityImageBzPtr(ImagingBlock56B* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void FillImageBzRange(ff* allocator, ImagingBlock56B* _Ptr, ImagingBlock56B* last)
    {
        gbi(_Ptr, last, 1);
    }

    internal unsafe static NativeRecord08* IdentityImageBzDeque(NativeRecord08* _Val)
    {
        return _Val;
    }

    internal unsafe static ff* IdentityImageBzFf(ff* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void NoOpImageBzFfPair(ff* _Left, ff* _Right)
    {
    }

    internal unsafe static float* GetFloatAtIndex(FloatBufferQl* vector, ulong _Pos)
    {
        return (float*)((long)(_Pos * 4ul) + *(long*)vector);
    }

    /// <summary>
    /// Delegates the range copy to jsk, with the container reinterpreted as jsk's ff argument. The
    /// ToEnd and WithAllocator variants make the same call, and only this one drops jsk's returned
    /// pointer.
    /// </summary>
    internal unsafe static void CopyImageBzRange(NativeRecord08* container, ImagingBlock56B* _First, ImagingBlock56B* _Last, ImagingBlock56B* _Dest)
    {
        jsk(_First, _Last, _Dest, (ff*)container);
    }

    internal unsafe static ImagingBlock56B* CopyImageBzRangeToEnd(NativeRecord08* container, ImagingBlock56B* _First, ImagingBlock56B* _Last, ImagingBlock56B* _Dest)
    {
        return jsk(_First, _Last, _Dest, (ff*)container);
    }

    /// <summary>
    /// 329406144173384850 × 56 = 18446744073709551600, which still fits in a ulong, and one more
    /// element would overflow. This is therefore the largest count of 56-byte blocks whose byte
    /// size fits.
    /// </summary>
    internal unsafe static ulong GetImageBzMaxCount(NativeRecord08* container)
    {
        return 329406144173384850ul;
    }

    /// <summary>
    /// Follows the same scheme as AllocateImageWrappers with 56-byte elements. 73 blocks need 4088
    /// bytes and go through AllocateMemoryBlock, 74 blocks need 4144 bytes and cross the 4096
    /// threshold to gun, and 0 returns null.
    /// </summary>
    internal unsafe static ImagingBlock56B* AllocateImageBz(ff* allocator, ulong _Count)
    {
        bool countTooLarge = _Count > 329406144173384850ul;
        if (countTooLarge)
        {
            fyz();
        }
        ulong byteCount = _Count * 56ul;
        void* result;
        bool isLargeBlock = byteCount >= 4096ul;
        if (isLargeBlock)
        {
            result = gun(byteCount);
        }
        else
        {
            bool isEmpty = byteCount == 0ul;
            if (isEmpty)
            {
                result = null;
            }
            else
            {
                result = AllocateMemoryBlock(byteCount);
            }
        }
        return (ImagingBlock56B*)result;
    }

    internal unsafe static ff* IdentityImageBzFfBase(ff* allocator)
    {
        return allocator;
    }

    internal unsafe static ff* CastToImageBzFfFromDr(NativeRecord08* container)
    {
        return (ff*)(container);
    }

    internal unsafe static void CopyImageBzRangeWithAllocator(NativeRecord08* container, ImagingBlock56B* _First, ImagingBlock56B* _Last, ImagingBlock56B* _Dest, AllocatorTagAu allocatorTag)
    {
        // allocatorTag is never read; the call matches CopyImageBzRange.
        jsk(_First, _Last, _Dest, (ff*)container);
    }

    internal unsafe static ulong GetImageBzMaxCountFf(ff* allocator)
    {
        return 329406144173384850ul;
    }

    internal unsafe static ff* CastToImageBzFfFromFzAlt(fz* source)
    {
        return (ff*)source;
    }

    internal unsafe static ff* IdentityImageBzFfArg(ff* _Arg)
    {
        return _Arg;
    }

    internal unsafe static ImagingBlock56B* ReadImageBzIteratorAt(ImagingBlock56B** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Returns the byte size at 56 bytes per block, behind the same overflow guard as
    /// AllocateImageBz; for example, 10 gives 560.
    /// </summary>
    internal static ulong GetImageBzAllocationSize(ulong _Count)
    {
        bool countTooLarge = _Count > 329406144173384850ul;
        if (countTooLarge)
        {
            fyz();
        }
        return _Count * 56ul;
    }

    internal unsafe static aup* CastToAup(auo* source)
    {
        return (aup*)source;
    }

    internal unsafe static void RegisterStripedBlendExitCleanup()
    {
        _atexit_m((delegate*<void>)(&juj));
    }

    internal unsafe static void RunStripedBlendExitCleanup()
    {
        hkb();
    }

    /// <summary>
    /// Mirrors DestroyMovieRenderEngine: the one-argument overload destroys the engine, bit 0 of
    /// flags frees its 144 bytes, and the original address is returned either way.
    /// </summary>
    internal unsafe static void* DestroyStripedImageBlendEngine(CStripedImageBlendEngine* engine, uint flags)
    {
        DestroyStripedImageBlendEngine(engine);
        bool shouldFree = (flags & 1u) != 0u;
        if (shouldFree)
        {
            delete(engine, 144ul);
        }
        return engine;
    }

    internal unsafe static ISubPopAnalysisEngine* TakeSubPopAnalysisEngine(avy* holder)
    {
        long engine = *(long*)holder;
        *(long*)holder = 0L;
        return (ISubPopAnalysisEngine*)engine;
    }

    internal unsafe static ISubPopAnalysisEngine* SwapSubPopAnalysisEngine(ISubPopAnalysisEngine** _Val, ISubPopAnalysisEngine** _New_val)
    {
        long oldValue = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (ISubPopAnalysisEngine*)oldValue;
    }

    /// <summary>
    /// Frees the SubPopSegEngineDef with a 172-byte sized delete when the stored pointer is
    /// non-zero. The owner slot is left holding the old address.
    /// </summary>
    internal unsafe static void ReleaseSubPopSegBuffer(awa* owner)
    {
        ulong pointer = (ulong)(*(long*)owner);
        bool hasPointer = pointer != 0ul;
        if (hasPointer)
        {
            delete((void*)pointer, 172ul);
        }
    }

    internal unsafe static awg* CastToSubPopSegBase(awf* source)
    {
        return (awg*)source;
    }

    internal unsafe static awi* CastToSubPopSegDefBase(awh* source)
    {
        return (awi*)source;
    }

    /// <summary>
    /// Uses the 172-byte size that ReleaseSubPopSegBuffer uses, but with no null test.
    /// </summary>
    internal unsafe static void DeleteSubPopSegEngineDef(awi* deleter, SubPopSegEngineDef* _Ptr)
    {
        delete(_Ptr, 172ul);
    }

    internal unsafe static SubPopSegEngineDef* IdentitySubPopSegEngineDef(SubPopSegEngineDef* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes _Ptr as the raw 8-byte value at the start of owner and returns owner. The slot's
    /// previous contents are not read.
    /// </summary>
    internal unsafe static awa* AssignSubPopSegEngineDef(awa* owner, SubPopSegEngineDef* _Ptr)
    {
        *(long*)owner = (long)_Ptr;
        return owner;
    }

    /// <summary>
    /// The tag only selects this overload; the pair's first 8 bytes receive the pointer read from
    /// *value.
    /// </summary>
    internal unsafe static awh* ConstructSubPopSegEngineDef(awh* pair, _Zero_then_variadic_args_t tag, SubPopSegEngineDef** value)
    {
        *(long*)pair = *(long*)value;
        return pair;
    }

    internal unsafe static SubPopSegEngineDef** IdentitySubPopSegEngineDefPtr(SubPopSegEngineDef** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Uses a 24-byte stride, the same size DeleteSubPopAwlScalar frees for one NativeRecord21;
    /// _Pos 2 resolves to base + 48.
    /// </summary>
    internal unsafe static NativeRecord21* GetSubPopAwlAt(NativeRecord28* vector, ulong _Pos)
    {
        return (NativeRecord21*)((long)(_Pos * 24ul) + *(long*)vector);
    }

    internal unsafe static void ClearSubPopAwk(NativeRecord28* vector)
    {
        jvr(vector);
    }

    /// <summary>
    /// Uses an 8-byte stride, so _Pos 5 resolves to base + 40.
    /// </summary>
    internal unsafe static awm* GetSubPopAwmAt(NativeRecord21* vector, ulong _Pos)
    {
        return (awm*)((long)(_Pos * 8ul) + *(long*)vector);
    }

    internal unsafe static void ClearSubPopAwl(NativeRecord21* vector)
    {
        jvs(vector);
    }

    internal unsafe static awn* IdentitySubPopAwn(awn* allocator)
    {
        return allocator;
    }

    internal unsafe static ISubPopGateEngine* TakeSubPopGateEngine(awj* holder)
    {
        long engine = *(long*)holder;
        *(long*)holder = 0L;
        return (ISubPopGateEngine*)engine;
    }

    /// <summary>
    /// Uses a 64-byte stride, matching the element size in AllocateSubPopObjects; _Pos 3 resolves
    /// to base + 192.
    /// </summary>
    internal unsafe static SubPopObject* GetSubPopObjectAt(NativeRecord14* vector, ulong _Pos)
    {
        return (SubPopObject*)((long)(_Pos * 64ul) + *(long*)vector);
    }

    internal unsafe static void ClearSubPopObjects(NativeRecord14* vector)
    {
        jvu(vector);
    }

    internal unsafe static fd* CastToSubPopFd(NativeRecord14* vector)
    {
        return (fd*)vector;
    }

    internal unsafe static awp* CastToSubPopAwp(NativeRecord28* vector)
    {
        return (awp*)vector;
    }

    internal unsafe static awn* CastToSubPopAwn(NativeRecord21* vector)
    {
        return (awn*)vector;
    }

    internal unsafe static void EraseSubPopAwmRange(NativeRecord21* vector, awm* _First, awm* _Last)
    {
    }

    internal unsafe static fd* CastToSubPopFdFromFv(fv* source)
    {
        return (fd*)source;
    }

    internal unsafe static void EraseSubPopObjectRange(NativeRecord14* vector, SubPopObject* _First, SubPopObject* _Last)
    {
    }

    internal unsafe static awp* CastToSubPopAwpFromAwq(awq* source)
    {
        return (awp*)source;
    }

    internal unsafe static awn* CastToSubPopAwnFromAwr(awr* source)
    {
        return (awn*)source;
    }

    internal unsafe static ISubPopGateEngine* SwapSubPopGateEngine(ISubPopGateEngine** _Val, ISubPopGateEngine** _New_val)
    {
        long oldValue = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (ISubPopGateEngine*)oldValue;
    }

    internal unsafe static fd* IdentitySubPopFd(fd* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DestroySubPopAwmRange(awm* _First, awm* _Last, awn* _Al)
    {
    }

    internal unsafe static void DestroySubPopObjectRange(SubPopObject* _First, SubPopObject* _Last, fd* _Al)
    {
    }

    /// <summary>
    /// Unlike the other Release methods, a non-zero pointer here goes to jvs rather than delete,
    /// and this method frees no memory.
    /// </summary>
    internal unsafe static void ReleaseSubPopAwsBuffer(NativeBlock8N11* owner)
    {
        ulong pointer = (ulong)(*(long*)owner);
        bool hasPointer = pointer != 0ul;
        if (hasPointer)
        {
            jvs((NativeRecord21*)pointer);
        }
    }

    internal unsafe static awp* IdentitySubPopAwp(awp* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// 2305843009213693951 is the largest count of 8-byte elements whose byte size fits a ulong,
    /// and GetSubPopAwlMaxCount and AllocateSubPopAwm use the same value. Larger capacities go to
    /// jxh before jxi is asked to reserve.
    /// </summary>
    internal unsafe static void ReserveSubPopAwl(NativeRecord21* vector, ulong _Newcapacity)
    {
        bool capacityTooLarge = _Newcapacity > 2305843009213693951ul;
        if (capacityTooLarge)
        {
            jxh();
        }
        jxi(vector, _Newcapacity);
    }

    /// <summary>
    /// The vector is reinterpreted as jxv's awn argument. The tag is not read and only selects this
    /// overload; jxv's result is returned unchanged.
    /// </summary>
    internal unsafe static awm* UninitValueInitSubPopAwm(NativeRecord21* vector, awm* _Dest, ulong _Count, _Value_init_tag tag)
    {
        return jxv(_Dest, _Count, (awn*)vector);
    }

    internal unsafe static void EraseSubPopObjectRangeFromCn(NativeRecord14* vector, SubPopObject* _First, SubPopObject* _Last)
    {
    }

    /// <summary>
    /// Mirrors UninitValueInitSubPopAwm for SubPopObject, passing the vector to jxw as an fd.
    /// </summary>
    internal unsafe static SubPopObject* UninitValueInitSubPopObjects(NativeRecord14* vector, SubPopObject* _Dest, ulong _Count, _Value_init_tag tag)
    {
        return jxw(_Dest, _Count, (fd*)vector);
    }

    internal unsafe static fd* IdentitySubPopFdPtr(fd* allocator)
    {
        return allocator;
    }

    internal unsafe static ulong GetSubPopAwlMaxCount(NativeRecord21* vector)
    {
        return 2305843009213693951ul;
    }

    internal unsafe static awn* CastToSubPopAwnFromAwl(NativeRecord21* vector)
    {
        return (awn*)(vector);
    }

    internal unsafe static ulong GetSubPopAwnMaxCount(awn* allocator)
    {
        return 2305843009213693951ul;
    }

    /// <summary>
    /// Uses 8-byte elements: 511 elements need 4088 bytes and go through AllocateMemoryBlock, 512
    /// elements need exactly 4096 bytes and go to gun, and 0 returns null.
    /// </summary>
    internal unsafe static awm* AllocateSubPopAwm(awn* allocator, ulong _Count)
    {
        bool countTooLarge = _Count > 2305843009213693951ul;
        if (countTooLarge)
        {
            fyz();
        }
        ulong byteCount = _Count * 8ul;
        void* result;
        bool isLargeBlock = byteCount >= 4096ul;
        if (isLargeBlock)
        {
            result = gun(byteCount);
        }
        else
        {
            bool isEmpty = byteCount == 0ul;
            if (isEmpty)
            {
                result = null;
            }
            else
            {
                result = AllocateMemoryBlock(byteCount);
            }
        }
        return (awm*)result;
    }

    internal unsafe static awn* CastToSubPopAwnFromAwrAlt(awr* source)
    {
        return (awn*)(source);
    }

    internal unsafe static float* IdentityFloatPtr(float* _Arg)
    {
        return _Arg;
    }

    internal unsafe static float* IdentityFloatPtrAlt(float* _Arg)
    {
        return _Arg;
    }

    internal unsafe static awn* IdentitySubPopAwnArg(awn* _Arg)
    {
        return _Arg;
    }

    internal unsafe static fd* IdentitySubPopFdArg(fd* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeRecord21* IdentitySubPopAwlPtr(NativeRecord21* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void ReleaseSubPopAwlBuffer(awp* allocator, NativeRecord21* _Ptr)
    {
        jvs(_Ptr);
    }

    /// <summary>
    /// Runs jvs before the optional free, so that cleanup happens even when bit 0 of flags is clear
    /// and the 24 bytes are kept. The address is returned either way.
    /// </summary>
    internal unsafe static void* DeleteSubPopAwlScalar(NativeRecord21* vector, uint flags)
    {
        jvs(vector);
        bool shouldFree = (flags & 1u) != 0u;
        if (shouldFree)
        {
            delete(vector, 24ul);
        }
        return vector;
    }

    internal unsafe static void NoOpHh(NativeBlock24N38* block)
    {
    }

    internal unsafe static void NoOpAwx(NativeBlock24N41* block)
    {
    }

    /// <summary>
    /// Delegates the copy to jyp with the vector as jyp's fd argument;
    /// CopySubPopObjectRangeWithAllocator ignores its bd tag and makes the same call.
    /// </summary>
    internal unsafe static void CopySubPopObjectRange(NativeRecord14* vector, SubPopObject* _First, SubPopObject* _Last, SubPopObject* _Dest)
    {
        jyp(_First, _Last, _Dest, (fd*)vector);
    }

    internal unsafe static ulong GetSubPopObjectMaxCount(NativeRecord14* vector)
    {
        return 288230376151711743ul;
    }

    /// <summary>
    /// Uses 64-byte objects under the same bound as AllocateImageWrappers. 63 objects need 4032
    /// bytes and go through AllocateMemoryBlock, 64 objects need 4096 bytes and go to gun, and 0
    /// returns null.
    /// </summary>
    internal unsafe static SubPopObject* AllocateSubPopObjects(fd* allocator, ulong _Count)
    {
        bool countTooLarge = _Count > 288230376151711743ul;
        if (countTooLarge)
        {
            fyz();
        }
        ulong byteCount = _Count * 64ul;
        void* result;
        bool isLargeBlock = byteCount >= 4096ul;
        if (isLargeBlock)
        {
            result = gun(byteCount);
        }
        else
        {
            bool isEmpty = byteCount == 0ul;
            if (isEmpty)
            {
                result = null;
            }
            else
            {
                result = AllocateMemoryBlock(byteCount);
            }
        }
        return (SubPopObject*)result;
    }

    internal unsafe static fd* CastToSubPopFdFromCn(NativeRecord14* vector)
    {
        return (fd*)(vector);
    }

    internal unsafe static void CopySubPopObjectRangeWithAllocator(NativeRecord14* vector, SubPopObject* _First, SubPopObject* _Last, SubPopObject* _Dest, bd allocatorTag)
    {
        jyp(_First, _Last, _Dest, (fd*)vector);
    }

    internal unsafe static ulong GetSubPopObjectMaxCountFd(fd* allocator)
    {
        return 288230376151711743ul;
    }

    internal unsafe static fd* CastToSubPopFdFromFvAlt(fv* source)
    {
        return (fd*)source;
    }

    internal unsafe static SubPopObject* ReadSubPopObjectAt(SubPopObject** _It)
    {
        return *_It;
    }

    internal unsafe static awm* IdentitySubPopAwm(awm* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static SubPopObject* IdentitySubPopObjectPtr(SubPopObject* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Cleanup for a single object is gaa(_Ptr), while the range overload passes both ends to gaa.
    /// The allocator argument is not used by either.
    /// </summary>
    internal unsafe static void DestroySubPopObjectAt(fd* allocator, SubPopObject* _Ptr)
    {
        gaa(_Ptr);
    }

    internal unsafe static SubPopObject* IdentitySubPopObjectArg(SubPopObject* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DestroySubPopObjectRangeAt(fd* allocator, SubPopObject* _Ptr, SubPopObject* last)
    {
        gaa(_Ptr, last);
    }

    internal unsafe static axa* CastToAxa(awz* source)
    {
        return (axa*)source;
    }

    /// <summary>
    /// Converts the 1-based codes 1, 2 and 3 into 0-based positions 0, 1 and 2, so code 3 gives
    /// position 2. Any other code throws, which means every returned position is below 3.
    /// </summary>
    internal static ulong GetColorChannelPosition(ref ColorChannelTypeCode posCode)
    {
        int code = (int)posCode;
        switch (code)
        {
            case 1:
                return 0ul;
            case 2:
                return 1ul;
            case 3:
                return 2ul;
        }
        throw new InteropException(("Unsupported " + "ColorPositionCode" + "."));
    }
}

/*
 * Backs native container and ATL helpers with flat pointer code. Typed allocators cap the element
 * count so the byte size cannot wrap, send requests of 4096 bytes or more and smaller non-zero
 * ones to different allocation calls, and return null for zero; the matching Free* helpers release
 * storage only when a block's first field is set. Iterator helpers keep one address in a block's
 * first 8 bytes, step it by a fixed byte stride and compare raw addresses. Try* arithmetic helpers
 * report overflow as an HRESULT and write their result only on success. The handle, BSTR,
 * string-pointer and GCHandle helpers move or copy ownership by reading, nulling or rewriting a
 * single pointer slot.
 */
using SolletraLib.DeepView;
using NativeLayouts;

internal partial class Module1
{
    /// <summary>
    /// Both arguments are pointer-to-pointer slots; the slot at _New_val is read but not cleared,
    /// so after the call both slots hold the same pointer.
    /// </summary>
    internal static unsafe SolletraLib.ChemoAnalysis.IChemoTopAnalyzer* ExchangePointer(SolletraLib.ChemoAnalysis.IChemoTopAnalyzer** _Val, SolletraLib.ChemoAnalysis.IChemoTopAnalyzer** _New_val)
    {
        // Returns the old pointer after storing the new one; no reference count is changed.
        var _Ptr = *_Val;
        *_Val = *_New_val;
        return _Ptr;
    }

    /// <summary>
    /// Returns its argument unchanged; no cap or rounding is applied to the length.
    /// </summary>
    internal static ulong IdentityLength(ulong _Len)
    {
        return _Len;
    }

    /// <summary>
    /// Releases the contents through hem only; the 24-byte block itself stays allocated, unlike
    /// ReleaseBlock with bit 0 of its flags set.
    /// </summary>
    internal static unsafe void ReleaseStorage(FloatBufferQl* self)
    {
        hem(self);
    }

    /// <summary>
    /// Returns self unchanged, as the other pass-through and Forward* helpers here do with their
    /// argument.
    /// </summary>
    internal static unsafe qq* PassThroughIterator(qq* self)
    {
        return self;
    }

    /// <summary>
    /// Same pattern for NativeRecord27 through hen; FreeIfAllocated reaches hen the same way after
    /// its null check.
    /// </summary>
    internal static unsafe void ReleaseVectorStorage(NativeRecord27* self)
    {
        hen(self);
    }

    internal static unsafe qs* PassThroughVectorBase(qs* self)
    {
        return self;
    }

    /// <summary>
    /// Reads the first pointer-sized field of self as a float pointer; nothing beyond that field is
    /// read.
    /// </summary>
    internal static unsafe float* ReadFloatPointer(qm* self)
    {
        var first = *(float**)self;
        return first;
    }

    /// <summary>
    /// Same first-field read, typed as a FloatBufferQl pointer.
    /// </summary>
    internal static unsafe FloatBufferQl* ReadBufferPointer(qk* self)
    {
        var first = *(FloatBufferQl**)self;
        return first;
    }

    /// <summary>
    /// Reinterprets the address only; the pointed-to bytes are neither read nor changed. The other
    /// Cast* helpers follow the same rule.
    /// </summary>
    internal static unsafe qq* CastBufferToIterator(FloatBufferQl* self)
    {
        return (qq*)self;
    }

    internal static unsafe void ResetRange(FloatBufferQl* self, float* _First, float* _Last)
    {
    }

    internal static unsafe qs* CastToVectorBase(NativeRecord27* self)
    {
        return (qs*)self;
    }

    internal static unsafe qq* CastToIteratorProxy(qt* self)
    {
        return (qq*)self;
    }

    internal static unsafe qs* CastToVectorProxy(qu* self)
    {
        return (qs*)self;
    }

    /// <summary>
    /// The floats in the range are left as they are, and the allocator argument is not used.
    /// </summary>
    internal static unsafe void DestroyFloatRange(float* _First, float* _Last, qq* _Al)
    { }

    internal static unsafe void FreeIfAllocated(NativeBlock8N14* self)
    {
        // The first field holds the storage pointer; release happens only when it is set, so an
        // empty block is a no-op.
        ulong pointer = (ulong)(*(long*)self);
        if (pointer != 0)
        {
            hen((NativeRecord27*)pointer);
        }
    }

    /// <summary>
    /// Same null-guarded release as FreeIfAllocated, but for a FloatBufferQl slot, through hem.
    /// </summary>
    internal static unsafe void FreeBlockIfAllocated(NativeBlock8N10* self)
    {
        ulong pointer = (ulong)(*(long*)self);
        if (pointer != 0)
        {
            hem((FloatBufferQl*)pointer);
        }
    }

    internal static unsafe void ReserveBuffer(FloatBufferQl* self, ulong _Newcapacity)
    {
        // The capacity limit equals MaxBufferSize; a larger request is rejected before any
        // reallocation takes place.
        if (_Newcapacity > 4611686018427387903UL)
        {
            hfi();
        }
        hfj(self, _Newcapacity);
    }

    internal static unsafe void ReserveVector(NativeRecord27* self, ulong _Newcapacity)
    {
        // The limit equals MaxVectorSize; the vector holds 24-byte elements.
        if (_Newcapacity > 768614336404564650UL)
        {
            hfl();
        }
        hfm(self, _Newcapacity);
    }

    /// <summary>
    /// The value ignores self and matches the caps in ReserveBuffer, MaxIteratorSize and
    /// AllocateFloats, so all four agree on one limit.
    /// </summary>
    internal static unsafe ulong MaxBufferSize(FloatBufferQl* self)
    {
        return 4611686018427387903UL;
    }

    /// <summary>
    /// Same fixed cap as ReserveVector, MaxVectorBaseSize, AllocateBuffers and
    /// AllocateHistogramSpecs.
    /// </summary>
    internal static unsafe ulong MaxVectorSize(NativeRecord27* self)
    {
        return 768614336404564650UL;
    }

    internal static unsafe qq* CastBufferToProxy(FloatBufferQl* self)
    {
        return (qq*)self;
    }

    internal static unsafe ulong MaxIteratorSize(qq* allocator)
    {
        return 4611686018427387903UL;
    }

    internal static unsafe float* AllocateFloats(qq* self, ulong _Count)
    {
        // The count limit is the largest element count whose byte size, at 4 bytes per float,
        // still fits in 64 bits, so the multiplication below cannot wrap.
        if (_Count > 4611686018427387903UL)
        {
            // fyz is called on an over-large count before the multiplication is formed.
            fyz();
        }
        // For example, 1000 floats give 4000 bytes and use the ordinary path, while 1024 give
        // exactly 4096 and use the large-block path.
        ulong byteCount = _Count * 4UL;
        void* memory;
        // Requests of 4096 bytes or more take the large-block allocation path and smaller ones the
        // ordinary one; a zero count yields null instead of a zero-size allocation.
        if (byteCount >= 4096UL)
        {
            memory = gun(byteCount);
        }
        else if (byteCount != 0)
        {
            memory = AllocateMemoryBlock(byteCount);
        }
        else
        {
            memory = null;
        }
        return (float*)(memory);
    }

    internal static unsafe qs* CastVectorToBase(NativeRecord27* self)
    {
        return (qs*)self;
    }

    internal static unsafe ulong MaxVectorBaseSize(qs* allocator)
    {
        return 768614336404564650UL;
    }

    internal static unsafe FloatBufferQl* AllocateBuffers(qs* self, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
        {
            fyz();
        }
        // Each buffer element occupies 24 bytes, so the count cap keeps the byte size within 64
        // bits.
        ulong byteCount = _Count * 24UL;
        void* memory;
        // With 24-byte elements, 170 buffers need 4080 bytes and use the ordinary path, while 171
        // need 4104 and use the large-block path.
        if (byteCount >= 4096UL)
        {
            memory = gun(byteCount);
        }
        else if (byteCount != 0)
        {
            memory = AllocateMemoryBlock(byteCount);
        }
        else
        {
            memory = null;
        }
        return (FloatBufferQl*)(memory);
    }

    internal static unsafe qq* CastIteratorProxyAlt(qt* self)
    {
        return (qq*)self;
    }

    internal static unsafe qs* CastVectorProxy(qu* self)
    {
        return (qs*)self;
    }

    internal static unsafe qq* ForwardIterator(qq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe qs* ForwardVectorBase(qs* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// self is passed on, reinterpreted as the allocator view, and the pointer hge returns is
    /// returned unchanged.
    /// </summary>
    internal static unsafe FloatBufferQl* CopyBufferRange(NativeRecord27* self, FloatBufferQl* _First, FloatBufferQl* _Last, FloatBufferQl* _Dest)
    {
        return hge(_First, _Last, _Dest, (qs*)self);
    }

    internal static unsafe FloatBufferQl* ForwardBuffer(FloatBufferQl* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The allocator argument is not used; the element's contents go to hem, and its storage is not
    /// freed here.
    /// </summary>
    internal static unsafe void ReleaseBufferNode(qs* allocator, FloatBufferQl* _Ptr)
    {
        hem(_Ptr);
    }

    /// <summary>
    /// hem runs first on the contents, and bit 0 of flags then decides whether the 24-byte block is
    /// also handed to delete. self is returned in both cases, so after bit 0 was set the returned
    /// address no longer points to live storage.
    /// </summary>
    internal static unsafe void* ReleaseBlock(FloatBufferQl* self, uint flags)
    {
        hem(self);
        if ((flags & 1) != 0)
        {
            delete(self, 24);
        }
        return self;
    }

    /// <summary>
    /// The Read* helpers return the pointer stored at the iterator slot without advancing it.
    /// </summary>
    internal static unsafe FloatBufferQl* ReadBufferIterator(FloatBufferQl** _It)
    {
        return *_It;
    }

    internal static unsafe float* ReadFloatIterator(float** _It)
    {
        return *_It;
    }

    internal static unsafe float* ForwardFloatPointer(float* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe FloatBufferQl* ForwardBufferPointer(FloatBufferQl* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The element at _Ptr is built from source by hed; the allocator argument is not used, so no
    /// allocation happens here.
    /// </summary>
    internal static unsafe void ConstructBufferElement(qs* allocator, FloatBufferQl* _Ptr, FloatBufferQl* source)
    {
        hed(_Ptr, source);
    }

    /// <summary>
    /// Returns self; _Al is not read.
    /// </summary>
    internal static unsafe qq* ForwardAllocatorIterator(qq* self, qq* _Al)
    {
        return self;
    }

    internal static unsafe qq* ForwardIteratorArg(qq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe float* ReadFloatIteratorValue(float** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Neither argument is read, and self is left as it was.
    /// </summary>
    internal static unsafe void NoOpIteratorBase(_Iterator_base0* self, void* container)
    { }

    internal static int HRESULT_FROM_WIN32(uint x)
    {
        // A positive Win32 code is mapped into the FACILITY_WIN32 HRESULT range: the low 16 bits
        // are kept and 0x80070000 is set, so 5 becomes 0x80070005. Zero and values already
        // negative as an int pass through unchanged, so an existing HRESULT is not wrapped twice.
        uint result;
        if ((int)(x) <= 0)
        {
            // Zero stays 0, which callers of an HRESULT read as success.
            result = x;
        }
        else
        {
            // For example, 0x12345 keeps only 0x2345 and becomes 0x80072345, so the bits above the
            // low 16 are dropped.
            result = x & 65535 | 2147942400;
        }
        return (int)(result);
    }

    internal static unsafe int TryMultiplyUInt32(uint* piResult, uint iLeft, uint iRight)
    {
        // The product is formed in 64 bits so an overflow of 32 bits is detected rather than
        // wrapped; on overflow the result pointer is left untouched.
        ulong product = (ulong)iLeft * (ulong)iRight;
        // For example, 65536 x 65536 is 2^32 and is rejected, while 65535 x 65537 is exactly
        // 0xFFFFFFFF and is stored.
        if (product > 0xffffffffUL)
        {
            // This is the arithmetic-overflow HRESULT shared by every Try* helper here; callers
            // must check it before reading the result.
            return -2147024362;
        }
        *piResult = (uint)(product);
        // Zero signals success and means the result was written.
        return 0;
    }

    /// <summary>
    /// No exception arguments are passed: the count is 0 and the argument array is null.
    /// </summary>
    internal static unsafe void RaiseSehException(uint dwExceptionCode, uint dwExceptionFlags)
    {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0, null);
    }

    /// <summary>
    /// The HRESULT is written into the first 4 bytes of the exception object, and self is returned
    /// so the call can be chained.
    /// </summary>
    internal static unsafe ATL.CAtlException* SetAtlExceptionHResult(ATL.CAtlException* self, int hr)
    {
        *(int*)(self) = hr;
        return self;
    }

    internal static unsafe void InitializeCriticalSectionNoOp(ATL.CComCriticalSection* self)
    { }

    internal static unsafe int TryInitializeCriticalSection(ATL.CComCriticalSection* self)
    {
        int hr = 0;
        uint error;
        // A zero return from the initializer means failure; the last error is then converted with
        // the same Win32-to-HRESULT rule as HRESULT_FROM_WIN32, and 0 is returned on success.
        if (klj((_RTL_CRITICAL_SECTION*)(self), 0, 0) == 0)
        {
            error = GetLastError();
            uint code;
            // For example, a last error of 2 yields 0x80070002.
            if ((int)(error) <= 0)
            {
                code = error;
            }
            else
            {
                code = error & 65535 | 2147942400;
            }
            hr = (int)(code);
        }
        return hr;
    }

    /// <summary>
    /// Always reports 0; DeleteCriticalSection returns nothing that could be checked.
    /// </summary>
    internal static unsafe int ReleaseCriticalSection(ATL.CComCriticalSection* self)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)(self));
        return 0;
    }

    internal static unsafe char* CopyBstr(ATL.CComBSTR* self)
    {
        // The BSTR pointer is kept in the first field of the CComBSTR.
        ulong bstr = (ulong)(*(long*)self);
        // A null BSTR copies to null; any other value is duplicated byte for byte using its stored
        // byte length, so embedded nulls and odd byte counts are preserved.
        if ((byte)(bstr == 0 ? 1 : 0) != 0)
        {
            return null;
        }
        if (bstr != 0)
        {
            return SysAllocStringByteLen((sbyte*)(*(long*)self), SysStringByteLen((char*)bstr));
        }
        return SysAllocStringByteLen((sbyte*)(0), 0);
    }

    /// <summary>
    /// Only a null pointer counts as empty; an allocated zero-length BSTR returns false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBstrEmpty(ATL.CComBSTR* self)
    {
        return (byte)(*((long*)self) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// self is reinterpreted as a VARIANT, and VariantCopy's HRESULT is returned unchanged for the
    /// caller to check.
    /// </summary>
    internal static unsafe int CopyVariant(ATL.CComVariant* self, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)(self), pSrc);
    }

    /// <summary>
    /// When source and self are the same holder, the slot is cleared and then rewritten with the
    /// same handle, so a self-move keeps the handle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CHandle* MoveAssignHandle(ATL.CHandle* self, ATL.CHandle* source)
    {
        // Ownership moves: the source is cleared before the target is set, so exactly one holder
        // keeps the handle. The previous handle in the target is overwritten without being closed.
        var handle = *((void**)source);
        *(void**)(source) = null;
        *(void**)(self) = handle;
        return self;
    }

    /// <summary>
    /// Any handle already in the slot is overwritten without being closed; DetachHandle is the way
    /// to take a handle back out.
    /// </summary>
    internal static unsafe void AttachHandle(ATL.CHandle* self, void* handle)
    {
        *(void**)(self) = handle;
    }

    internal static unsafe void* DetachHandle(ATL.CHandle* self)
    {
        // After detaching, the caller owns the handle and must close it.
        var handle = *((void**)self);
        *(void**)(self) = null;
        return handle;
    }

    internal static unsafe ATL.CAtlReleaseManagedClassFactories* ReturnFactoryReleaser(ATL.CAtlReleaseManagedClassFactories* self)
    {
        return self;
    }

    /// <summary>
    /// Passes the address of hjk to _atexit_m, so hjk runs during module exit processing.
    /// </summary>
    internal static unsafe void RegisterExitCleanup()
    {
        _atexit_m((delegate*<void>)(&hjk));
    }

    /// <summary>
    /// The manager pointer is stored in the first field of self; nothing else in the nil string
    /// data is touched.
    /// </summary>
    internal static unsafe void SetNilStringManager(ATL.CNilStringData* self, ATL.IAtlStringMgr* pMgr)
    {
        *(ATL.IAtlStringMgr**)(self) = pMgr;
    }

    internal static unsafe ATL.IAtlStringMgr* CastToStringMgrInterface(ATL.CAtlStringMgr* self)
    {
        return (ATL.IAtlStringMgr*)self;
    }

    internal static void EmptyInitializer()
    { }

    internal static unsafe void NoOpStringMgrInit(ATL.CAtlStringMgr* self)
    { }

    /// <summary>
    /// hkb is called on every call, and self is returned so the call can sit in a construction
    /// chain; InitializeStringMgrStatics makes the same call without an instance.
    /// </summary>
    internal static unsafe ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* EnsureStringMgrInitialized(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* self)
    {
        hkb();
        return self;
    }

    internal static unsafe void InitializeStringMgrStatics()
    {
        hkb();
    }

    internal static unsafe Solletra.IncuCyte.Drawing.DeepView.DvScanID LoadScanId(SolletraLib.DeepView.DvScanID* source)
    {
        // The native 32-bit scan identifier is reinterpreted as unsigned without changing its
        // bits.
        return new Solletra.IncuCyte.Drawing.DeepView.DvScanID((uint)(*(int*)source));
    }

    /// <summary>
    /// self is reinterpreted for gks, which receives the same address.
    /// </summary>
    internal static unsafe void ReleaseHistogramSpec(DvColorHistogramSpec* self)
    {
        gks((RawBufferCu*)self);
    }

    internal static unsafe sbyte* TakeStringPointer(msclr.interop.details.tn* self)
    {
        // Ownership of the string passes to the caller; the holder is cleared so a later free does
        // not touch it.
        var text = *((sbyte**)self);
        *(sbyte**)(self) = null;
        return text;
    }

    /// <summary>
    /// Unlike TakeStringPointer, the slot keeps the pointer, so ownership stays with the holder.
    /// </summary>
    internal static unsafe sbyte* PeekStringPointer(msclr.interop.details.tn* self)
    {
        return *((sbyte**)self);
    }

    /// <summary>
    /// The block is freed, but the slot is not cleared, unlike in TakeStringPointer.
    /// </summary>
    internal static unsafe void FreeStringPointer(msclr.interop.details.tn* self)
    {
        FreeBlock(*((void**)self));
    }

    /// <summary>
    /// kln's result for _size bytes is stored in the slot, overwriting any pointer already there
    /// without freeing it, and self is returned.
    /// </summary>
    internal static unsafe msclr.interop.details.tn* AllocateStringPointer(msclr.interop.details.tn* self, ulong _size)
    {
        *(sbyte**)(self) = (sbyte*)kln(_size);
        return self;
    }

    /// <summary>
    /// Forwards to hoh, which FreeChannelBuffer also reaches after its null check.
    /// </summary>
    internal static unsafe void DestroyTkElements(HistogramRangeTk* self)
    {
        hoh(self);
    }

    /// <summary>
    /// Forwards to hol, which FreeMaskBuffer also reaches after its null check.
    /// </summary>
    internal static unsafe void DestroyTdElements(NativeRecord01* self)
    {
        hol(self);
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Solletra.IncuCyte.Drawing.DeepView.IDvTender GetTenderFromHandle(vg* self)
    {
        // The stored pointer must come from AllocateTenderHandle; the handle keeps the tender
        // reachable until FreeTenderHandle is called.
        System.IntPtr pointer = new System.IntPtr(*((void**)self));
        // A null slot, as FreeTenderHandle leaves it, makes GCHandle.FromIntPtr throw
        // InvalidOperationException.
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        object target = handle.Target;
        // The explicit cast throws InvalidCastException when the handle holds an object that is
        // not an IDvTender.
        return (Solletra.IncuCyte.Drawing.DeepView.IDvTender)(target);
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeTenderHandle(vg* self)
    {
        // On a slot already nulled by an earlier call, FromIntPtr throws before Free is reached,
        // so a second free fails.
        System.IntPtr pointer = new System.IntPtr(*((void**)self));
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        // The handle must be freed exactly once; the slot is nulled afterwards so the pointer is
        // not reused.
        handle.Free();
        *(void**)(self) = null;
    }

    internal static unsafe vg* AllocateTenderHandle(vg* self, Solletra.IncuCyte.Drawing.DeepView.IDvTender t)
    {
        // The GCHandle created here keeps the tender alive across native code and is released only
        // by FreeTenderHandle.
        System.IntPtr pointer = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(t));
        void* handle = pointer.ToPointer();
        *(void**)(self) = handle;
        return self;
    }

    /// <summary>
    /// Null-guarded release through hol, the same call DestroyTdElements makes; the slot keeps its
    /// pointer afterwards.
    /// </summary>
    internal static unsafe void FreeMaskBuffer(NativeBlock8N07* self)
    {
        ulong pointer = (ulong)(*(long*)self);
        if (pointer != 0)
        {
            hol((NativeRecord01*)pointer);
        }
    }

    /// <summary>
    /// Routes to hoh, the same call DestroyTkElements makes.
    /// </summary>
    internal static unsafe void FreeChannelBuffer(NativeBlock8N04* self)
    {
        ulong pointer = (ulong)(*(long*)self);
        if (pointer != 0)
        {
            hoh((HistogramRangeTk*)pointer);
        }
    }

    /// <summary>
    /// Routes to hod; as with the other Free* helpers, a zero first field means nothing is
    /// released.
    /// </summary>
    internal static unsafe void FreeColorBuffer(NativeBlock8N06* self)
    {
        ulong pointer = (ulong)(*(long*)self);
        if (pointer != 0)
        {
            hod((RangeTe*)pointer);
        }
    }

    internal static unsafe void FreePhaseBuffer(NativeBlock8N03* self)
    {
        ulong pointer = (ulong)(*(long*)self);
        if (pointer != 0)
        {
            hnz((RangeTf*)pointer);
        }
    }

    internal static unsafe void FreeSpecBuffer(NativeBlock8N05* self)
    {
        ulong pointer = (ulong)(*(long*)self);
        if (pointer != 0)
        {
            hnv((RangeTg*)pointer);
        }
    }

    /// <summary>
    /// The Cast* and Forward*Allocator helpers below return their input reinterpreted or unchanged,
    /// and the _Al argument of the Forward* ones is never read.
    /// </summary>
    internal static unsafe vq* CastToMaskChannelVector(RangeTg* self)
    {
        return (vq*)self;
    }

    internal static unsafe vq* ForwardMaskAllocator(vq* self, vq* _Al)
    {
        return self;
    }

    internal static unsafe AllocatorVs* CastToColorChannelVector(RangeTf* self)
    {
        return (AllocatorVs*)self;
    }

    internal static unsafe AllocatorVs* ForwardColorAllocator(AllocatorVs* self, AllocatorVs* _Al)
    {
        return self;
    }

    internal static unsafe vu* CastToPhaseChannelVector(RangeTe* self)
    {
        return (vu*)self;
    }

    internal static unsafe vu* ForwardPhaseAllocator(vu* self, vu* _Al)
    {
        return self;
    }

    internal static unsafe VectorProxyVw* CastToHistogramSpecVector(HistogramRangeTk* self)
    {
        return (VectorProxyVw*)self;
    }

    internal static unsafe VectorProxyVw* ForwardHistogramAllocator(VectorProxyVw* self, VectorProxyVw* _Al)
    {
        return self;
    }

    internal static unsafe ListProxyWc* CastToSwellVector(NativeRecord01* self)
    {
        return (ListProxyWc*)self;
    }

    internal static unsafe ListProxyWc* ForwardSwellAllocator(ListProxyWc* self, ListProxyWc* _Al)
    {
        return self;
    }

    internal static unsafe vq* CastToMaskVectorBase(wn* self)
    {
        return (vq*)self;
    }

    internal static unsafe vq* CastMaskChannelVectorProxy(RangeTg* self)
    {
        return (vq*)self;
    }

    internal static unsafe void ConstructMaskRange(RangeTg* self, DvMaskChannelConfig* _First, DvMaskChannelConfig* _Last)
    { }

    internal static unsafe DvMaskChannelConfig* AllocateMaskChannelConfigs(vq* self, ulong _Count)
    {
        if (_Count > 1152921504606846975UL)
        {
            fyz();
        }
        // Mask channel configs are 16 bytes each; the cap is the largest count whose byte size
        // fits in 64 bits.
        ulong byteCount = _Count * 16UL;
        void* memory;
        // For example, 255 configs need 4080 bytes and use the ordinary path, while 256 need
        // exactly 4096 and already use the large-block path, since the threshold is inclusive.
        if (byteCount >= 4096UL)
        {
            memory = gun(byteCount);
        }
        else if (byteCount != 0)
        {
            memory = AllocateMemoryBlock(byteCount);
        }
        else
        {
            memory = null;
        }
        return (DvMaskChannelConfig*)(memory);
    }

    internal static unsafe AllocatorVs* CastToColorVectorBase(wo* self)
    {
        return (AllocatorVs*)self;
    }

    internal static unsafe AllocatorVs* CastColorChannelVectorProxy(RangeTf* self)
    {
        return (AllocatorVs*)self;
    }

    internal static unsafe DvColorChannelConfig* AllocateColorChannelConfigs(AllocatorVs* self, ulong _Count)
    {
        if (_Count > 209622091746699450UL)
        {
            fyz();
        }
        // Color channel configs are 88 bytes each, which is why their cap is much lower than for
        // the smaller element types.
        ulong byteCount = _Count * 88UL;
        void* memory;
        // For example, 46 configs need 4048 bytes and use the ordinary path, while 47 need 4136
        // and use the large-block path.
        if (byteCount >= 4096UL)
        {
            memory = gun(byteCount);
        }
        else if (byteCount != 0)
        {
            memory = AllocateMemoryBlock(byteCount);
        }
        else
        {
            memory = null;
        }
        return (DvColorChannelConfig*)(memory);
    }

    internal static unsafe vu* CastToPhaseVectorBase(wp* self)
    {
        return (vu*)self;
    }

    internal static unsafe vu* CastPhaseChannelVectorProxy(RangeTe* self)
    {
        return (vu*)self;
    }

    internal static unsafe void ConstructPhaseRange(RangeTe* self, DvPhaseChannelConfig* _First, DvPhaseChannelConfig* _Last)
    { }

    internal static unsafe DvPhaseChannelConfig* AllocatePhaseChannelConfigs(vu* self, ulong _Count)
    {
        if (_Count > 658812288346769700UL)
        {
            fyz();
        }
        // Phase channel configs are 28 bytes each; the cap keeps the byte size from wrapping.
        ulong byteCount = _Count * 28UL;
        void* memory;
        // For example, 146 configs need 4088 bytes and use the ordinary path, while 147 need 4116
        // and use the large-block path.
        if (byteCount >= 4096UL)
        {
            memory = gun(byteCount);
        }
        else if (byteCount != 0)
        {
            memory = AllocateMemoryBlock(byteCount);
        }
        else
        {
            memory = null;
        }
        return (DvPhaseChannelConfig*)(memory);
    }

    internal static unsafe VectorProxyVw* CastToHistogramVectorBase(ws* self)
    {
        return (VectorProxyVw*)self;
    }

    internal static unsafe VectorProxyVw* CastHistogramSpecVectorProxy(HistogramRangeTk* self)
    {
        return (VectorProxyVw*)self;
    }

    internal static unsafe DvColorHistogramSpec* AllocateHistogramSpecs(VectorProxyVw* self, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
        {
            fyz();
        }
        // Histogram specs are 24 bytes each, matching the cap used for the 24-byte buffer vector.
        ulong byteCount = _Count * 24UL;
        void* memory;
        // 170 specs need 4080 bytes and 171 need 4104, so the switch to the large-block path lies
        // between those two counts.
        if (byteCount >= 4096UL)
        {
            memory = gun(byteCount);
        }
        else if (byteCount != 0)
        {
            memory = AllocateMemoryBlock(byteCount);
        }
        else
        {
            memory = null;
        }
        return (DvColorHistogramSpec*)(memory);
    }

    internal static unsafe ListProxyWc* CastToSwellVectorBase(xc* self)
    {
        return (ListProxyWc*)self;
    }

    internal static unsafe ListProxyWc* CastSwellVectorProxy(NativeRecord01* self)
    {
        return (ListProxyWc*)self;
    }

    internal static unsafe void ConstructSwellRange(NativeRecord01* self, DvSwell* _First, DvSwell* _Last)
    { }

    internal static unsafe DvSwell* AllocateSwells(ListProxyWc* self, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
        {
            fyz();
        }
        // Swells are 8 bytes each; the cap keeps the byte size within 64 bits.
        ulong byteCount = _Count * 8UL;
        void* memory;
        // 512 swells are exactly 4096 bytes and already take the large-block path, while 511 take
        // the ordinary one.
        if (byteCount >= 4096UL)
        {
            memory = gun(byteCount);
        }
        else if (byteCount != 0)
        {
            memory = AllocateMemoryBlock(byteCount);
        }
        else
        {
            memory = null;
        }
        return (DvSwell*)(memory);
    }

    internal static unsafe vq* CastMaskVectorProxy(wn* self)
    {
        return (vq*)self;
    }

    internal static unsafe AllocatorVs* CastColorVectorProxy(wo* self)
    {
        return (AllocatorVs*)self;
    }

    internal static unsafe vu* CastPhaseVectorProxy(wp* self)
    {
        return (vu*)self;
    }

    internal static unsafe VectorProxyVw* CastHistogramVectorProxy(ws* self)
    {
        return (VectorProxyVw*)self;
    }

    internal static unsafe ListProxyWc* CastSwellBaseProxy(xc* self)
    {
        return (ListProxyWc*)self;
    }

    internal static unsafe int TryAddUInt64(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        // Comparing the remaining headroom against the right operand detects overflow without
        // performing the wrapping addition.
        if (0xffffffffffffffffUL - tLeft < tRight)
        {
            // For example, tLeft = 2^64 - 2 leaves a headroom of 1, so tRight = 2 is rejected
            // while tRight = 1 is stored as 2^64 - 1.
            return -2147024362;
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// pszCategoryName is neither read nor stored; this overload and the ones below for the other
    /// ATL types only return self.
    /// </summary>
    internal static unsafe ATL.xm* BindCategoryName(ATL.xm* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.xo* BindCategoryName(ATL.xo* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.xq* BindCategoryName(ATL.xq* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.xs* BindCategoryName(ATL.xs* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.xu* BindCategoryName(ATL.xu* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.xw* BindCategoryName(ATL.xw* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.xy* BindCategoryName(ATL.xy* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.ya* BindCategoryName(ATL.ya* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.yc* BindCategoryName(ATL.yc* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.ye* BindCategoryName(ATL.ye* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.yg* BindCategoryName(ATL.yg* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.yi* BindCategoryName(ATL.yi* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.yk* BindCategoryName(ATL.yk* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.ym* BindCategoryName(ATL.ym* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.yo* BindCategoryName(ATL.yo* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.yq* BindCategoryName(ATL.yq* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.ys* BindCategoryName(ATL.ys* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.yu* BindCategoryName(ATL.yu* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.yw* BindCategoryName(ATL.yw* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.yy* BindCategoryName(ATL.yy* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.za* BindCategoryName(ATL.za* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.zc* BindCategoryName(ATL.zc* self, char* pszCategoryName)
    {
        return self;
    }

    internal static unsafe ATL.ze* BindCategoryName(ATL.ze* self, char* pszCategoryName)
    {
        return self;
    }

    /// <summary>
    /// self is handed to hnc unchanged.
    /// </summary>
    internal static unsafe void ReleaseAtlBlock(ATL.uy* self)
    {
        hnc(self);
    }

    internal static unsafe int TryMultiplyUInt64(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        // A zero left operand is handled first because the overflow test below divides by it.
        if (tLeft == 0)
        {
            *ptResult = 0;
            return 0;
        }
        // Dividing the maximum value by the left operand gives the largest right operand that
        // fits; for a left operand of 2 that is 2^63 - 1.
        if (0xffffffffffffffffUL / tLeft < tRight)
        {
            return -2147024362;
        }
        *ptResult = tLeft * tRight;
        return 0;
    }

    internal static unsafe int TryAddInt32(int* ptResult, int tLeft, int tRight)
    {
        // This check only guards against positive overflow; a negative right operand or a sum
        // below int.MinValue is not tested.
        if (2147483647 - tLeft < tRight)
        {
            // For example, tLeft = 2147483000 leaves a headroom of 647, so tRight = 1000 is
            // rejected while 600 is stored as 2147483600.
            return -2147024362;
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// The mask only rounds correctly when nAlign is a power of two; for example n = 13 with nAlign
    /// = 8 gives 16, and an already aligned n is returned unchanged.
    /// </summary>
    internal static int AlignUp(int n, uint nAlign)
    {
        return n + (int)(nAlign) - 1 & ~((int)(nAlign) - 1);
    }

    internal static unsafe int TryAddUInt32(uint* ptResult, uint tLeft, uint tRight)
    {
        if (0xffffffff - tLeft < tRight)
        {
            // For example, 0xFFFFFFF0 leaves a headroom of 15, so 16 is rejected while 15 yields
            // 0xFFFFFFFF.
            return -2147024362;
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// Each MoveConstruct*Range passes the source range, the destination and self, reinterpreted as
    /// its allocator view, to a helper, and returns that helper's pointer unchanged.
    /// </summary>
    internal static unsafe DvMaskChannelConfig* MoveConstructMaskRange(RangeTg* self, DvMaskChannelConfig* _First, DvMaskChannelConfig* _Last, DvMaskChannelConfig* _Dest)
    {
        return htt(_First, _Last, _Dest, (vq*)self);
    }

    internal static unsafe DvColorChannelConfig* MoveConstructColorRange(RangeTf* self, DvColorChannelConfig* _First, DvColorChannelConfig* _Last, DvColorChannelConfig* _Dest)
    {
        return htw(_First, _Last, _Dest, (AllocatorVs*)self);
    }

    internal static unsafe DvPhaseChannelConfig* MoveConstructPhaseRange(RangeTe* self, DvPhaseChannelConfig* _First, DvPhaseChannelConfig* _Last, DvPhaseChannelConfig* _Dest)
    {
        return htz(_First, _Last, _Dest, (vu*)self);
    }

    internal static unsafe DvColorHistogramSpec* MoveConstructHistogramRange(HistogramRangeTk* self, DvColorHistogramSpec* _First, DvColorHistogramSpec* _Last, DvColorHistogramSpec* _Dest)
    {
        return huc(_First, _Last, _Dest, (VectorProxyVw*)self);
    }

    internal static unsafe DvSwell* MoveConstructSwellRange(NativeRecord01* self, DvSwell* _First, DvSwell* _Last, DvSwell* _Dest)
    {
        return huf(_First, _Last, _Dest, (ListProxyWc*)self);
    }

    internal static unsafe fj* ForwardAllocatorArg(fj* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The range is not read and the elements are left as they are; DestroyPhaseRange and
    /// DestroySwellRange behave the same way.
    /// </summary>
    internal static unsafe void DestroyMaskRange(DvMaskChannelConfig* _First, DvMaskChannelConfig* _Last, vq* _Al)
    { }

    /// <summary>
    /// The byte-size helpers use the same caps as the matching allocators, so a size computed here
    /// always agrees with what the allocator would accept.
    /// </summary>
    internal static ulong MaskChannelBytes(ulong _Count)
    {
        if (_Count > 1152921504606846975UL)
        {
            fyz();
        }
        // For example, 2 mask configs give 32 bytes.
        return _Count * 16UL;
    }

    internal static ulong ColorChannelBytes(ulong _Count)
    {
        if (_Count > 209622091746699450UL)
        {
            fyz();
        }
        // For example, 3 configs give 264 bytes, the same size AllocateColorChannelConfigs
        // requests for 3.
        return _Count * 88UL;
    }

    internal static unsafe void DestroyPhaseRange(DvPhaseChannelConfig* _First, DvPhaseChannelConfig* _Last, vu* _Al)
    { }

    internal static ulong PhaseChannelBytes(ulong _Count)
    {
        if (_Count > 658812288346769700UL)
        {
            fyz();
        }
        // For example, 5 configs give 140 bytes.
        return _Count * 28UL;
    }

    internal static unsafe void DestroySwellRange(DvSwell* _First, DvSwell* _Last, ListProxyWc* _Al)
    { }

    internal static unsafe ee* ForwardValuePointer(ee* _Val)
    {
        return _Val;
    }

    internal static unsafe ee* ForwardValueReference(ee* _Val)
    {
        return _Val;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSourceIteratorEqual(NativeBlock8N61* self, NativeBlock8N61* _Right)
    {
        // This returns true when the two iterators differ, the opposite of its name;
        // EqualSourceIterator gives true equality.
        return (byte)((byte)(*((ulong*)self) == *((ulong*)_Right) ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Steps the stored address forward by 28 bytes, one stride of this iterator; no end bound is
    /// checked.
    /// </summary>
    internal static unsafe NativeBlock8N61* AdvanceSourceIterator(NativeBlock8N61* self)
    {
        *((ulong*)(self)) += 28;
        return self;
    }

    /// <summary>
    /// Returns the stored address as an element pointer without reading through it.
    /// </summary>
    internal static unsafe DvSourceDataSpec* DereferenceSourceIterator(NativeBlock8N61* self)
    {
        return *((DvSourceDataSpec**)(self));
    }

    /// <summary>
    /// Copies the 8-byte address from self into result and returns result.
    /// </summary>
    internal static unsafe NativeBlock8N61* CopySourceIterator(tl* self, NativeBlock8N61* result)
    {
        *(ulong*)(result) = *((ulong*)(self));
        return result;
    }

    /// <summary>
    /// Returns true when the two stored addresses differ and false when they match, like
    /// IsSourceIteratorEqual.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLabeledIteratorEqual(NativeBlock8N59* self, NativeBlock8N59* _Right)
    {
        return (byte)((byte)(*((ulong*)self) == *((ulong*)_Right) ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Steps the stored address forward by 8 bytes.
    /// </summary>
    internal static unsafe NativeBlock8N59* AdvanceLabeledIterator(NativeBlock8N59* self)
    {
        *((ulong*)(self)) += 8;
        return self;
    }

    internal static unsafe DvLabeledMouseover* DereferenceLabeledIterator(NativeBlock8N59* self)
    {
        return *((DvLabeledMouseover**)(self));
    }

    /// <summary>
    /// Returns true when the stored addresses differ, as the other Is*IteratorEqual helpers do.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsMaskIteratorEqual(NativeBlock8N60* self, NativeBlock8N60* _Right)
    {
        return (byte)((byte)(*((ulong*)self) == *((ulong*)_Right) ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Steps the stored address by 2 bytes, the smallest stride among these iterators.
    /// </summary>
    internal static unsafe NativeBlock8N60* AdvanceMaskIterator(NativeBlock8N60* self)
    {
        *((ulong*)(self)) += 2;
        return self;
    }

    internal static unsafe DvMaskMouseover* DereferenceMaskIterator(NativeBlock8N60* self)
    {
        return *((DvMaskMouseover**)(self));
    }

    /// <summary>
    /// Returns true when the stored addresses differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsColorRangeIteratorEqual(NativeBlock8N58* self, NativeBlock8N58* _Right)
    {
        return (byte)((byte)(*((ulong*)self) == *((ulong*)_Right) ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Steps the stored address forward by 8 bytes.
    /// </summary>
    internal static unsafe NativeBlock8N58* AdvanceColorRangeIterator(NativeBlock8N58* self)
    {
        *((ulong*)(self)) += 8;
        return self;
    }

    internal static unsafe DvColorRangeMouseover* DereferenceColorRangeIterator(NativeBlock8N58* self)
    {
        return *((DvColorRangeMouseover**)(self));
    }

    /// <summary>
    /// Returns true when the stored addresses differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsColorIteratorEqual(NativeBlock8N57* self, NativeBlock8N57* _Right)
    {
        return (byte)((byte)(*((ulong*)self) == *((ulong*)_Right) ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Steps the stored address forward by 8 bytes.
    /// </summary>
    internal static unsafe NativeBlock8N57* AdvanceColorIterator(NativeBlock8N57* self)
    {
        *((ulong*)(self)) += 8;
        return self;
    }

    internal static unsafe DvColorMouseover* DereferenceColorIterator(NativeBlock8N57* self)
    {
        return *((DvColorMouseover**)(self));
    }

    /// <summary>
    /// The Copy*Iterator helpers copy the single address field; no container link is copied because
    /// the iterator stores none.
    /// </summary>
    internal static unsafe NativeBlock8N59* CopyLabeledIterator(tq* self, NativeBlock8N59* result)
    {
        *(ulong*)(result) = *((ulong*)(self));
        return result;
    }

    internal static unsafe NativeBlock8N60* CopyMaskIterator(tr* self, NativeBlock8N60* result)
    {
        *(ulong*)(result) = *((ulong*)(self));
        return result;
    }

    internal static unsafe NativeBlock8N58* CopyColorRangeIterator(ts* self, NativeBlock8N58* result)
    {
        *(ulong*)(result) = *((ulong*)(self));
        return result;
    }

    internal static unsafe NativeBlock8N57* CopyColorIterator(tt* self, NativeBlock8N57* result)
    {
        *(ulong*)(result) = *((ulong*)(self));
        return result;
    }

    internal static unsafe fj* ReturnAllocatorArg(fj* self)
    {
        return self;
    }

    /// <summary>
    /// Tests true equality of the stored addresses; the Is*IteratorEqual helpers return the
    /// negation of this.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualSourceIterator(NativeBlock8N61* self, NativeBlock8N61* _Right)
    {
        return (byte)(*((ulong*)self) == *((ulong*)_Right) ? 1 : 0) != 0;
    }

    /// <summary>
    /// _Pvector is not stored; the iterator holds only the element address in its first 8 bytes.
    /// </summary>
    internal static unsafe NativeBlock8N61* ConstructSourceIterator(NativeBlock8N61* self, DvSourceDataSpec* _Parg, _Container_base0* _Pvector)
    {
        *((ulong*)(self)) = (ulong)(_Parg);
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualLabeledIterator(NativeBlock8N59* self, NativeBlock8N59* _Right)
    {
        return (byte)(*((ulong*)self) == *((ulong*)_Right) ? 1 : 0) != 0;
    }

    internal static unsafe NativeBlock8N59* ConstructLabeledIterator(NativeBlock8N59* self, DvLabeledMouseover* _Parg, _Container_base0* _Pvector)
    {
        *((ulong*)(self)) = (ulong)(_Parg);
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualMaskIterator(NativeBlock8N60* self, NativeBlock8N60* _Right)
    {
        return (byte)(*((ulong*)self) == *((ulong*)_Right) ? 1 : 0) != 0;
    }

    internal static unsafe NativeBlock8N60* ConstructMaskIterator(NativeBlock8N60* self, DvMaskMouseover* _Parg, _Container_base0* _Pvector)
    {
        *((ulong*)(self)) = (ulong)(_Parg);
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualColorRangeIterator(NativeBlock8N58* self, NativeBlock8N58* _Right)
    {
        return (byte)(*((ulong*)self) == *((ulong*)_Right) ? 1 : 0) != 0;
    }

    internal static unsafe NativeBlock8N58* ConstructColorRangeIterator(NativeBlock8N58* self, DvColorRangeMouseover* _Parg, _Container_base0* _Pvector)
    {
        *((ulong*)(self)) = (ulong)(_Parg);
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualColorIterator(NativeBlock8N57* self, NativeBlock8N57* _Right)
    {
        return (byte)(*((ulong*)self) == *((ulong*)_Right) ? 1 : 0) != 0;
    }

    internal static unsafe NativeBlock8N57* ConstructColorIterator(NativeBlock8N57* self, DvColorMouseover* _Parg, _Container_base0* _Pvector)
    {
        *((ulong*)(self)) = (ulong)(_Parg);
        return self;
    }

    /// <summary>
    /// Leaves self unchanged and does not read _Right; the other NoOp*Assign helpers behave the
    /// same way.
    /// </summary>
    internal static unsafe void NoOpSourceIteratorAssign(NativeBlock8N61* self, NativeBlock8N61* _Right)
    { }

    internal static unsafe void NoOpLabeledIteratorAssign(NativeBlock8N59* self, NativeBlock8N59* _Right)
    { }

    internal static unsafe void NoOpMaskIteratorAssign(NativeBlock8N60* self, NativeBlock8N60* _Right)
    { }

    internal static unsafe void NoOpColorRangeIteratorAssign(NativeBlock8N58* self, NativeBlock8N58* _Right)
    { }

    internal static unsafe void NoOpColorIteratorAssign(NativeBlock8N57* self, NativeBlock8N57* _Right)
    { }

    internal static unsafe vq* ForwardMaskAllocatorArg(vq* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the element pointer held at _It without moving it.
    /// </summary>
    internal static unsafe DvMaskChannelConfig* ReadMaskChannelIterator(DvMaskChannelConfig** _It)
    {
        return *_It;
    }

    internal static unsafe AllocatorVs* ForwardColorAllocatorArg(AllocatorVs* _Arg)
    {
        return _Arg;
    }

    internal static unsafe DvColorChannelConfig* ReadColorChannelIterator(DvColorChannelConfig** _It)
    {
        return *_It;
    }

    internal static unsafe vu* ForwardPhaseAllocatorArg(vu* _Arg)
    {
        return _Arg;
    }
}

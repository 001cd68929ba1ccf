/*
 * Static helpers used when building DeepView descriptions and their native-style containers. The
 * bulk are thin adapters: they return a pointer unchanged, read one through a pointer-to-pointer,
 * or reinterpret a range or proxy pointer as the matching allocator type, then hand it to other
 * Module1 helpers that do the append, move, assign and release work. Allocators size element
 * arrays with per-type count limits and choose between two allocation routes by byte size. Enum
 * mappers turn IncuCyte drawing codes into SolletraLib.DeepView values and throw InteropException
 * on anything else. Numeric helpers round, count tiles and widen intensity ranges. A GCHandle slot
 * in a holder must be filled by AllocGcHandle before it is read or freed.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Reads the pointer stored at _It. _It itself must be valid; a null inner pointer is returned
    /// as is.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvPhaseChannelConfig* DerefPhaseChannelConfigPtr(SolletraLib.DeepView.DvPhaseChannelConfig** _It)
    {
        return (*_It);
    }

    /// <summary>
    /// Pointer identity helper; returns the argument unchanged and does no null check, like the
    /// other Identity and Forward helpers below.
    /// </summary>
    internal static unsafe NativeLayouts.VectorProxyVw* IdentityVwPtr(NativeLayouts.VectorProxyVw* _Arg)
    {
        return (_Arg);
    }

    /// <summary>
    /// Same double-pointer read as DerefPhaseChannelConfigPtr, for histogram specs.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvColorHistogramSpec* DerefColorHistogramSpecPtr(SolletraLib.DeepView.DvColorHistogramSpec** _It)
    {
        return (*_It);
    }

    internal static unsafe NativeLayouts.ListProxyWc* IdentityWcPtr(NativeLayouts.ListProxyWc* _Arg)
    {
        return (_Arg);
    }

    /// <summary>
    /// Dereferences the swell slot at _It; the caller keeps ownership of the swell it gets back.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvSwell* DerefSwellPtr(SolletraLib.DeepView.DvSwell** _It)
    {
        return (*_It);
    }

    internal static unsafe SolletraLib.DeepView.DvColorChannelConfig* IdentityColorChannelConfigPtr(SolletraLib.DeepView.DvColorChannelConfig* _Ptr)
    {
        return (_Ptr);
    }

    internal static unsafe SolletraLib.DeepView.DvColorHistogramSpec* IdentityColorHistogramSpecPtr(SolletraLib.DeepView.DvColorHistogramSpec* _Ptr)
    {
        return (_Ptr);
    }

    /// <summary>
    /// The allocator argument is not read. The spec is released as if its leading storage were a
    /// RawBufferCu, the same view DestroyColorHistogramSpec and ReleaseColorChannelPartner pass to
    /// gks.
    /// </summary>
    internal static unsafe void ReleaseColorHistogramSpec(NativeLayouts.VectorProxyVw* allocator,
        SolletraLib.DeepView.DvColorHistogramSpec* _Ptr)
    {
        gks(((NativeLayouts.RawBufferCu*)_Ptr));
    }

    /// <summary>
    /// The NativeBlock24 identity helpers below work like IdentityVwPtr: they return the same
    /// address, so a caller may chain them without any copy taking place.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlock24N83* IdentityAalPtr(NativeLayouts.NativeBlock24N83* _Val)
    {
        return (_Val);
    }

    internal static unsafe NativeLayouts.NativeBlock24N76* IdentityZwPtr(NativeLayouts.NativeBlock24N76* _Val)
    {
        return (_Val);
    }

    internal static unsafe NativeLayouts.NativeBlock24N78* IdentityZxPtr(NativeLayouts.NativeBlock24N78* _Val)
    {
        return (_Val);
    }

    internal static unsafe NativeLayouts.NativeBlock24N73* IdentityZyPtr(NativeLayouts.NativeBlock24N73* _Val)
    {
        return (_Val);
    }

    internal static unsafe NativeLayouts.NativeBlock24N72* IdentityZzPtr(NativeLayouts.NativeBlock24N72* _Val)
    {
        return (_Val);
    }

    internal static unsafe SolletraLib.DeepView.DvMaskChannelConfig* IdentityMaskChannelConfigPtr(SolletraLib.DeepView.DvMaskChannelConfig* _Ptr)
    {
        return (_Ptr);
    }

    internal static unsafe SolletraLib.DeepView.DvPhaseChannelConfig* IdentityPhaseChannelConfigPtr(SolletraLib.DeepView.DvPhaseChannelConfig* _Ptr)
    {
        return (_Ptr);
    }

    internal static unsafe SolletraLib.DeepView.DvSwell* IdentitySwellPtr(SolletraLib.DeepView.DvSwell* _Ptr)
    {
        return (_Ptr);
    }

    /// <summary>
    /// Tears down a spec in two stages. Its contents always go to gks first. Only when bit 0 of
    /// flags is set is the 24-byte block at spec freed as well. For example, flags 1 or 3 free it,
    /// while 0 or 2 leave the memory for the caller.
    /// </summary>
    internal static unsafe void* DestroyColorHistogramSpec(SolletraLib.DeepView.DvColorHistogramSpec* spec,
        uint flags)
    {
        gks(((NativeLayouts.RawBufferCu*)spec));
        if ((flags & 1) != 0u)
        {
            // The size passed to delete has to match the block this spec was allocated in. If bit
            // 0 was set for a spec that sits inside another object, that object's storage would be
            // freed.
            delete(((void*)spec), ((ulong)24u));
        }
        // The same address is returned whether or not it was freed. After a freeing call it must
        // not be dereferenced.
        return ((void*)spec);
    }

    internal static unsafe void CleanupAas(NativeLayouts.NativeBlock24N32* block)
    {
    }

    internal static unsafe void CleanupAau(NativeLayouts.NativeBlock24N27* block)
    {
    }

    internal static unsafe void CleanupAaw(NativeLayouts.NativeBlock24N26* block)
    {
    }

    /// <summary>
    /// Forward helpers return their argument unchanged, so value passing at the call site stays by
    /// address rather than by copy.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvMaskChannelConfig* ForwardMaskChannelConfig(SolletraLib.DeepView.DvMaskChannelConfig* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe SolletraLib.DeepView.DvColorChannelConfig* ForwardColorChannelConfig(SolletraLib.DeepView.DvColorChannelConfig* _Arg)
    {
        return (_Arg);
    }

    /// <summary>
    /// The allocator parameter is ignored. Assignment goes straight to hvz with destination first
    /// and source second.
    /// </summary>
    internal static unsafe void AssignColorChannelConfig(NativeLayouts.AllocatorVs* allocator,
        SolletraLib.DeepView.DvColorChannelConfig* _Ptr,
        SolletraLib.DeepView.DvColorChannelConfig* source)
    {
        hvz(_Ptr, source);
    }

    internal static unsafe SolletraLib.DeepView.DvPhaseChannelConfig* ForwardPhaseChannelConfig(SolletraLib.DeepView.DvPhaseChannelConfig* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe SolletraLib.DeepView.DvColorHistogramSpec* ForwardColorHistogramSpec(SolletraLib.DeepView.DvColorHistogramSpec* _Arg)
    {
        return (_Arg);
    }

    /// <summary>
    /// Copies source into _Ptr by treating both as RawBufferCu and calling gem, the same path
    /// CopyAssignColorHistogramSpec and AssignColorChannelPartnerIds use. The allocator argument is
    /// not read.
    /// </summary>
    internal static unsafe void AssignColorHistogramSpec(NativeLayouts.VectorProxyVw* allocator,
        SolletraLib.DeepView.DvColorHistogramSpec* _Ptr,
        SolletraLib.DeepView.DvColorHistogramSpec* source)
    {
        gem(((NativeLayouts.RawBufferCu*)_Ptr), ((NativeLayouts.RawBufferCu*)source));
    }

    internal static unsafe SolletraLib.DeepView.DvSwell* ForwardSwell(SolletraLib.DeepView.DvSwell* _Arg)
    {
        return (_Arg);
    }

    /// <summary>
    /// Same gem copy as AssignColorHistogramSpec, but it returns target so the result can be
    /// chained like an assignment expression.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe SolletraLib.DeepView.DvColorHistogramSpec* CopyAssignColorHistogramSpec(SolletraLib.DeepView.DvColorHistogramSpec* target,
        SolletraLib.DeepView.DvColorHistogramSpec* source)
    {
        gem(((NativeLayouts.RawBufferCu*)target), ((NativeLayouts.RawBufferCu*)source));
        return (target);
    }

    /// <summary>
    /// Returns the lowest uint value, for callers that need it as a function.
    /// </summary>
    internal static uint GetZeroUint()
    {
        return 0u;
    }

    /// <summary>
    /// unchecked wraps -1 to 4294967295, the highest uint, with no overflow check.
    /// </summary>
    internal static uint GetMaxUint()
    {
        return unchecked((uint)-1);
    }

    internal static unsafe void CleanupImagingHandle(SolletraLib.Imaging.ImagingBlock40A* handle)
    {
    }

    /// <summary>
    /// Raises maxIntensity in place so that the range is at least 1.5 times the minimum and at
    /// least 2 wide; minIntensity is never changed. Example: min 10, max 12 gives max 15, which
    /// already passes the +2 check. Min 2, max 1 gives 3, then 4. With min -4 and max -10, max
    /// becomes -6 and then -2. The comparisons run in double and the stored values in float.
    /// </summary>
    internal static unsafe void EnsureIntensityRangeWide(float* minIntensity,
        float* maxIntensity)
    {
        float lower = *minIntensity;
        if ((*maxIntensity) < (lower * 1.5))
            (*maxIntensity) = lower * 1.5f;
        // The minimum is read again here rather than reused. If both pointers refer to the same
        // float, the second check then sees the value written by the first.
        lower = *minIntensity;
        if ((*maxIntensity) < (lower + 2.0))
            (*maxIntensity) = lower + 2.0f;
    }

    /// <summary>
    /// Same two-step widening as EnsureIntensityRangeWide, but the final gap is only 0.5. Example:
    /// min 1, max 1.2 becomes 1.5 and stays there, because 1.5 already meets 1 + 0.5.
    /// </summary>
    internal static unsafe void EnsureIntensityRangeNarrow(float* minIntensity,
        float* maxIntensity)
    {
        float lower = *minIntensity;
        if ((*maxIntensity) < (lower * 1.5))
            (*maxIntensity) = lower * 1.5f;
        lower = *minIntensity;
        if ((*maxIntensity) < (lower + 0.5))
            (*maxIntensity) = lower + 0.5f;
    }

    /// <summary>
    /// Passes a function pointer to hyj to _atexit_m. Each call registers it once more, so a caller
    /// that wants one registration must call this only once.
    /// </summary>
    internal static unsafe void RegisterShutdownHook()
    {
        _atexit_m((delegate*<void>)(&hyj));
    }

    /// <summary>
    /// Runs hkb directly, so the shutdown work can be started without waiting for the hook.
    /// </summary>
    internal static unsafe void RunShutdownCleanup()
    {
        hkb();
    }

    /// <summary>
    /// Stores sourceIndex into the first four bytes of target through an int cast. Values above
    /// int.MaxValue keep their bit pattern. Nothing else in the description is touched, and target
    /// is returned for chaining.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvScaledColorDescription* WriteScaledColorSourceIndex(SolletraLib.DeepView.DvScaledColorDescription* target,
        uint sourceIndex)
    {
        *((int*)target) = ((int)sourceIndex);
        return (target);
    }

    /// <summary>
    /// Copies partnerChannelIDs into the partner by treating the partner's start as a RawBufferCu
    /// and calling gem; it returns the partner for chaining.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvColorChannelPartner* AssignColorChannelPartnerIds(SolletraLib.DeepView.DvColorChannelPartner* target,
        NativeLayouts.RawBufferCu* partnerChannelIDs)
    {
        gem(((NativeLayouts.RawBufferCu*)target), partnerChannelIDs);
        return (target);
    }

    /// <summary>
    /// Returns the 0.5 used as the rounding offset in RoundToUint.
    /// </summary>
    internal static float GetHalfValue()
    {
        return (0.5F);
    }

    /// <summary>
    /// Thin entry point to RoundToUint, so the clamping rules below apply here too.
    /// </summary>
    internal static uint ToRoundedUint(float x)
    {
        return RoundToUint(x);
    }

    /// <summary>
    /// Ceiling division that counts how many tiles of size nTile cover nImage. Example: nImage 10
    /// and nTile 4 give 9/4+1 = 3, and nImage 8 gives 7/4+1 = 2. Writing it as (n-1)/t+1 avoids the
    /// n+t-1 overflow: nImage = uint.MaxValue with nTile 1 still gives 4294967295. An nImage of 0
    /// returns 0 before any division, but with nImage above 0 an nTile of 0 throws
    /// DivideByZeroException.
    /// </summary>
    internal static uint CountTiles(uint nTile,
        uint nImage)
    {
        return ((nImage == 0u) ? (((uint)0)) : (((nImage - 1u) / nTile) + 1u));
    }

    /// <summary>
    /// Float floor that delegates to floorf; RoundToUint calls floorf directly.
    /// </summary>
    internal static float floor(float _Xx)
    {
        return floorf(_Xx);
    }

    /// <summary>
    /// Writes scanID as the first four bytes of the target DvScanID through an int cast and returns
    /// target, the same layout CopyScanId relies on.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvScanID* WriteScanId(SolletraLib.DeepView.DvScanID* target,
        uint scanID)
    {
        *((int*)target) = ((int)scanID);
        return (target);
    }

    /// <summary>
    /// Maps colour positions to array slots: RED to 0, GREEN to 1 and BLUE to 2. The code is taken
    /// by ref but only read.
    /// </summary>
    internal static ulong MapColorPositionToIndex(ref Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes.ColorChannelTypeCode posCode)
    {
        switch ((int)posCode)
        {
            case (int)Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes.ColorChannelTypeCode.RED: return (ulong)((ulong)0u);
            case (int)Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes.ColorChannelTypeCode.GREEN: return (ulong)((ulong)1u);
            case (int)Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes.ColorChannelTypeCode.BLUE: return (ulong)((ulong)2u);
        }
        // Any other code value, including one cast from an undefined integer, ends here.
        throw new global::VelveVo.InteropException("Unsupported ColorPositionCode.");
    }

    /// <summary>
    /// One-to-one translation of the three auto-scale codes into DvAutoscaleMode; every other value
    /// throws.
    /// </summary>
    internal static global::SolletraLib.DeepView.DvAutoscaleMode MapAutoScaleMode(global::Solletra.IncuCyte.Drawing.DeepView.DvAutoScaleModeCode mode)
    {
        switch (mode)
        {
            case global::Solletra.IncuCyte.Drawing.DeepView.DvAutoScaleModeCode.NO_AUTO_SCALE: return global::SolletraLib.DeepView.DvAutoscaleMode.NoAutoScale;
            case global::Solletra.IncuCyte.Drawing.DeepView.DvAutoScaleModeCode.AUTO_SCALE_GLOBAL: return global::SolletraLib.DeepView.DvAutoscaleMode.Global;
            case global::Solletra.IncuCyte.Drawing.DeepView.DvAutoScaleModeCode.AUTO_SCALE_LOCAL: return global::SolletraLib.DeepView.DvAutoscaleMode.Local;
        }
        throw new global::VelveVo.InteropException("Unsupported DvAutoScaleModeCode.");
    }

    /// <summary>
    /// Translates the RGB channel codes one to one. Unknown codes throw instead of falling back to
    /// a default channel.
    /// </summary>
    internal static global::SolletraLib.DeepView.DvColorChannelType MapColorChannelType(global::Solletra.IncuCyte.Drawing.DeepView.DvColorChannelTypeCode code)
    {
        switch (code)
        {
            case global::Solletra.IncuCyte.Drawing.DeepView.DvColorChannelTypeCode.RGB_RED: return global::SolletraLib.DeepView.DvColorChannelType.RgbRed;
            case global::Solletra.IncuCyte.Drawing.DeepView.DvColorChannelTypeCode.RGB_GREEN: return global::SolletraLib.DeepView.DvColorChannelType.RgbGreen;
            case global::Solletra.IncuCyte.Drawing.DeepView.DvColorChannelTypeCode.RGB_BLUE: return global::SolletraLib.DeepView.DvColorChannelType.RgbBlue;
        }
        throw new global::VelveVo.InteropException("Unsupported DvColorChannelType.");
    }

    /// <summary>
    /// Copies only ScanID from the managed DvScanID into the first four bytes of the native one;
    /// any other bytes of target are left alone.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvScanID* CopyScanId(SolletraLib.DeepView.DvScanID* target,
        global::Solletra.IncuCyte.Drawing.DeepView.DvScanID source)
    {
        *((int*)target) = ((int)source.ScanID);
        return (target);
    }

    /// <summary>
    /// Managed-to-native copy of SourceIndex, written the same way as WriteScaledColorSourceIndex.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvScaledColorDescription* CopyScaledColorSourceIndex(SolletraLib.DeepView.DvScaledColorDescription* target,
        global::Solletra.IncuCyte.Drawing.DeepView.DvScaledColorDescription source)
    {
        *((int*)target) = ((int)source.SourceIndex);
        return (target);
    }

    /// <summary>
    /// Releases the scan description through the NativeRecord01 view that hol takes. AppendSwell
    /// and ClearSwellRange use the same view type.
    /// </summary>
    internal static unsafe void ReleaseScanDescription(SolletraLib.DeepView.DvScanDescription* description)
    {
        hol(((NativeLayouts.NativeRecord01*)description));
    }

    /// <summary>
    /// Uses the same RawBufferCu release as histogram specs, so a partner's leading storage must be
    /// laid out as one.
    /// </summary>
    internal static unsafe void ReleaseColorChannelPartner(global::SolletraLib.DeepView.DvColorChannelPartner* partner)
    {
        gks(((NativeLayouts.RawBufferCu*)partner));
    }

    /// <summary>
    /// Initialises the manager through its LockingDataManager view with the given LockingByteArray.
    /// Call ReleaseLockingArray8u once the manager is done with; the manager is returned for
    /// chaining.
    /// </summary>
    internal static unsafe global::MivoVio.Processing.LockingArray8uManager* InitLockingArray8u(global::MivoVio.Processing.LockingArray8uManager* manager,
        global::Solletra.Drawing.LockingByteArray source)
    {
        gcp((global::MivoVio.Processing.LockingDataManager*)(((global::MivoVio.Processing.LockingDataManager*)manager)), source);
        return (manager);
    }

    /// <summary>
    /// Counterpart of InitLockingArray8u, passing the same LockingDataManager view to gcq.
    /// </summary>
    internal static unsafe void ReleaseLockingArray8u(global::MivoVio.Processing.LockingArray8uManager* manager)
    {
        gcq((global::MivoVio.Processing.LockingDataManager*)(((global::MivoVio.Processing.LockingDataManager*)manager)));
    }

    /// <summary>
    /// Destroy helpers in this run each pass their container to one dedicated helper and do nothing
    /// else.
    /// </summary>
    internal static unsafe void DestroyImageViewList(NativeLayouts.ImageViewListAfh* list)
    {
        ici(list);
    }

    internal static unsafe void DestroyRangeTw(NativeLayouts.NativeRecord32* range)
    {
        icj(range);
    }

    internal static unsafe void DestroyRangeTg(NativeLayouts.RangeTg* range)
    {
        hnv(range);
    }

    internal static unsafe void DestroyRangeTf(NativeLayouts.RangeTf* range)
    {
        hnz(range);
    }

    internal static unsafe void DestroyRangeTe(NativeLayouts.RangeTe* range)
    {
        hod(range);
    }

    internal static unsafe void DestroyRangeTx(NativeLayouts.RangeTx* range)
    {
        ick(range);
    }

    internal static unsafe void DestroyRangeTy(NativeLayouts.RangeTy* range)
    {
        icl(range);
    }

    internal static unsafe void DestroyRangeTz(NativeLayouts.RangeTz* range)
    {
        ico(range);
    }

    internal static unsafe void DestroyRangeUa(NativeLayouts.RangeUa* range)
    {
        icp(range);
    }

    /// <summary>
    /// Appends one pyramid description to the range through ibq. The value is passed by address and
    /// not copied here.
    /// </summary>
    internal static unsafe void AppendPyramidDescription(NativeLayouts.RangeTj* range,
        SolletraLib.DeepView.DvPyramidDescription* _Val)
    {
        ibq(range, _Val);
    }

    internal static unsafe void DestroyRangeTj(NativeLayouts.RangeTj* range)
    {
        ics(range);
    }

    internal static unsafe void AppendScaledColorDescription(NativeLayouts.RangeTi* range,
        SolletraLib.DeepView.DvScaledColorDescription* _Val)
    {
        ibv(range, _Val);
    }

    internal static unsafe void DestroyRangeTi(NativeLayouts.RangeTi* range)
    {
        icw(range);
    }

    internal static unsafe void AppendBsColorDescription(NativeLayouts.RangeTh* range,
        SolletraLib.DeepView.DvBsColorDescription* _Val)
    {
        ica(range, _Val);
    }

    internal static unsafe void DestroyRangeTh(NativeLayouts.RangeTh* range)
    {
        ida(range);
    }

    internal static unsafe void DestroyRangeUb(NativeLayouts.RangeUb* range)
    {
        idc(range);
    }

    /// <summary>
    /// Reads the GCHandle that AllocGcHandle stored in the holder's first eight bytes and returns
    /// its target. The holder must have been filled and not yet freed.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::VelveVo.BitmapFactory8uC4 GetGcHandleTarget(global::GcHandleHolder* holder)
    {
        // The stored value is the handle's IntPtr form, not an object address. FromIntPtr turns it
        // back into a handle.
        System.IntPtr ptr = new global::System.IntPtr(*((long**)(holder)));
        global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(ptr);
        return ((global::VelveVo.BitmapFactory8uC4)(handle.Target));
    }

    /// <summary>
    /// Frees the stored handle, which lets the BitmapFactory8uC4 be collected, and then nulls the
    /// slot. Because the slot is null afterwards, a second free would pass IntPtr.Zero to
    /// FromIntPtr, which throws InvalidOperationException.
    /// </summary>
    [global::System.Security.SecurityCritical, global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(global::GcHandleHolder* holder)
    {
        System.IntPtr ptr = new global::System.IntPtr(*((long**)(holder)));
        global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(ptr);
        handle.Free();
        *((long**)holder) = null;
    }

    /// <summary>
    /// Allocates a normal GCHandle for t, which keeps t alive and findable from native memory. It
    /// writes the handle's IntPtr into the holder's first eight bytes. Every call must be matched
    /// by exactly one FreeGcHandle, or t stays reachable for good.
    /// </summary>
    internal static unsafe global::GcHandleHolder* AllocGcHandle(global::GcHandleHolder* holder,
        global::VelveVo.BitmapFactory8uC4 t)
    {
        System.IntPtr ptr = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(t));
        *((long**)holder) = ((long*)ptr.ToPointer());
        return (holder);
    }

    /// <summary>
    /// Reinterprets the range address as its scan allocator with no conversion. The As... casts
    /// below all work this way, so the allocator view and the container share one address.
    /// </summary>
    internal static unsafe NativeLayouts.ScanAllocatorVy* AsScanAllocator(NativeLayouts.RangeTz* range)
    {
        return ((NativeLayouts.ScanAllocatorVy*)range);
    }

    internal static unsafe void ReserveScanDescriptions(NativeLayouts.RangeTz* range,
        SolletraLib.DeepView.DvScanDescription* _First,
        SolletraLib.DeepView.DvScanDescription* _Last)
    {
    }

    internal static unsafe NativeLayouts.PyramidAllocatorVz* AsPyramidAllocator(NativeLayouts.RangeTj* range)
    {
        return ((NativeLayouts.PyramidAllocatorVz*)range);
    }

    internal static unsafe void ReservePyramidDescriptions(NativeLayouts.RangeTj* range,
        SolletraLib.DeepView.DvPyramidDescription* _First,
        SolletraLib.DeepView.DvPyramidDescription* _Last)
    {
    }

    internal static unsafe NativeLayouts.ScaledColorAllocatorWa* AsScaledColorAllocator(NativeLayouts.RangeTi* range)
    {
        return ((NativeLayouts.ScaledColorAllocatorWa*)range);
    }

    internal static unsafe void ReserveScaledColorDescriptions(NativeLayouts.RangeTi* range,
        SolletraLib.DeepView.DvScaledColorDescription* _First,
        SolletraLib.DeepView.DvScaledColorDescription* _Last)
    {
    }

    internal static unsafe NativeLayouts.BsColorAllocatorWb* AsBsColorAllocator(NativeLayouts.RangeTh* range)
    {
        return ((NativeLayouts.BsColorAllocatorWb*)range);
    }

    internal static unsafe void ReserveBsColorDescriptions(NativeLayouts.RangeTh* range,
        SolletraLib.DeepView.DvBsColorDescription* _First,
        SolletraLib.DeepView.DvBsColorDescription* _Last)
    {
    }

    internal static unsafe NativeLayouts.ImageViewAllocatorAfk* AsImageViewAllocator(NativeLayouts.ImageViewListAfh* list)
    {
        return ((NativeLayouts.ImageViewAllocatorAfk*)list);
    }

    internal static unsafe void ReserveImageViews(NativeLayouts.ImageViewListAfh* list,
        SolletraLib.DeepView.DvImageView* _First,
        SolletraLib.DeepView.DvImageView* _Last)
    {
    }

    internal static unsafe NativeLayouts.UlongAllocatorWm* AsUlongAllocator(NativeLayouts.NativeRecord32* range)
    {
        return ((NativeLayouts.UlongAllocatorWm*)range);
    }

    internal static unsafe void ReserveUlongs(NativeLayouts.NativeRecord32* range,
        ulong* _First,
        ulong* _Last)
    {
    }

    internal static unsafe NativeLayouts.ChannelPartnerAllocatorWq* AsChannelPartnerAllocator(NativeLayouts.RangeTx* range)
    {
        return ((NativeLayouts.ChannelPartnerAllocatorWq*)range);
    }

    internal static unsafe NativeLayouts.HistogramAllocatorWr* AsHistogramAllocator(NativeLayouts.RangeTy* range)
    {
        return ((NativeLayouts.HistogramAllocatorWr*)range);
    }

    internal static unsafe void ReserveColorChannelHistogramSpecs(NativeLayouts.RangeTy* range,
        SolletraLib.DeepView.DvColorChannelHistogramSpec* _First,
        SolletraLib.DeepView.DvColorChannelHistogramSpec* _Last)
    {
    }

    /// <summary>
    /// Proxy-to-allocator casts follow the same rule: same address, new pointer type, nothing read.
    /// </summary>
    internal static unsafe NativeLayouts.ScanAllocatorVy* AsScanProxy(NativeLayouts.ScanProxyWt* proxy)
    {
        return ((NativeLayouts.ScanAllocatorVy*)proxy);
    }

    internal static unsafe NativeLayouts.SpriteAllocatorWu* AsSpriteAllocator(NativeLayouts.RangeUa* range)
    {
        return ((NativeLayouts.SpriteAllocatorWu*)range);
    }

    internal static unsafe void ReserveSpriteDescriptions(NativeLayouts.RangeUa* range,
        SolletraLib.DeepView.DvSpriteDescription* _First,
        SolletraLib.DeepView.DvSpriteDescription* _Last)
    {
    }

    internal static unsafe NativeLayouts.PyramidAllocatorVz* AsPyramidProxy(NativeLayouts.PyramidProxyWv* proxy)
    {
        return ((NativeLayouts.PyramidAllocatorVz*)proxy);
    }

    internal static unsafe void ReservePyramidRange(NativeLayouts.RangeTj* range,
        SolletraLib.DeepView.DvPyramidDescription* _First,
        SolletraLib.DeepView.DvPyramidDescription* _Last)
    {
    }

    internal static unsafe NativeLayouts.ScaledColorAllocatorWa* AsScaledColorProxy(NativeLayouts.ScaledColorProxyWx* proxy)
    {
        return ((NativeLayouts.ScaledColorAllocatorWa*)proxy);
    }

    internal static unsafe void ReserveScaledColorRange(NativeLayouts.RangeTi* range,
        SolletraLib.DeepView.DvScaledColorDescription* _First,
        SolletraLib.DeepView.DvScaledColorDescription* _Last)
    {
    }

    internal static unsafe NativeLayouts.BsColorAllocatorWb* AsBsColorProxy(NativeLayouts.BsColorProxyWz* proxy)
    {
        return ((NativeLayouts.BsColorAllocatorWb*)proxy);
    }

    internal static unsafe void ReserveBsColorRange(NativeLayouts.RangeTh* range,
        SolletraLib.DeepView.DvBsColorDescription* _First,
        SolletraLib.DeepView.DvBsColorDescription* _Last)
    {
    }

    /// <summary>
    /// Views the key-value mask range as its allocator by pointer cast only.
    /// </summary>
    internal static unsafe NativeLayouts.KeyValueMaskAllocatorXb* AsKeyValueMaskAllocator(NativeLayouts.RangeUb* range)
    {
        return ((NativeLayouts.KeyValueMaskAllocatorXb*)range);
    }

    internal static unsafe NativeLayouts.ImageViewAllocatorAfk* AsImageViewAllocatorFromList(NativeLayouts.ImageViewListAfl* list)
    {
        return ((NativeLayouts.ImageViewAllocatorAfk*)list);
    }

    internal static unsafe NativeLayouts.UlongAllocatorWm* AsUlongAllocatorFromProxy(NativeLayouts.UlongProxyXh* proxy)
    {
        return ((NativeLayouts.UlongAllocatorWm*)proxy);
    }

    internal static unsafe NativeLayouts.ChannelPartnerAllocatorWq* AsChannelPartnerAllocatorFromProxy(NativeLayouts.ChannelPartnerProxyXi* proxy)
    {
        return ((NativeLayouts.ChannelPartnerAllocatorWq*)proxy);
    }

    internal static unsafe NativeLayouts.HistogramAllocatorWr* AsHistogramAllocatorFromProxy(NativeLayouts.HistogramProxyXj* proxy)
    {
        return ((NativeLayouts.HistogramAllocatorWr*)proxy);
    }

    internal static unsafe NativeLayouts.SpriteAllocatorWu* AsSpriteAllocatorFromProxy(NativeLayouts.SpriteProxyXk* proxy)
    {
        return ((NativeLayouts.SpriteAllocatorWu*)proxy);
    }

    internal static unsafe NativeLayouts.KeyValueMaskAllocatorXb* AsKeyValueMaskAllocatorFromProxy(NativeLayouts.KeyValueMaskProxyXl* proxy)
    {
        return ((NativeLayouts.KeyValueMaskAllocatorXb*)proxy);
    }

    internal static unsafe void ReserveUints(NativeLayouts.RawBufferCu* buffer,
        uint* _First,
        uint* _Last)
    {
    }

    /// <summary>
    /// Returns a fixed limit and does not read buffer. It is the same bound
    /// AllocScaledColorDescriptions applies to 4-byte elements.
    /// </summary>
    internal static unsafe ulong GetRawBufferMaxSize(NativeLayouts.RawBufferCu* buffer)
    {
        return (4611686018427387903UL);
    }

    /// <summary>
    /// Same constant as GetRawBufferMaxSize; the size argument is not read.
    /// </summary>
    internal static unsafe ulong GetSizeMaxSize(NativeLayouts.SizeFr* size)
    {
        return (4611686018427387903UL);
    }

    /// <summary>
    /// Converts a float to uint by rounding half up with clamping. Values at or below 0 give 0, and
    /// values at or above about 4.29e9 give uint.MaxValue. Otherwise the result is floor(x + 0.5),
    /// so 7.5 gives 8, 7.49 gives 7 and -3 gives 0.
    /// </summary>
    internal static uint RoundToUint(float x)
    {
        return ((x <= 0.0f) ? (((uint)0)) : (((x >= 4.2949673E+09F) ? (((uint)unchecked((uint)-1))) : (((uint)floorf(x + 0.5f))))));
    }

    /// <summary>
    /// The Forward helpers for descriptions and allocators below return their argument untouched,
    /// so callers can still hold the original pointer.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvScanDescription* ForwardScanDescription(SolletraLib.DeepView.DvScanDescription* _Ptr)
    {
        return (_Ptr);
    }

    internal static unsafe SolletraLib.DeepView.DvPyramidDescription* ForwardPyramidDescriptionA(SolletraLib.DeepView.DvPyramidDescription* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe SolletraLib.DeepView.DvPyramidDescription* ForwardPyramidDescriptionB(SolletraLib.DeepView.DvPyramidDescription* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe SolletraLib.DeepView.DvPyramidDescription* ForwardPyramidDescriptionC(SolletraLib.DeepView.DvPyramidDescription* _Ptr)
    {
        return (_Ptr);
    }

    /// <summary>
    /// Allocator pass-through; returns the same address it receives.
    /// </summary>
    internal static unsafe NativeLayouts.PyramidAllocatorVz* ForwardPyramidAllocator(NativeLayouts.PyramidAllocatorVz* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe SolletraLib.DeepView.DvScaledColorDescription* ForwardScaledColorDescriptionA(SolletraLib.DeepView.DvScaledColorDescription* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe SolletraLib.DeepView.DvScaledColorDescription* ForwardScaledColorDescriptionB(SolletraLib.DeepView.DvScaledColorDescription* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe SolletraLib.DeepView.DvScaledColorDescription* ForwardScaledColorDescriptionC(SolletraLib.DeepView.DvScaledColorDescription* _Ptr)
    {
        return (_Ptr);
    }

    internal static unsafe NativeLayouts.ScaledColorAllocatorWa* ForwardScaledColorAllocator(NativeLayouts.ScaledColorAllocatorWa* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe SolletraLib.DeepView.DvBsColorDescription* ForwardBsColorDescriptionA(SolletraLib.DeepView.DvBsColorDescription* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe SolletraLib.DeepView.DvBsColorDescription* ForwardBsColorDescriptionB(SolletraLib.DeepView.DvBsColorDescription* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe SolletraLib.DeepView.DvBsColorDescription* ForwardBsColorDescriptionC(SolletraLib.DeepView.DvBsColorDescription* _Ptr)
    {
        return (_Ptr);
    }

    internal static unsafe NativeLayouts.BsColorAllocatorWb* ForwardBsColorAllocator(NativeLayouts.BsColorAllocatorWb* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe void DeallocImageViews(SolletraLib.DeepView.DvImageView* _First,
        SolletraLib.DeepView.DvImageView* _Last,
        NativeLayouts.ImageViewAllocatorAfk* _Al)
    {
    }

    internal static unsafe void DeallocUlongs(ulong* _First,
        ulong* _Last,
        NativeLayouts.UlongAllocatorWm* _Al)
    {
    }

    internal static unsafe void DeallocColorChannelHistogramSpecs(SolletraLib.DeepView.DvColorChannelHistogramSpec* _First,
        SolletraLib.DeepView.DvColorChannelHistogramSpec* _Last,
        NativeLayouts.HistogramAllocatorWr* _Al)
    {
    }

    internal static unsafe void DeallocSpriteDescriptions(SolletraLib.DeepView.DvSpriteDescription* _First,
        SolletraLib.DeepView.DvSpriteDescription* _Last,
        NativeLayouts.SpriteAllocatorWu* _Al)
    {
    }

    internal static unsafe void DeallocPyramidDescriptions(SolletraLib.DeepView.DvPyramidDescription* _First,
        SolletraLib.DeepView.DvPyramidDescription* _Last,
        NativeLayouts.PyramidAllocatorVz* _Al)
    {
    }

    internal static unsafe void DeallocScaledColorDescriptions(SolletraLib.DeepView.DvScaledColorDescription* _First,
        SolletraLib.DeepView.DvScaledColorDescription* _Last,
        NativeLayouts.ScaledColorAllocatorWa* _Al)
    {
    }

    internal static unsafe void DeallocBsColorDescriptions(SolletraLib.DeepView.DvBsColorDescription* _First,
        SolletraLib.DeepView.DvBsColorDescription* _Last,
        NativeLayouts.BsColorAllocatorWb* _Al)
    {
    }

    /// <summary>
    /// Appends one image view to the list through igq. The Append helpers below each forward to
    /// their own three-letter helper, in the order range, value.
    /// </summary>
    internal static unsafe void AppendImageView(NativeLayouts.ImageViewListAfh* list,
        SolletraLib.DeepView.DvImageView* _Val)
    {
        igq(list, _Val);
    }

    internal static unsafe void AppendMaskChannelConfig(NativeLayouts.RangeTg* range,
        SolletraLib.DeepView.DvMaskChannelConfig* _Val)
    {
        igu(range, _Val);
    }

    internal static unsafe void AppendColorChannelConfig(NativeLayouts.RangeTf* range,
        SolletraLib.DeepView.DvColorChannelConfig* _Val)
    {
        igx(range, _Val);
    }

    internal static unsafe void AppendPhaseChannelConfig(NativeLayouts.RangeTe* range,
        SolletraLib.DeepView.DvPhaseChannelConfig* _Val)
    {
        iha(range, _Val);
    }

    internal static unsafe void AppendColorChannelPartner(NativeLayouts.RangeTx* range,
        SolletraLib.DeepView.DvColorChannelPartner* _Val)
    {
        ihd(range, _Val);
    }

    internal static unsafe void AppendColorHistogramSpec(NativeLayouts.HistogramRangeTk* range,
        SolletraLib.DeepView.DvColorHistogramSpec* _Val)
    {
        ihh(range, _Val);
    }

    /// <summary>
    /// Hands the source span [_First, _Last) and the destination to inc, together with the range
    /// viewed as its scan allocator. Any result from inc is dropped here.
    /// </summary>
    internal static unsafe void MoveScanDescriptions(NativeLayouts.RangeTz* range,
        SolletraLib.DeepView.DvScanDescription* _First,
        SolletraLib.DeepView.DvScanDescription* _Last,
        SolletraLib.DeepView.DvScanDescription* _Dest)
    {
        inc(_First, _Last, _Dest, ((NativeLayouts.ScanAllocatorVy*)range));
    }

    /// <summary>
    /// Same call as MoveScanDescriptions, but it returns whatever pointer inc produces so the
    /// caller can continue from it.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvScanDescription* MoveScanDescriptionsAndGetEnd(NativeLayouts.RangeTz* range,
        SolletraLib.DeepView.DvScanDescription* _First,
        SolletraLib.DeepView.DvScanDescription* _Last,
        SolletraLib.DeepView.DvScanDescription* _Dest)
    {
        return (inc(_First, _Last, _Dest, ((NativeLayouts.ScanAllocatorVy*)range)));
    }

    /// <summary>
    /// Largest scan description count. Multiplied by the 32-byte element size in
    /// AllocScanDescriptions it gives 18446744073709551584, which still fits in a ulong.
    /// </summary>
    internal static unsafe ulong GetScanRangeMaxSize(NativeLayouts.RangeTz* range)
    {
        return (576460752303423487UL);
    }

    /// <summary>
    /// Allocates room for _Count 32-byte scan descriptions. Example: 100 entries make 3200 bytes
    /// and go to AllocateMemoryBlock, while 128 entries make 4096 bytes and go to gun. A count of 0
    /// yields null with no allocation. The memory is returned uninitialised.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvScanDescription* AllocScanDescriptions(NativeLayouts.ScanAllocatorVy* allocator,
        ulong _Count)
    {
        // Counts above the ulong-safe limit are sent to fyz before the byte count is computed.
        if ((_Count > 576460752303423487UL))
            fyz();
        ulong byteCount = (_Count * 32UL);
        // Requests of 4096 bytes or more take the gun route and smaller nonzero ones take
        // AllocateMemoryBlock. Whatever frees this memory has to know which route the block came
        // from.
        void* block = ((byteCount >= 4096UL) ? (((void*)gun(byteCount))) : (((byteCount != 0u) ? (((void*)AllocateMemoryBlock(byteCount))) : (((void*)null)))));
        return ((SolletraLib.DeepView.DvScanDescription*)block);
    }

    internal static unsafe void AppendSpriteDescription(NativeLayouts.RangeUa* range,
        SolletraLib.DeepView.DvSpriteDescription* _Val)
    {
        ihv(range, _Val);
    }

    internal static unsafe void MovePyramidDescriptions(NativeLayouts.RangeTj* range,
        SolletraLib.DeepView.DvPyramidDescription* _First,
        SolletraLib.DeepView.DvPyramidDescription* _Last,
        SolletraLib.DeepView.DvPyramidDescription* _Dest)
    {
        inu(_First, _Last, _Dest, ((NativeLayouts.PyramidAllocatorVz*)range));
    }

    internal static unsafe SolletraLib.DeepView.DvPyramidDescription* MovePyramidDescriptionsAndGetEnd(NativeLayouts.RangeTj* range,
        SolletraLib.DeepView.DvPyramidDescription* _First,
        SolletraLib.DeepView.DvPyramidDescription* _Last,
        SolletraLib.DeepView.DvPyramidDescription* _Dest)
    {
        return (inu(_First, _Last, _Dest, ((NativeLayouts.PyramidAllocatorVz*)range)));
    }

    /// <summary>
    /// Same 32-byte bound as the scan range, since pyramid descriptions are also sized at 32 bytes
    /// below.
    /// </summary>
    internal static unsafe ulong GetPyramidRangeMaxSize(NativeLayouts.RangeTj* range)
    {
        return (576460752303423487UL);
    }

    /// <summary>
    /// Same scheme as AllocScanDescriptions for pyramid descriptions: a count of 0 gives null, 127
    /// entries (4064 bytes) go to AllocateMemoryBlock and 128 (4096 bytes) go to gun.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvPyramidDescription* AllocPyramidDescriptions(NativeLayouts.PyramidAllocatorVz* allocator,
        ulong _Count)
    {
        if ((_Count > 576460752303423487UL))
            fyz();
        ulong byteCount = (_Count * 32UL);
        void* block = ((byteCount >= 4096UL) ? (((void*)gun(byteCount))) : (((byteCount != 0u) ? (((void*)AllocateMemoryBlock(byteCount))) : (((void*)null)))));
        return ((SolletraLib.DeepView.DvPyramidDescription*)block);
    }

    internal static unsafe NativeLayouts.PyramidAllocatorVz* PassThroughPyramidAllocator(NativeLayouts.PyramidAllocatorVz* allocator)
    {
        return (allocator);
    }

    internal static unsafe void MoveScaledColorDescriptions(NativeLayouts.RangeTi* range,
        SolletraLib.DeepView.DvScaledColorDescription* _First,
        SolletraLib.DeepView.DvScaledColorDescription* _Last,
        SolletraLib.DeepView.DvScaledColorDescription* _Dest)
    {
        inw(_First, _Last, _Dest, ((NativeLayouts.ScaledColorAllocatorWa*)range));
    }

    internal static unsafe SolletraLib.DeepView.DvScaledColorDescription* MoveScaledColorDescriptionsAndGetEnd(NativeLayouts.RangeTi* range,
        SolletraLib.DeepView.DvScaledColorDescription* _First,
        SolletraLib.DeepView.DvScaledColorDescription* _Last,
        SolletraLib.DeepView.DvScaledColorDescription* _Dest)
    {
        return (inw(_First, _Last, _Dest, ((NativeLayouts.ScaledColorAllocatorWa*)range)));
    }

    internal static unsafe ulong GetScaledColorRangeMaxSize(NativeLayouts.RangeTi* range)
    {
        return (4611686018427387903UL);
    }

    /// <summary>
    /// Allocates 4-byte scaled colour descriptions. The count limit times 4 is
    /// 18446744073709551612, just inside ulong. Example: 1024 entries make exactly 4096 bytes and
    /// take gun, while 1023 take AllocateMemoryBlock.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvScaledColorDescription* AllocScaledColorDescriptions(NativeLayouts.ScaledColorAllocatorWa* allocator,
        ulong _Count)
    {
        if ((_Count > 4611686018427387903UL))
            fyz();
        ulong byteCount = (_Count * 4UL);
        void* block = ((byteCount >= 4096UL) ? (((void*)gun(byteCount))) : (((byteCount != 0u) ? (((void*)AllocateMemoryBlock(byteCount))) : (((void*)null)))));
        return ((SolletraLib.DeepView.DvScaledColorDescription*)block);
    }

    internal static unsafe NativeLayouts.ScaledColorAllocatorWa* PassThroughScaledColorAllocator(NativeLayouts.ScaledColorAllocatorWa* allocator)
    {
        return (allocator);
    }

    internal static unsafe void MoveBsColorDescriptions(NativeLayouts.RangeTh* range,
        SolletraLib.DeepView.DvBsColorDescription* _First,
        SolletraLib.DeepView.DvBsColorDescription* _Last,
        SolletraLib.DeepView.DvBsColorDescription* _Dest)
    {
        iny(_First, _Last, _Dest, ((NativeLayouts.BsColorAllocatorWb*)range));
    }

    internal static unsafe SolletraLib.DeepView.DvBsColorDescription* MoveBsColorDescriptionsAndGetEnd(NativeLayouts.RangeTh* range,
        SolletraLib.DeepView.DvBsColorDescription* _First,
        SolletraLib.DeepView.DvBsColorDescription* _Last,
        SolletraLib.DeepView.DvBsColorDescription* _Dest)
    {
        return (iny(_First, _Last, _Dest, ((NativeLayouts.BsColorAllocatorWb*)range)));
    }

    /// <summary>
    /// Largest BS colour count. Multiplied by the 12-byte element size it is 18446744073709551612,
    /// so the multiplication in AllocBsColorDescriptions cannot wrap.
    /// </summary>
    internal static unsafe ulong GetBsColorRangeMaxSize(NativeLayouts.RangeTh* range)
    {
        return (1537228672809129301UL);
    }

    /// <summary>
    /// Allocates 12-byte BS colour descriptions. Example: 341 entries make 4092 bytes and go to
    /// AllocateMemoryBlock, while 342 make 4104 bytes and go to gun. A count of 0 yields null.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvBsColorDescription* AllocBsColorDescriptions(NativeLayouts.BsColorAllocatorWb* allocator,
        ulong _Count)
    {
        if ((_Count > 1537228672809129301UL))
            fyz();
        ulong byteCount = (_Count * 12UL);
        void* block = ((byteCount >= 4096UL) ? (((void*)gun(byteCount))) : (((byteCount != 0u) ? (((void*)AllocateMemoryBlock(byteCount))) : (((void*)null)))));
        return ((SolletraLib.DeepView.DvBsColorDescription*)block);
    }

    internal static unsafe NativeLayouts.BsColorAllocatorWb* PassThroughBsColorAllocator(NativeLayouts.BsColorAllocatorWb* allocator)
    {
        return (allocator);
    }

    /// <summary>
    /// Appends a swell to the NativeRecord01 range through ije; the swell is passed by address.
    /// </summary>
    internal static unsafe void AppendSwell(NativeLayouts.NativeRecord01* range,
        SolletraLib.DeepView.DvSwell* _Val)
    {
        ije(range, _Val);
    }

    /// <summary>
    /// Appends one float, read through _Val, to the buffer via ijh.
    /// </summary>
    internal static unsafe void AppendFloat(NativeLayouts.FloatBufferQl* buffer,
        float* _Val)
    {
        ijh(buffer, _Val);
    }

    /// <summary>
    /// Appends one uint through ijk, using the same RawBufferCu type that histogram specs and
    /// channel partners are viewed as.
    /// </summary>
    internal static unsafe void AppendUint(NativeLayouts.RawBufferCu* buffer,
        uint* _Val)
    {
        ijk(buffer, _Val);
    }

    internal static unsafe void CopyImageViewRange(NativeLayouts.ImageViewListAfh* list,
        SolletraLib.DeepView.DvImageView* _First,
        SolletraLib.DeepView.DvImageView* _Last)
    {
    }

    internal static unsafe void CopyMaskChannelConfigRange(NativeLayouts.RangeTg* range,
        SolletraLib.DeepView.DvMaskChannelConfig* _First,
        SolletraLib.DeepView.DvMaskChannelConfig* _Last)
    {
    }

    internal static unsafe void CopyColorChannelConfigRange(NativeLayouts.RangeTf* range,
        SolletraLib.DeepView.DvColorChannelConfig* _First,
        SolletraLib.DeepView.DvColorChannelConfig* _Last)
    {
    }

    internal static unsafe void CopyPhaseChannelConfigRange(NativeLayouts.RangeTe* range,
        SolletraLib.DeepView.DvPhaseChannelConfig* _First,
        SolletraLib.DeepView.DvPhaseChannelConfig* _Last)
    {
    }

    internal static unsafe void CopyColorChannelPartnerRange(NativeLayouts.RangeTx* range,
        SolletraLib.DeepView.DvColorChannelPartner* _First,
        SolletraLib.DeepView.DvColorChannelPartner* _Last)
    {
    }

    internal static unsafe void CopyColorHistogramSpecRange(NativeLayouts.HistogramRangeTk* range,
        SolletraLib.DeepView.DvColorHistogramSpec* _First,
        SolletraLib.DeepView.DvColorHistogramSpec* _Last)
    {
    }

    /// <summary>
    /// Second cast helper with the same effect as AsScanAllocator.
    /// </summary>
    internal static unsafe NativeLayouts.ScanAllocatorVy* AsScanAllocatorAlt(NativeLayouts.RangeTz* range)
    {
        return ((NativeLayouts.ScanAllocatorVy*)range);
    }

    /// <summary>
    /// Same move as MoveScanDescriptions. The AllocatorTagAu argument is not read, so any tag value
    /// behaves the same.
    /// </summary>
    internal static unsafe void MoveScanDescriptionsAlloc(NativeLayouts.RangeTz* range,
        SolletraLib.DeepView.DvScanDescription* _First,
        SolletraLib.DeepView.DvScanDescription* _Last,
        SolletraLib.DeepView.DvScanDescription* _Dest,
        NativeLayouts.AllocatorTagAu tag)
    {
        inc(_First, _Last, _Dest, ((NativeLayouts.ScanAllocatorVy*)range));
    }

    /// <summary>
    /// Returns the same limit as GetScanRangeMaxSize without reading the allocator, so range and
    /// allocator agree on the largest count.
    /// </summary>
    internal static unsafe ulong GetScanAllocatorMaxSize(NativeLayouts.ScanAllocatorVy* allocator)
    {
        return (576460752303423487UL);
    }

    internal static unsafe void ClearSpriteRange(NativeLayouts.RangeUa* range,
        SolletraLib.DeepView.DvSpriteDescription* _First,
        SolletraLib.DeepView.DvSpriteDescription* _Last)
    {
    }

    internal static unsafe NativeLayouts.PyramidAllocatorVz* AsPyramidAllocatorAlt(NativeLayouts.RangeTj* range)
    {
        return ((NativeLayouts.PyramidAllocatorVz*)range);
    }

    internal static unsafe void MovePyramidDescriptionsAlloc(NativeLayouts.RangeTj* range,
        SolletraLib.DeepView.DvPyramidDescription* _First,
        SolletraLib.DeepView.DvPyramidDescription* _Last,
        SolletraLib.DeepView.DvPyramidDescription* _Dest,
        NativeLayouts.AllocatorTagAu tag)
    {
        inu(_First, _Last, _Dest, ((NativeLayouts.PyramidAllocatorVz*)range));
    }

    internal static unsafe ulong GetPyramidAllocatorMaxSize(NativeLayouts.PyramidAllocatorVz* allocator)
    {
        return (576460752303423487UL);
    }

    internal static unsafe NativeLayouts.ScaledColorAllocatorWa* AsScaledColorAllocatorAlt(NativeLayouts.RangeTi* range)
    {
        return ((NativeLayouts.ScaledColorAllocatorWa*)range);
    }

    /// <summary>
    /// Tag-taking variant of MoveScaledColorDescriptions; it ignores the tag and calls inw the same
    /// way.
    /// </summary>
    internal static unsafe void MoveScaledColorDescriptionsAlloc(NativeLayouts.RangeTi* range,
        SolletraLib.DeepView.DvScaledColorDescription* _First,
        SolletraLib.DeepView.DvScaledColorDescription* _Last,
        SolletraLib.DeepView.DvScaledColorDescription* _Dest,
        NativeLayouts.AllocatorTagAu tag)
    {
        inw(_First, _Last, _Dest, ((NativeLayouts.ScaledColorAllocatorWa*)range));
    }

    /// <summary>
    /// Matches GetScaledColorRangeMaxSize, so the range and its allocator report the same limit.
    /// </summary>
    internal static unsafe ulong GetScaledColorAllocatorMaxSize(NativeLayouts.ScaledColorAllocatorWa* allocator)
    {
        return (4611686018427387903UL);
    }

    internal static unsafe NativeLayouts.BsColorAllocatorWb* AsBsColorAllocatorAlt(NativeLayouts.RangeTh* range)
    {
        return ((NativeLayouts.BsColorAllocatorWb*)range);
    }

    /// <summary>
    /// Calls iny exactly like MoveBsColorDescriptions; the tag has no effect.
    /// </summary>
    internal static unsafe void MoveBsColorDescriptionsAlloc(NativeLayouts.RangeTh* range,
        SolletraLib.DeepView.DvBsColorDescription* _First,
        SolletraLib.DeepView.DvBsColorDescription* _Last,
        SolletraLib.DeepView.DvBsColorDescription* _Dest,
        NativeLayouts.AllocatorTagAu tag)
    {
        iny(_First, _Last, _Dest, ((NativeLayouts.BsColorAllocatorWb*)range));
    }

    /// <summary>
    /// Same limit as GetBsColorRangeMaxSize and the check in AllocBsColorDescriptions.
    /// </summary>
    internal static unsafe ulong GetBsColorAllocatorMaxSize(NativeLayouts.BsColorAllocatorWb* allocator)
    {
        return (1537228672809129301UL);
    }

    internal static unsafe void ClearKeyValueMaskRange(NativeLayouts.RangeUb* range,
        SolletraLib.DeepView.DvKeyValueMaskDescription* _First,
        SolletraLib.DeepView.DvKeyValueMaskDescription* _Last)
    {
    }

    internal static unsafe void ClearSwellRange(NativeLayouts.NativeRecord01* range,
        SolletraLib.DeepView.DvSwell* _First,
        SolletraLib.DeepView.DvSwell* _Last)
    {
    }

    internal static unsafe void ClearFloatRange(NativeLayouts.FloatBufferQl* buffer,
        float* _First,
        float* _Last)
    {
    }

    internal static unsafe NativeLayouts.ScanAllocatorVy* AsScanProxyAlt(NativeLayouts.ScanProxyWt* proxy)
    {
        return ((NativeLayouts.ScanAllocatorVy*)proxy);
    }

    internal static unsafe NativeLayouts.PyramidAllocatorVz* AsPyramidProxyAlt(NativeLayouts.PyramidProxyWv* proxy)
    {
        return ((NativeLayouts.PyramidAllocatorVz*)proxy);
    }

    internal static unsafe NativeLayouts.ScaledColorAllocatorWa* AsScaledColorProxyAlt(NativeLayouts.ScaledColorProxyWx* proxy)
    {
        return ((NativeLayouts.ScaledColorAllocatorWa*)proxy);
    }

    internal static unsafe NativeLayouts.BsColorAllocatorWb* AsBsColorProxyAlt(NativeLayouts.BsColorProxyWz* proxy)
    {
        return ((NativeLayouts.BsColorAllocatorWb*)proxy);
    }

    internal static unsafe NativeLayouts.PyramidAllocatorVz* PassThroughPyramidAllocatorAlt(NativeLayouts.PyramidAllocatorVz* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe NativeLayouts.ScaledColorAllocatorWa* PassThroughScaledColorAllocatorAlt(NativeLayouts.ScaledColorAllocatorWa* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe NativeLayouts.BsColorAllocatorWb* PassThroughBsColorAllocatorAlt(NativeLayouts.BsColorAllocatorWb* _Arg)
    {
        return (_Arg);
    }

    /// <summary>
    /// Returns the partner pointer unchanged, like the other Forward helpers.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvColorChannelPartner* ForwardColorChannelPartner(SolletraLib.DeepView.DvColorChannelPartner* _Ptr)
    {
        return (_Ptr);
    }

    /// <summary>
    /// The allocator is not read. The partner is released with gks through its RawBufferCu view,
    /// exactly as in ReleaseColorChannelPartner.
    /// </summary>
    internal static unsafe void ReleaseColorChannelPartnerFromAllocator(NativeLayouts.ChannelPartnerAllocatorWq* allocator,
        SolletraLib.DeepView.DvColorChannelPartner* _Ptr)
    {
        gks(((NativeLayouts.RawBufferCu*)_Ptr));
    }

    /// <summary>
    /// Allocator-signature form of ReleaseScanDescription, calling hol on the same NativeRecord01
    /// view.
    /// </summary>
    internal static unsafe void ReleaseScanDescriptionFromAllocator(NativeLayouts.ScanAllocatorVy* allocator,
        SolletraLib.DeepView.DvScanDescription* _Ptr)
    {
        hol(((NativeLayouts.NativeRecord01*)_Ptr));
    }

    /// <summary>
    /// Returns the mask description pointer as given, with no null check.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvKeyValueMaskDescription* ForwardKeyValueMask(SolletraLib.DeepView.DvKeyValueMaskDescription* _Ptr)
    {
        return (_Ptr);
    }

    /// <summary>
    /// The three image view forwarders are interchangeable; each returns the same address it
    /// receives.
    /// </summary>
    internal static unsafe SolletraLib.DeepView.DvImageView* ForwardImageViewA(SolletraLib.DeepView.DvImageView* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe SolletraLib.DeepView.DvImageView* ForwardImageViewB(SolletraLib.DeepView.DvImageView* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe SolletraLib.DeepView.DvImageView* ForwardImageViewC(SolletraLib.DeepView.DvImageView* _Ptr)
    {
        return (_Ptr);
    }

    /// <summary>
    /// Returns the image view allocator unchanged, matching the other PassThrough helpers for
    /// pyramid, scaled colour and BS colour allocators.
    /// </summary>
    internal static unsafe NativeLayouts.ImageViewAllocatorAfk* PassThroughImageViewAllocator(NativeLayouts.ImageViewAllocatorAfk* _Arg)
    {
        return (_Arg);
    }

}

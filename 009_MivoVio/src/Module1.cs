/*
 * Thin helpers over raw native memory, most of which treat the first 8 bytes of the struct at self
 * as a pointer or as a GCHandle value. Owning-pointer slots come in groups of Has, Get, Replace,
 * Release, Reset and Exchange, where Replace and Release hand the old pointer to glm, glq or glu
 * and Reset only writes zero. Manager-pointer vectors are indexed as base plus _Pos times 8, and
 * their managers are torn down by calling gmt, gmu or gmv and then deleting a 24-byte block.
 * Managed lists and ILockingData are kept reachable through GCHandles: Set allocates a handle and
 * stores its value, Get reads its Target, and Free releases it and zeros the slot, so Get is only
 * valid between a Set and its Free. Buffer allocation checks the element count against an overflow
 * bound, then routes requests of 4096 bytes or more to gun, smaller nonzero ones to
 * AllocateMemoryBlock, and zero bytes to null.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Solletra.Drawing;
using SolletraLib.Imaging;
using SolletraLib.SubPopAnalysis;
using NativeLayouts;

internal partial class Module1
{
  /// <summary>
  /// Builds nothing: _Size is ignored and _Where comes back unchanged, so the caller's storage
  /// itself is the result.
  /// </summary>
  internal static unsafe void* PlacementNew(ulong _Size, void* _Where)
  {
    return _Where;
  }

  /// <summary>
  /// Only forwards the address, untyped, to __ExceptionPtrDestroy.
  /// </summary>
  internal static unsafe void DestroyExceptionPtr(exception_ptr* self)
  {
    __ExceptionPtrDestroy((void*) self);
  }

  /// <summary>
  /// Copies through __ExceptionPtrCopy and then returns self so that assignments can be chained.
  /// </summary>
  internal static unsafe exception_ptr* AssignExceptionPtr(exception_ptr* self, exception_ptr* _Rhs)
  {
    __ExceptionPtrCopy((void*) self, (void*) _Rhs);
    return self;
  }

  /// <summary>
  /// Returns long.MaxValue, which is 9223372036854775807.
  /// </summary>
  internal static long MaxSignedSize()
  {
    return long.MaxValue;
  }

  /// <summary>
  /// Passes the byte count straight to AllocateMemoryBlock; unlike the Allocate*Buffer methods
  /// further down, zero is not turned into null here.
  /// </summary>
  internal static unsafe void* AllocateBytes(ulong _Bytes)
  {
    return AllocateMemoryBlock(_Bytes);
  }

  /// <summary>
  /// This method and the two after it have empty bodies, so calling them changes no memory.
  /// </summary>
  internal static unsafe void InitContainerBase(_Container_base0* self)
  {
  }

  internal static unsafe void InitContainerBaseFrom(_Container_base0* self, _Container_base0* other)
  {
  }

  internal static unsafe void InitContainerAllocator(_Container_base0* self, _Fake_allocator* allocator)
  {
  }

  /// <summary>
  /// Copies the first 8 bytes of _Parent into the first 8 bytes of self, and writes 0 instead when
  /// _Parent is null, so a null parent is never dereferenced.
  /// </summary>
  internal static unsafe void SetIteratorParent(_Iterator_base12* self, _Container_base12* _Parent)
  {
    if (_Parent != null)
        *(long*) self = *(long*) _Parent;
    else
        *(long*) self = 0;
  }

  /// <summary>
  /// Returns self untouched; DestroyFakeProxy is its matching empty counterpart.
  /// </summary>
  internal static unsafe _Fake_proxy_ptr_impl* ConstructFakeProxy(_Fake_proxy_ptr_impl* self, _Fake_allocator* allocator, _Container_base0* container)
  {
    return self;
  }

  internal static unsafe void DestroyFakeProxy(_Fake_proxy_ptr_impl* self)
  {
  }


  /// <summary>
  /// The U1 attribute marshals the result as a single byte.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ReadGateFlag(SubPopGate* self)
  {
    // Reads only the first byte of the gate, so any nonzero value gives true, not just 1.
    return *(byte*) self != 0;
  }

  /// <summary>
  /// Like the other Dispose* methods through DisposeImage32fRef, this body is empty and releases
  /// nothing.
  /// </summary>
  internal static unsafe void DisposeFlrImageWrapper(ConstFLRImageWrapper* self)
  {
  }

  internal static unsafe void DisposeConstFlrImage(IConstFLRImage* self)
  {
  }

  internal static unsafe void DisposeImage16uRef(ImagingBlock24D* self)
  {
  }

  internal static unsafe void DisposeImage16uView(ImagingBlock56B* self)
  {
  }

  internal static unsafe void DisposeImage8uRef(ImagingBlock24B* self)
  {
  }

  internal static unsafe void DisposeImage32uRef(ImagingBlock56C* self)
  {
  }

  internal static unsafe void DisposeImage32uView(ImagingBlock24C* self)
  {
  }

  internal static unsafe void DisposeImage32fRef(ImagingBlock56D* self)
  {
  }

  /// <summary>
  /// A 32-bit element lives at the stored base plus _Pos * 4; for example, base 0x1000 and _Pos 3
  /// give 0x100C.
  /// </summary>
  internal static unsafe uint* ElementAt32Ptr(RawBufferCu* self, ulong _Pos)
  {
    // Any _Pos yields an address, so keeping it within the buffer is up to the caller.
    return (uint*) ((long) (_Pos * 4) + *(long*) self);
  }

  internal static unsafe void ResetVector32Ptr(RawBufferCu* self)
  {
    // Forwards the buffer to gks.
    gks(self);
  }

  /// <summary>
  /// Moves the engine pointer out of the slot: the stored value is returned and the slot is left at
  /// zero, so a second call returns null.
  /// </summary>
  internal static unsafe IAdherentSubPopAnalysisEngine* ReleaseEngineHandle(ai* self)
  {
    IAdherentSubPopAnalysisEngine* _Tmp;
    *(long*) &_Tmp = *(long*) self;
    *(long*) self = 0;
    return _Tmp;
  }

  /// <summary>
  /// Reads the stored manager pointer without changing who owns it.
  /// </summary>
  internal static unsafe LockingImage32uC1Manager* GetImage32uManager(Image32uManagerPtr* self)
  {
    return (LockingImage32uC1Manager*) *(long*) self;
  }

  internal static unsafe void DeleteImage32uManager(Image32uManagerPtr* self)
  {
    // The manager's address is kept in the slot's first 8 bytes.
    LockingImage32uC1Manager* manager = (LockingImage32uC1Manager*) *(long*) self;
    // An empty slot does nothing; otherwise gmt runs on the manager before its 24-byte block is
    // deleted, and that order matters because gmt gets a live object.
    if (manager != null)
    {
      gmt(manager);
      delete((void*) manager, 24);
    }
  }

  /// <summary>
  /// Slots are 8 bytes wide, so _Pos 2 maps to base + 16; ElementAtManagerSlot computes the same
  /// address.
  /// </summary>
  internal static unsafe Image32uManagerPtr* ElementAt32uManager(NativeRecord24* self, ulong _Pos)
  {
    return (Image32uManagerPtr*) ((long) (_Pos * 8) + *(long*) self);
  }

  internal static unsafe Image32uManagerPtr* ElementAtManagerSlot(NativeRecord24* self, ulong _Pos)
  {
    return (Image32uManagerPtr*) ((long) (_Pos * 8) + *(long*) self);
  }

  internal static unsafe void PushImage32uManager(NativeRecord24* self, Image32uManagerPtr* _Val)
  {
    // Forwards the slot vector and the value to gev.
    gev(self, _Val);
  }

  internal static unsafe void ClearImage32uManagers(NativeRecord24* self)
  {
    // Forwards to gky.
    gky(self);
  }

  [SecuritySafeCritical]
  internal static unsafe ILockingImage32uC1List GetLockingImage32uList(cy* self)
  {
    // Rebuilds the GCHandle from the stored value, so the slot must hold a handle written by
    // SetLockingImage32uList and not yet freed.
    GCHandle handle = (GCHandle) new IntPtr(*(long*) self);
    return (ILockingImage32uC1List) handle.Target;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeLockingImage32uList(cy* self)
  {
    // Frees the handle so that the list is no longer held reachable by it, then zeros the slot so
    // the stale handle value cannot be looked up again.
    GCHandle handle = (GCHandle) new IntPtr(*(long*) self);
    handle.Free();
    *(long*) self = 0;
  }

  internal static unsafe cy* SetLockingImage32uList(cy* self, ILockingImage32uC1List t)
  {
    // GCHandle.Alloc makes a new normal handle on every call, so each Set needs exactly one
    // matching Free.
    IntPtr handle = (IntPtr) GCHandle.Alloc(t);
    *(long*) self = (long) handle;
    return self;
  }

  internal static unsafe LockingImage16uC1Manager* GetImage16uManager(Image16uManagerPtr* self)
  {
    // This is the 16-bit counterpart of GetImage32uManager and reads the same first 8 bytes.
    return (LockingImage16uC1Manager*) *(long*) self;
  }

  internal static unsafe void DeleteImage16uManager(Image16uManagerPtr* self)
  {
    // Same teardown as the 32-bit version, but calling gmu before deleting the 24-byte block.
    LockingImage16uC1Manager* manager = (LockingImage16uC1Manager*) *(long*) self;
    if (manager != null)
    {
      gmu(manager);
      delete((void*) manager, 24);
    }
  }

  internal static unsafe Image16uManagerPtr* ElementAt16uManager(NativeRecord23* self, ulong _Pos)
  {
    // Again 8-byte slots: _Pos 4 gives base + 32.
    return (Image16uManagerPtr*) ((long) (_Pos * 8) + *(long*) self);
  }

  internal static unsafe Image16uManagerPtr* ElementAtManager16uSlot(NativeRecord23* self, ulong _Pos)
  {
    return (Image16uManagerPtr*) ((long) (_Pos * 8) + *(long*) self);
  }

  internal static unsafe void PushImage16uManager(NativeRecord23* self, Image16uManagerPtr* _Val)
  {
    // Forwards to gfj.
    gfj(self, _Val);
  }

  internal static unsafe void ClearImage16uManagers(NativeRecord23* self)
  {
    gld(self);
  }

  [SecuritySafeCritical]
  internal static unsafe ILockingImage16uC1List GetLockingImage16uList(db* self)
  {
    // The stored handle must come from SetLockingImage16uList and must not have been freed.
    GCHandle handle = (GCHandle) new IntPtr(*(long*) self);
    return (ILockingImage16uC1List) handle.Target;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeLockingImage16uList(db* self)
  {
    // Frees the handle and then clears the slot, in that order, because the handle value is read
    // before the slot is zeroed.
    GCHandle handle = (GCHandle) new IntPtr(*(long*) self);
    handle.Free();
    *(long*) self = 0;
  }

  internal static unsafe db* SetLockingImage16uList(db* self, ILockingImage16uC1List t)
  {
    // Allocates a fresh handle for t; pair it with one FreeLockingImage16uList.
    IntPtr handle = (IntPtr) GCHandle.Alloc(t);
    *(long*) self = (long) handle;
    return self;
  }

  internal static unsafe LockingImage8uC1Manager* GetImage8uManager(Image8uManagerPtr* self)
  {
    return (LockingImage8uC1Manager*) *(long*) self;
  }

  internal static unsafe void DeleteImage8uManager(Image8uManagerPtr* self)
  {
    // 8-bit variant: gmv runs first, then the 24-byte block is deleted, and a null slot is
    // skipped.
    LockingImage8uC1Manager* manager = (LockingImage8uC1Manager*) *(long*) self;
    if (manager != null)
    {
      gmv(manager);
      delete((void*) manager, 24);
    }
  }

  internal static unsafe Image8uManagerPtr* ElementAt8uManager(NativeRecord25* self, ulong _Pos)
  {
    // _Pos 1 maps to base + 8.
    return (Image8uManagerPtr*) ((long) (_Pos * 8) + *(long*) self);
  }

  internal static unsafe Image8uManagerPtr* ElementAtManager8uSlot(NativeRecord25* self, ulong _Pos)
  {
    return (Image8uManagerPtr*) ((long) (_Pos * 8) + *(long*) self);
  }

  internal static unsafe void PushImage8uManager(NativeRecord25* self, Image8uManagerPtr* _Val)
  {
    // Forwards to gfx.
    gfx(self, _Val);
  }

  internal static unsafe void ClearImage8uManagers(NativeRecord25* self)
  {
    // Forwards to gli.
    gli(self);
  }

  [SecuritySafeCritical]
  internal static unsafe ILockingImage8uC1List GetLockingImage8uList(de* self)
  {
    // Valid only between SetLockingImage8uList and FreeLockingImage8uList on the same slot.
    GCHandle handle = (GCHandle) new IntPtr(*(long*) self);
    return (ILockingImage8uC1List) handle.Target;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeLockingImage8uList(de* self)
  {
    // The handle is freed first, and then the slot is zeroed.
    GCHandle handle = (GCHandle) new IntPtr(*(long*) self);
    handle.Free();
    *(long*) self = 0;
  }

  internal static unsafe de* SetLockingImage8uList(de* self, ILockingImage8uC1List t)
  {
    // Each call creates a new handle that the caller must later free.
    IntPtr handle = (IntPtr) GCHandle.Alloc(t);
    *(long*) self = (long) handle;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool HasImageRef(ImageRefPtr* self)
  {
    byte hasPointer;
    // Reports true exactly when the stored 8-byte pointer is nonzero, converting through an
    // intermediate byte.
    if (*(long*) self == 0)
        hasPointer = 0;
      else
        hasPointer = 1;
    return hasPointer != 0;
  }

  /// <summary>
  /// Returns the stored pointer without transferring ownership; GetImageRefPtrCopy returns the same
  /// value.
  /// </summary>
  internal static unsafe ImagingBlock32C* GetImageRefPtr(ImageRefPtr* self)
  {
    return (ImagingBlock32C*) *(long*) self;
  }

  internal static unsafe ImagingBlock32C* GetImageRefPtrCopy(ImageRefPtr* self)
  {
    return (ImagingBlock32C*) *(long*) self;
  }

  internal static unsafe void ReplaceImage32uRef(Image32uRefPtr* self, ImagingBlock56C* _Ptr)
  {
    // The new pointer is stored before the old one is handed to glm, so glm receives self already
    // holding _Ptr.
    ImagingBlock56C* _Old = (ImagingBlock56C*) *(long*) self;
    *(long*) self = (long) _Ptr;
    // A null previous pointer skips glm entirely, so filling an empty slot only stores.
    if (_Old != null)
    {
      glm((eu*) self, _Old);
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool HasImage32uRef(Image32uRefPtr* self)
  {
    byte hasPointer;
    if (*(long*) self == 0)
        hasPointer = 0;
      else
        hasPointer = 1;
    return hasPointer != 0;
  }

  internal static unsafe ImagingBlock56C* GetImage32uRef(Image32uRefPtr* self)
  {
    // Returns the stored pointer as is, and the slot keeps it.
    return (ImagingBlock56C*) *(long*) self;
  }

  internal static unsafe ImagingBlock56C* GetImage32uRefCopy(Image32uRefPtr* self)
  {
    return (ImagingBlock56C*) *(long*) self;
  }

  internal static unsafe void ReleaseImage32uRef(Image32uRefPtr* self)
  {
    // Calls glm on the stored pointer when it is non-null, but leaves the slot's value in place;
    // ResetImage32uRef is what writes zero.
    ImagingBlock56C* _Old = (ImagingBlock56C*) *(long*) self;
    if (_Old != null)
    {
      glm((eu*) self, _Old);
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool HasImageView(ImageViewPtr* self)
  {
    byte hasPointer;
    // True when the first 8 bytes are nonzero.
    if (*(long*) self == 0)
        hasPointer = 0;
      else
        hasPointer = 1;
    return hasPointer != 0;
  }

  internal static unsafe ImagingBlock32D* GetImageView(ImageViewPtr* self)
  {
    // Reads the stored view pointer without any change; the Copy variant below returns the same
    // value.
    return (ImagingBlock32D*) *(long*) self;
  }

  internal static unsafe ImagingBlock32D* GetImageViewCopy(ImageViewPtr* self)
  {
    return (ImagingBlock32D*) *(long*) self;
  }

  internal static unsafe void ReplaceImage32fRef(Image32fRefPtr* self, ImagingBlock56D* _Ptr)
  {
    // The same order as ReplaceImage32uRef, with glq in place of glm: store _Ptr first, then pass
    // the old pointer on if it was not null.
    ImagingBlock56D* _Old = (ImagingBlock56D*) *(long*) self;
    *(long*) self = (long) _Ptr;
    if (_Old != null)
    {
      glq((ey*) self, _Old);
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool HasImage32fRef(Image32fRefPtr* self)
  {
    // True when the stored pointer is nonzero.
    byte hasPointer;
    if (*(long*) self == 0)
        hasPointer = 0;
      else
        hasPointer = 1;
    return hasPointer != 0;
  }

  internal static unsafe ImagingBlock56D* GetImage32fRef(Image32fRefPtr* self)
  {
    return (ImagingBlock56D*) *(long*) self;
  }

  internal static unsafe ImagingBlock56D* GetImage32fRefCopy(Image32fRefPtr* self)
  {
    return (ImagingBlock56D*) *(long*) self;
  }

  internal static unsafe void ReleaseImage32fRef(Image32fRefPtr* self)
  {
    // Hands a non-null pointer to glq and leaves the slot unchanged.
    ImagingBlock56D* _Old = (ImagingBlock56D*) *(long*) self;
    if (_Old != null)
    {
      glq((ey*) self, _Old);
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool HasImage8uView(Image8uViewPtr* self)
  {
    byte hasPointer;
    // True when the first 8 bytes are nonzero.
    if (*(long*) self == 0)
        hasPointer = 0;
      else
        hasPointer = 1;
    return hasPointer != 0;
  }

  internal static unsafe ImagingBlock32B* GetImage8uView(Image8uViewPtr* self)
  {
    // Returns the stored 8-bit view pointer; ownership is untouched.
    return (ImagingBlock32B*) *(long*) self;
  }

  internal static unsafe ImagingBlock32B* GetImage8uViewCopy(Image8uViewPtr* self)
  {
    return (ImagingBlock32B*) *(long*) self;
  }

  internal static unsafe void ReplaceImage16uView(Image16uViewPtr* self, ImagingBlock56B* _Ptr)
  {
    // Stores _Ptr and then gives the previous non-null pointer to glu, with self reinterpreted.
    ImagingBlock56B* _Old = (ImagingBlock56B*) *(long*) self;
    *(long*) self = (long) _Ptr;
    if (_Old != null)
    {
      glu((fc*) self, _Old);
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool HasImage16uView(Image16uViewPtr* self)
  {
    // True when the stored pointer is nonzero.
    byte hasPointer;
    if (*(long*) self == 0)
        hasPointer = 0;
      else
        hasPointer = 1;
    return hasPointer != 0;
  }

  internal static unsafe ImagingBlock56B* GetImage16uView(Image16uViewPtr* self)
  {
    return (ImagingBlock56B*) *(long*) self;
  }

  internal static unsafe ImagingBlock56B* GetImage16uViewCopy(Image16uViewPtr* self)
  {
    return (ImagingBlock56B*) *(long*) self;
  }

  internal static unsafe void ReleaseImage16uView(Image16uViewPtr* self)
  {
    // Calls glu on a non-null stored pointer and leaves the slot holding it.
    ImagingBlock56B* _Old = (ImagingBlock56B*) *(long*) self;
    if (_Old != null)
    {
      glu((fc*) self, _Old);
    }
  }

  [SecuritySafeCritical]
  internal static unsafe ILockingData GetLockingDataA(dl* self)
  {
    // GetLockingDataA and GetLockingDataB are identical, and each needs a live handle written by
    // SetLockingData or AssignLockingData.
    GCHandle handle = (GCHandle) new IntPtr(*(long*) self);
    return (ILockingData) handle.Target;
  }

  [SecuritySafeCritical]
  internal static unsafe ILockingData GetLockingDataB(dl* self)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(long*) self);
    return (ILockingData) handle.Target;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeLockingData(dl* self)
  {
    // Frees the handle first and then zeros the slot.
    GCHandle handle = (GCHandle) new IntPtr(*(long*) self);
    handle.Free();
    *(long*) self = 0;
  }

  internal static unsafe dl* AssignLockingData(dl* self, dl* _Right)
  {
    // Reads the Target through _Right's handle, so _Right must hold a live handle.
    GCHandle source = (GCHandle) new IntPtr(*(long*) _Right);
    // Allocates a second, independent handle to the same object, so self and _Right must each be
    // freed with their own FreeLockingData.
    IntPtr handle = (IntPtr) GCHandle.Alloc(source.Target);
    *(long*) self = (long) handle;
    return self;
  }

  internal static unsafe dl* SetLockingData(dl* self, ILockingData t)
  {
    // Every call allocates a new handle for t.
    IntPtr handle = (IntPtr) GCHandle.Alloc(t);
    *(long*) self = (long) handle;
    return self;
  }

  internal static unsafe SubPopObject* ElementAtSubPopObject(NativeRecord14* self, ulong _Pos)
  {
    // SubPopObject elements are 64 bytes wide: _Pos 2 lands at base + 128.
    return (SubPopObject*) ((long) (_Pos * 64) + *(long*) self);
  }

  internal static unsafe void ClearImageRefs(NativeRecord06* self)
  {
    // Forwards to glx.
    glx(self);
  }

  internal static unsafe ImagingBlock24C* FillImage32uFromStrided(ImagingBlock24C* self, uint* source, int sourceStepElements)
  {
    // Passes the strided source, its step unchanged, and the destination to the gpz overload
    // picked by these argument types, then returns self for chaining.
    gpz(source, sourceStepElements, self);
    return self;
  }

  internal static unsafe ImagingBlock24C* FillImage32uFrom(ImagingBlock24C* self, ImagingBlock8C* source)
  {
    // A different gpz overload fills self from another image block.
    gpz(source, self);
    return self;
  }

  internal static unsafe void CopyImage32uToStrided(ImagingBlock8C* self, uint* dest, int destStepElements)
  {
    // Reverses the direction: self is the source and the strided buffer is the target.
    gpz(self, dest, destStepElements);
  }

  /// <summary>
  /// Returns its argument unchanged, and StepInBytesB does the same.
  /// </summary>
  internal static int StepInBytesA(int stepBytes)
  {
    return stepBytes;
  }

  internal static int StepInBytesB(int stepBytes)
  {
    return stepBytes;
  }

  internal static unsafe ImagingBlock24B* FillImage8uFromStrided(ImagingBlock24B* self, byte* source, int sourceStepElements)
  {
    // The 8-bit counterpart of FillImage32uFromStrided, going through gqa.
    gqa(source, sourceStepElements, self);
    return self;
  }

  internal static unsafe ImagingBlock24B* FillImage8uFrom(ImagingBlock24B* self, ImagingBlock8B* source)
  {
    // Fills self from the block through gqa and returns self.
    gqa(source, self);
    return self;
  }

  internal static unsafe void CopyImage8uToStrided(ImagingBlock8B* self, byte* dest, int destStepElements)
  {
    // Copies self out to the strided byte buffer through gqa.
    gqa(self, dest, destStepElements);
  }

  internal static unsafe ImagingBlock24D* FillImage16uFromStrided(ImagingBlock24D* self, ushort* source, int sourceStepElements)
  {
    // The 16-bit fill goes through gqb with the same argument order as the 32-bit one.
    gqb(source, sourceStepElements, self);
    return self;
  }

  internal static unsafe ImagingBlock24D* FillImage16uFrom(ImagingBlock24D* self, ImagingBlock8D* source)
  {
    gqb(source, self);
    return self;
  }

  internal static unsafe void CopyImage16uToStrided(ImagingBlock8D* self, ushort* dest, int destStepElements)
  {
    // Writes self out to the strided ushort buffer through gqb.
    gqb(self, dest, destStepElements);
  }

  internal static unsafe void DestroyDoubleVector(NativeRecord19* self)
  {
    // Forwards to gmf; the 24-byte pointer vectors in this group go to gmj and gmn.
    gmf(self);
  }

  internal static unsafe void DestroyUintVector(NativeRecord29* self)
  {
    gmj(self);
  }

  internal static unsafe void DestroyManagerVector(NativeRecord26* self)
  {
    gmn(self);
  }

  /// <summary>
  /// This method and ResetStringAllocator have empty bodies.
  /// </summary>
  internal static unsafe void ResetStringBase(dz* self)
  {
  }

  internal static unsafe void ResetStringAllocator(ed* self)
  {
  }

  internal static unsafe void DeleteManagerVector16(NativeBlock8N13* self)
  {
    // The first 8 bytes hold a pointer, and zero means there is nothing to tear down.
    if ((ulong) (*(long*) self) != 0)
    {
      // Only gmn is called on the pointed-to record, and this method itself deletes no memory.
      gmn((NativeRecord26*) *(long*) self);
    }
  }

  internal static unsafe void DeleteUintBuffer(NativeBlock8N15* self)
  {
    // A zero pointer is skipped; otherwise the record goes to gmj.
    if ((ulong) (*(long*) self) != 0)
    {
      gmj((NativeRecord29*) *(long*) self);
    }
  }

  internal static unsafe void DeleteDoubleBuffer(NativeBlock8N09* self)
  {
    // A zero pointer is skipped; otherwise the record goes to gmf.
    if ((ulong) (*(long*) self) != 0)
    {
      gmf((NativeRecord19*) *(long*) self);
    }
  }

  /// <summary>
  /// Like every Cast* method here, this is a pure reinterpretation: the address is returned
  /// unchanged.
  /// </summary>
  internal static unsafe ej* CastToVectorBase(ei* self)
  {
    return (ej*) self;
  }

  /// <summary>
  /// Tears down a manager passed in directly, with gmt and then a 24-byte delete; self is not read.
  /// </summary>
  internal static unsafe void DeleteImage32uSlot(ej* self, LockingImage32uC1Manager* _Ptr)
  {
    if (_Ptr != null)
    {
      gmt(_Ptr);
      delete((void*) _Ptr, 24);
    }
  }

  internal static unsafe ek* CastToManagerIterator(NativeRecord24* self)
  {
    return (ek*) self;
  }

  /// <summary>
  /// Empty body, as are the other Erase*Range methods, so nothing in [_First, _Last) is touched.
  /// </summary>
  internal static unsafe void EraseManagerRange(NativeRecord24* self, Image32uManagerPtr* _First, Image32uManagerPtr* _Last)
  {
  }

  internal static unsafe em* CastToStringIterator(el* self)
  {
    return (em*) self;
  }

  /// <summary>
  /// Does the same teardown as DeleteImage16uManager on the given pointer, with gmu and then
  /// delete.
  /// </summary>
  internal static unsafe void DeleteImage16uSlot(em* self, LockingImage16uC1Manager* _Ptr)
  {
    if (_Ptr != null)
    {
      gmu(_Ptr);
      delete((void*) _Ptr, 24);
    }
  }

  internal static unsafe en* CastToManager16uIterator(NativeRecord23* self)
  {
    return (en*) self;
  }

  internal static unsafe void EraseManager16uRange(NativeRecord23* self, Image16uManagerPtr* _First, Image16uManagerPtr* _Last)
  {
  }

  internal static unsafe ep* CastToProxyBase(eo* self)
  {
    return (ep*) self;
  }

  /// <summary>
  /// For a non-null pointer, runs gmv and then deletes the 24-byte block.
  /// </summary>
  internal static unsafe void DeleteImage8uSlot(ep* self, LockingImage8uC1Manager* _Ptr)
  {
    if (_Ptr != null)
    {
      gmv(_Ptr);
      delete((void*) _Ptr, 24);
    }
  }

  internal static unsafe eq* CastToManager8uIterator(NativeRecord25* self)
  {
    return (eq*) self;
  }

  internal static unsafe void EraseManager8uRange(NativeRecord25* self, Image8uManagerPtr* _First, Image8uManagerPtr* _Last)
  {
  }

  internal static unsafe es* CastToDeleterBase(er* self)
  {
    return (es*) self;
  }

  internal static unsafe eu* CastToRefBase(et* self)
  {
    return (eu*) self;
  }

  internal static unsafe ew* CastToCounterBase(ev* self)
  {
    return (ew*) self;
  }

  internal static unsafe ey* CastToPointerBase(ex* self)
  {
    return (ey*) self;
  }

  internal static unsafe fa* CastToAllocBase(ez* self)
  {
    return (fa*) self;
  }

  internal static unsafe fc* CastToBufferBase(fb* self)
  {
    return (fc*) self;
  }

  internal static unsafe fg* CastToImageRefVector(NativeRecord06* self)
  {
    return (fg*) self;
  }

  internal static unsafe void EraseImageRefRange(NativeRecord06* self, ImagingBlock32B* _First, ImagingBlock32B* _Last)
  {
  }

  internal static unsafe fh* CastToHandleBase(cm* self)
  {
    return (fh*) self;
  }

  internal static unsafe fh* CastToHandleBaseCopy(cm* self)
  {
    return (fh*) self;
  }

  internal static unsafe void ResetBitsetBlock(ed._Bxty* self)
  {
  }

  /// <summary>
  /// Returns self without copying anything from _Al; the other Assign*Allocator methods behave the
  /// same way.
  /// </summary>
  internal static unsafe fh* AssignCharAllocator(fh* self, fh* _Al)
  {
    return self;
  }

  internal static unsafe fk* CastToDoubleAlloc(NativeRecord19* self)
  {
    return (fk*) self;
  }

  internal static unsafe fk* AssignDoubleAllocator(fk* self, fk* _Al)
  {
    return self;
  }

  internal static unsafe fm* CastToUintAlloc(NativeRecord29* self)
  {
    return (fm*) self;
  }

  internal static unsafe fm* AssignUintAllocator(fm* self, fm* _Al)
  {
    return self;
  }

  internal static unsafe fo* CastToManagerAlloc(NativeRecord26* self)
  {
    return (fo*) self;
  }

  internal static unsafe fo* AssignManagerAllocator(fo* self, fo* _Al)
  {
    return self;
  }

  internal static unsafe void* ReleaseImage32uManager(LockingImage32uC1Manager* self, uint __flags)
  {
    // gmt always runs on the manager, whatever the flags.
    gmt(self);
    // Bit 0 of __flags decides whether the 24-byte block is also deleted: flags 1 or 3 delete,
    // while 0 or 2 keep the memory.
    if ((__flags & 1) != 0)
    {
      delete((void*) self, 24);
    }
    // Returns self in both cases, and after a deleting call the caller must not dereference it.
    return (void*) self;
  }

  internal static unsafe void* ReleaseImage16uManager(LockingImage16uC1Manager* self, uint __flags)
  {
    // Same flag rule as ReleaseImage32uManager, using gmu.
    gmu(self);
    if ((__flags & 1) != 0)
    {
      delete((void*) self, 24);
    }
    return (void*) self;
  }

  internal static unsafe void* ReleaseImage8uManager(LockingImage8uC1Manager* self, uint __flags)
  {
    // Same flag rule, using gmv.
    gmv(self);
    if ((__flags & 1) != 0)
    {
      delete((void*) self, 24);
    }
    return (void*) self;
  }

  internal static unsafe SizeFr* CastToUintIterator(RawBufferCu* self)
  {
    return (SizeFr*) self;
  }

  internal static unsafe void EraseUintRange(RawBufferCu* self, uint* _First, uint* _Last)
  {
  }

  internal static unsafe ulong* MaxOfUlongPtrs(ulong* _Left, ulong* _Right)
  {
    // Returns the pointer to the larger value, and a tie returns _Left; for example, 5 against 5
    // gives _Left.
    return (*_Left >= *_Right) ? _Left : _Right;
  }

  internal static unsafe ek* CastToStringAlloc(fs* self)
  {
    return (ek*) self;
  }

  internal static unsafe en* CastToManager16uAlloc(ft* self)
  {
    return (en*) self;
  }

  internal static unsafe eq* CastToManager8uAlloc(fu* self)
  {
    return (eq*) self;
  }

  internal static unsafe fg* CastToImageRefAlloc(gb* self)
  {
    return (fg*) self;
  }

  internal static unsafe fh* CastToCharAlloc(dz* self)
  {
    return (fh*) self;
  }

  internal static unsafe fh* CastToCharAllocCopy(dz* self)
  {
    return (fh*) self;
  }

  internal static unsafe ulong MaxHandleCount(cm* self)
  {
    // Returns long.MaxValue minus 1 without reading self.
    return 9223372036854775806;
  }

  internal static unsafe char* AllocateCharBuffer(fh* self, ulong _Count)
  {
    // 9223372036854775807 is the largest count for which _Count * 2 still fits in 64 bits, because
    // 9223372036854775807 * 2 = 18446744073709551614; fyz is called for larger counts.
    if (_Count > 9223372036854775807)
    {
      fyz();
    }
    // Characters take 2 bytes each, so 3000 chars come to 6000 bytes.
    ulong _Bytes = _Count * 2;
    void* buffer;
    // 6000 bytes goes to gun because it is at least 4096; 100 chars (200 bytes) go to
    // AllocateMemoryBlock; and a count of 0 yields null.
    if (_Bytes >= 4096)
      buffer = gun(_Bytes);
    else if (_Bytes != 0)
      buffer = AllocateMemoryBlock(_Bytes);
    else
      buffer = null;
    return (char*) buffer;
  }

  internal static unsafe fk* CastToDoubleAllocBase(gj* self)
  {
    return (fk*) self;
  }

  internal static unsafe fk* CastToDoubleAllocCopy(NativeRecord19* self)
  {
    return (fk*) self;
  }

  internal static unsafe void EraseDoubleRange(NativeRecord19* self, double* _First, double* _Last)
  {
  }

  internal static unsafe double* AllocateDoubleBuffer(fk* self, ulong _Count)
  {
    // 2305843009213693951 is the largest count for which _Count * 8 fits in 64 bits, since that
    // product is 18446744073709551608; fyz is called above it.
    if (_Count > 2305843009213693951)
    {
      fyz();
    }
    // Example: 600 doubles make 4800 bytes and go to gun, while 100 doubles make 800 bytes and go
    // to AllocateMemoryBlock.
    ulong _Bytes = _Count * 8;
    void* buffer;
    if (_Bytes >= 4096)
      buffer = gun(_Bytes);
    else if (_Bytes != 0)
      buffer = AllocateMemoryBlock(_Bytes);
    else
      buffer = null;
    return (double*) buffer;
  }

  internal static unsafe fm* CastToUintAllocBase(gk* self)
  {
    return (fm*) self;
  }

  internal static unsafe fm* CastToUintAllocCopy(NativeRecord29* self)
  {
    return (fm*) self;
  }

  internal static unsafe NativeRecord26* AllocateManagerBuffer(fm* self, ulong _Count)
  {
    // 768614336404564650 * 24 = 18446744073709551600, which is the largest multiple of 24 that
    // fits in 64 bits, so this count bound keeps the byte product from wrapping.
    if (_Count > 768614336404564650)
    {
      fyz();
    }
    // Elements here are 24 bytes, so 200 elements make 4800 bytes and take the gun path, while 10
    // make 240 bytes and take AllocateMemoryBlock.
    ulong _Bytes = _Count * 24;
    void* buffer;
    if (_Bytes >= 4096)
      buffer = gun(_Bytes);
    else if (_Bytes != 0)
      buffer = AllocateMemoryBlock(_Bytes);
    else
      buffer = null;
    return (NativeRecord26*) buffer;
  }

  internal static unsafe fo* CastToManagerAllocBase(gl* self)
  {
    return (fo*) self;
  }

  internal static unsafe fo* CastToManagerAllocCopy(NativeRecord26* self)
  {
    return (fo*) self;
  }

  internal static unsafe NativeRecord19* AllocateDoubleManagerBuffer(fo* self, ulong _Count)
  {
    // Uses the same 24-byte element bound as AllocateManagerBuffer.
    if (_Count > 768614336404564650)
    {
      fyz();
    }
    // The size split is also the same: a count of 171 gives 4104 bytes and goes to gun, and a
    // count of 170 gives 4080 bytes and goes to AllocateMemoryBlock.
    ulong _Bytes = _Count * 24;
    void* buffer;
    if (_Bytes >= 4096)
      buffer = gun(_Bytes);
    else if (_Bytes != 0)
      buffer = AllocateMemoryBlock(_Bytes);
    else
      buffer = null;
    return (NativeRecord19*) buffer;
  }

  internal static unsafe SizeFr* CastToCharIterator(gm* self)
  {
    return (SizeFr*) self;
  }

  internal static unsafe ulong MaxCharCount(fh* allocator)
  {
    // Returns long.MaxValue without reading the allocator.
    return 9223372036854775807;
  }

  internal static unsafe fk* CastToDoubleAllocCopy2(gj* self)
  {
    return (fk*) self;
  }

  internal static unsafe fm* CastToUintAllocCopy2(gk* self)
  {
    return (fm*) self;
  }

  internal static unsafe fo* CastToManagerAllocCopy2(gl* self)
  {
    return (fo*) self;
  }

  /// <summary>
  /// Writes zero without calling glu on the old pointer, so call ReleaseImage16uView first if the
  /// old view must be released.
  /// </summary>
  internal static unsafe Image16uViewPtr* ResetImage16uView(Image16uViewPtr* self)
  {
    *(long*) self = 0;
    return self;
  }

  internal static unsafe Image8uViewPtr* ResetImage8uView(Image8uViewPtr* self)
  {
    *(long*) self = 0;
    return self;
  }

  /// <summary>
  /// Only zeros the slot; ReleaseImage32fRef is the method that passes the old pointer to glq.
  /// </summary>
  internal static unsafe Image32fRefPtr* ResetImage32fRef(Image32fRefPtr* self)
  {
    *(long*) self = 0;
    return self;
  }

  internal static unsafe ImageViewPtr* ResetImageView(ImageViewPtr* self)
  {
    *(long*) self = 0;
    return self;
  }

  /// <summary>
  /// Only zeros the slot; glm isn't called.
  /// </summary>
  internal static unsafe Image32uRefPtr* ResetImage32uRef(Image32uRefPtr* self)
  {
    *(long*) self = 0;
    return self;
  }

  internal static unsafe ImageRefPtr* ResetImageRef(ImageRefPtr* self)
  {
    *(long*) self = 0;
    return self;
  }

  /// <summary>
  /// Stores _Ptr and does not read or tear down whatever manager the slot held before.
  /// </summary>
  internal static unsafe Image8uManagerPtr* SetImage8uManager(Image8uManagerPtr* self, LockingImage8uC1Manager* _Ptr)
  {
    *(long*) self = (long) _Ptr;
    return self;
  }

  internal static unsafe Image16uManagerPtr* SetImage16uManager(Image16uManagerPtr* self, LockingImage16uC1Manager* _Ptr)
  {
    *(long*) self = (long) _Ptr;
    return self;
  }

  internal static unsafe Image32uManagerPtr* SetImage32uManager(Image32uManagerPtr* self, LockingImage32uC1Manager* _Ptr)
  {
    *(long*) self = (long) _Ptr;
    return self;
  }

  /// <summary>
  /// Returns its argument unchanged, as do the Identity* methods below.
  /// </summary>
  internal static unsafe RawBufferCu* IdentityUintPtr(RawBufferCu* _Val)
  {
    return _Val;
  }

  internal static unsafe IAdherentSubPopAnalysisEngine* ExchangeEngine(IAdherentSubPopAnalysisEngine** _Val, IAdherentSubPopAnalysisEngine** _New_val)
  {
    // The old value is returned, *_Val takes *_New_val, and *_New_val keeps its value. For
    // example, with *_Val = A and *_New_val = B, the result is A and both slots then hold B.
    IAdherentSubPopAnalysisEngine* _Result;
    *(long*) &_Result = *(long*) _Val;
    *(long*) _Val = *(long*) _New_val;
    return _Result;
  }

  internal static unsafe Image32uManagerPtr* IdentityManagerPtrA(Image32uManagerPtr* _Arg)
  {
    return _Arg;
  }

  internal static unsafe Image32uManagerPtr* IdentityManagerPtrB(Image32uManagerPtr* _Arg)
  {
    return _Arg;
  }

  internal static unsafe Image32uManagerPtr* IdentityManagerPtrC(Image32uManagerPtr* _Ptr)
  {
    return _Ptr;
  }

  internal static unsafe void MoveImage32uManager(ek* allocator, Image32uManagerPtr* _Ptr, Image32uManagerPtr* _Val)
  {
    // Moves ownership: the pointer is read from _Val, _Val is zeroed, and the pointer is written
    // into _Ptr. The allocator is unused, and whatever _Ptr held before is overwritten.
    LockingImage32uC1Manager* _MyPtr;
    *(long*) &_MyPtr = *(long*) _Val;
    *(long*) _Val = 0;
    *(long*) _Ptr = (long) _MyPtr;
  }

  internal static unsafe Image16uManagerPtr* IdentityManager16uPtrA(Image16uManagerPtr* _Arg)
  {
    return _Arg;
  }

  internal static unsafe Image16uManagerPtr* IdentityManager16uPtrB(Image16uManagerPtr* _Arg)
  {
    return _Arg;
  }

  internal static unsafe Image16uManagerPtr* IdentityManager16uPtrC(Image16uManagerPtr* _Ptr)
  {
    return _Ptr;
  }

  internal static unsafe void MoveImage16uManager(en* allocator, Image16uManagerPtr* _Ptr, Image16uManagerPtr* _Val)
  {
    // The same move as MoveImage32uManager: after the call, _Val is zero and _Ptr holds its former
    // pointer.
    LockingImage16uC1Manager* _MyPtr;
    *(long*) &_MyPtr = *(long*) _Val;
    *(long*) _Val = 0;
    *(long*) _Ptr = (long) _MyPtr;
  }

  internal static unsafe Image8uManagerPtr* IdentityManager8uPtrA(Image8uManagerPtr* _Arg)
  {
    return _Arg;
  }

  internal static unsafe Image8uManagerPtr* IdentityManager8uPtrB(Image8uManagerPtr* _Arg)
  {
    return _Arg;
  }

  internal static unsafe Image8uManagerPtr* IdentityManager8uPtrC(Image8uManagerPtr* _Ptr)
  {
    return _Ptr;
  }

  internal static unsafe void MoveImage8uManager(eq* allocator, Image8uManagerPtr* _Ptr, Image8uManagerPtr* _Val)
  {
    // This moves the 8-bit manager pointer into _Ptr and leaves _Val at zero.
    LockingImage8uC1Manager* _MyPtr;
    *(long*) &_MyPtr = *(long*) _Val;
    *(long*) _Val = 0;
    *(long*) _Ptr = (long) _MyPtr;
  }

  internal static unsafe ImagingBlock32C* ExchangeImageRefPtr(ImagingBlock32C** _Val, ImagingBlock32C** _New_val)
  {
    // Returns the old *_Val after copying *_New_val into it; the source slot is not cleared.
    ImagingBlock32C* _Result;
    *(long*) &_Result = *(long*) _Val;
    *(long*) _Val = *(long*) _New_val;
    return _Result;
  }

  internal static unsafe ImagingBlock56C* ExchangeImage32uRefPtr(ImagingBlock56C** _Val, ImagingBlock56C** _New_val)
  {
    // Same exchange: the old value comes back, and *_New_val stays as it was.
    ImagingBlock56C* _Result;
    *(long*) &_Result = *(long*) _Val;
    *(long*) _Val = *(long*) _New_val;
    return _Result;
  }

  internal static unsafe ImagingBlock32D* ExchangeImageViewPtr(ImagingBlock32D** _Val, ImagingBlock32D** _New_val)
  {
    // Exchange on the view slot; the value written into *_Val is copied from *_New_val, not moved
    // out of it.
    ImagingBlock32D* _Result;
    *(long*) &_Result = *(long*) _Val;
    *(long*) _Val = *(long*) _New_val;
    return _Result;
  }

  internal static unsafe ImagingBlock56D* ExchangeImage32fRefPtr(ImagingBlock56D** _Val, ImagingBlock56D** _New_val)
  {
    // Returns the prior pointer, and *_Val ends up equal to *_New_val.
    ImagingBlock56D* _Result;
    *(long*) &_Result = *(long*) _Val;
    *(long*) _Val = *(long*) _New_val;
    return _Result;
  }

  internal static unsafe ImagingBlock32B* ExchangeImage8uViewPtr(ImagingBlock32B** _Val, ImagingBlock32B** _New_val)
  {
    // As with the other Exchange methods, both slots hold the new pointer afterwards, and the old
    // one is the result.
    ImagingBlock32B* _Result;
    *(long*) &_Result = *(long*) _Val;
    *(long*) _Val = *(long*) _New_val;
    return _Result;
  }
}

/*
 * Wraps a native user-data block that holds a pointer to raw bytes, their size, and a flag saying
 * whether the block should be saved. Each constructor builds the native object and wraps it as
 * owned. getData, getSize and getNeedSave read back what was stored. Disposal uses the same locked
 * delete, done only when owned, as the other wrappers, then passes on to OdTvUserDataOwnedByObj.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;

namespace Teigha.Visualize {
public class OdTvByteUserData : OdTvUserDataOwnedByObj {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvByteUserData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvByteUserData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvByteUserData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvByteUserData() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvByteUserData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Builds a native block with no data passed in; the wrapper owns it, so Dispose deletes it.
  /// </summary>
  public OdTvByteUserData() : this(TV_GlobalsPINVOKE.new_OdTvByteUserData__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ownership is passed by its int position, so kDoNotOwn is 0, kOwn 1 and kCopyOwn 2; reordering
  /// the enum changes what the native side receives. The shorter overloads drop bSave, then
  /// ownership, and call their own entry points.
  /// </summary>
  public OdTvByteUserData(IntPtr pData, uint iSize, Ownership ownership, bool bSave) : this(TV_GlobalsPINVOKE.new_OdTvByteUserData__SWIG_1(pData, iSize, (int)ownership, bSave), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvByteUserData(IntPtr pData, uint iSize, Ownership ownership) : this(TV_GlobalsPINVOKE.new_OdTvByteUserData__SWIG_2(pData, iSize, (int)ownership), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvByteUserData(IntPtr pData, uint iSize) : this(TV_GlobalsPINVOKE.new_OdTvByteUserData__SWIG_3(pData, iSize), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the stored native address as is; pair it with getSize to know how many bytes it
  /// covers.
  /// </summary>
  public IntPtr getData() {
    IntPtr ret = TV_GlobalsPINVOKE.OdTvByteUserData_getData(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint getSize() {
    uint ret = TV_GlobalsPINVOKE.OdTvByteUserData_getSize(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool getNeedSave() {
    bool ret = TV_GlobalsPINVOKE.OdTvByteUserData_getNeedSave(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Order matters: the native constructor receives these values as their positions 0, 1 and 2.
  /// </summary>
  public enum Ownership {
    kDoNotOwn,
    kOwn,
    kCopyOwn
  }

}
}

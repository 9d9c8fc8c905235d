/*
 * Wraps a native identifier of part of a geometry, made of a SubGeometryType and a set of unsigned
 * indexes. Callers build it empty or from a type and an index array, then add, replace, test or
 * clear indexes through calls that go directly to the native object. Equality is decided natively.
 * Arrays returned from it are wrapped without ownership, so they do not free native memory.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvSubGeometryId : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object; wrappers returned by
  /// OdTvSubItemPath.subGeometryId are created with false and never delete it.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvSubGeometryId(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvSubGeometryId obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvSubGeometryId() {
    Dispose();
  }

  /// <summary>
  /// Deletes at most once: the handle and ownership flag are checked again under the lock, and
  /// ownership is cleared before the delete.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvSubGeometryId(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  public OdTvSubGeometryId() : this(TV_GlobalsPINVOKE.new_OdTvSubGeometryId__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The type is passed as its int value and the array as a raw pointer from getCPtr, so a null
  /// array becomes a zero pointer.
  /// </summary>
  public OdTvSubGeometryId(SubGeometryType type, Teigha.Core.OdUInt32Array indexes) : this(TV_GlobalsPINVOKE.new_OdTvSubGeometryId__SWIG_1((int)type, Teigha.Core.OdUInt32Array.getCPtr(indexes).Handle), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Compares native contents rather than managed references; a null argument is sent as a zero
  /// handle.
  /// </summary>
  public bool IsEqual(OdTvSubGeometryId subItemId) {
    bool ret = TV_GlobalsPINVOKE.OdTvSubGeometryId_IsEqual(swigCPtr, OdTvSubGeometryId.getCPtr(subItemId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(OdTvSubGeometryId subItemId) {
    bool ret = TV_GlobalsPINVOKE.OdTvSubGeometryId_IsNotEqual(swigCPtr, OdTvSubGeometryId.getCPtr(subItemId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SubGeometryType type() {
    int ret = TV_GlobalsPINVOKE.OdTvSubGeometryId_type(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (SubGeometryType)ret;
  }

  public void setType(SubGeometryType type) {
    TV_GlobalsPINVOKE.OdTvSubGeometryId_setType(swigCPtr, (int)type);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wrapped with ownership false, so disposing the returned array does not free storage held for
  /// this id.
  /// </summary>
  public Teigha.Core.OdUInt32Array indexes() {
    Teigha.Core.OdUInt32Array ret = new Teigha.Core.OdUInt32Array(TV_GlobalsPINVOKE.OdTvSubGeometryId_indexes__SWIG_0(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an opaque pointer wrapper for the index set, again without ownership.
  /// </summary>
  public SWIGTYPE_p_std__setT_OdUInt32_t indexesMap() {
    SWIGTYPE_p_std__setT_OdUInt32_t ret = new SWIGTYPE_p_std__setT_OdUInt32_t(TV_GlobalsPINVOKE.OdTvSubGeometryId_indexesMap__SWIG_0(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setIndexes(Teigha.Core.OdUInt32Array indexes) {
    TV_GlobalsPINVOKE.OdTvSubGeometryId_setIndexes(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(indexes).Handle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bCheckDuplication selects whether the native side checks for an existing equal index; the
  /// overload without it uses a separate native entry point.
  /// </summary>
  public void addIndex(uint index, bool bCheckDuplication) {
    TV_GlobalsPINVOKE.OdTvSubGeometryId_addIndex__SWIG_0(swigCPtr, index, bCheckDuplication);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addIndex(uint index) {
    TV_GlobalsPINVOKE.OdTvSubGeometryId_addIndex__SWIG_1(swigCPtr, index);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addIndexes(Teigha.Core.OdUInt32Array indexes, bool bCheckDuplication) {
    TV_GlobalsPINVOKE.OdTvSubGeometryId_addIndexes__SWIG_0(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(indexes).Handle, bCheckDuplication);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addIndexes(Teigha.Core.OdUInt32Array indexes) {
    TV_GlobalsPINVOKE.OdTvSubGeometryId_addIndexes__SWIG_1(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(indexes).Handle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isMember(uint ind) {
    bool ret = TV_GlobalsPINVOKE.OdTvSubGeometryId_isMember__SWIG_0(swigCPtr, ind);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The call returns nothing, so any per-index result must come back through the members array the
  /// caller passes in.
  /// </summary>
  public void isMember(Teigha.Core.OdUInt32Array indexes, Teigha.Core.OdUInt8Array members) {
    TV_GlobalsPINVOKE.OdTvSubGeometryId_isMember__SWIG_1(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(indexes).Handle, Teigha.Core.OdUInt8Array.getCPtr(members).Handle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void clear() {
    TV_GlobalsPINVOKE.OdTvSubGeometryId_clear(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isEmpty() {
    bool ret = TV_GlobalsPINVOKE.OdTvSubGeometryId_isEmpty(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Simply forwards to type().
  /// </summary>
  public SubGeometryType vb_type() {
    return type();
  }
}

}

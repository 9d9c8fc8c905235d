/*
 * Wraps a native material color: a Method choosing between inheriting and overriding, a factor,
 * and an OdTvColorDef, each read and written through TV_GlobalsPINVOKE. The public constructors
 * and the OdTvMaterial color getters all create owning wrappers. Dispose, whether called directly
 * or from the finalizer, deletes the native object only while ownership is held, and afterwards
 * every call passes a zero handle.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvMaterialColor : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Read by Dispose to decide whether to delete the native object, and cleared once it has been
  /// deleted.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvMaterialColor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvMaterialColor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvMaterialColor() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvMaterialColor(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Values are cast to int for native calls and cast back on reads, so the numbers must match the
  /// native enumeration. An unrecognised native value still casts, producing an unnamed Method.
  /// </summary>
  public enum Method {
    kInherit = 0,
    kOverride = 1 
  }

  /// <summary>
  /// Both constructors create a new native object and take ownership of it. The pending-exception
  /// check runs after the chained constructor has already stored the pointer.
  /// </summary>
  public OdTvMaterialColor() : this(TV_GlobalsPINVOKE.new_OdTvMaterialColor__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// overrideColor is passed by handle, so a null color passes a zero handle.
  /// </summary>
  public OdTvMaterialColor(OdTvColorDef overrideColor) : this(TV_GlobalsPINVOKE.new_OdTvMaterialColor__SWIG_1(OdTvColorDef.getCPtr(overrideColor)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual OdTvResult setMethod(OdTvMaterialColor.Method method) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterialColor_setMethod(swigCPtr, (int)method);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual OdTvMaterialColor.Method getMethod(ref OdTvResult rc) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterialColor_getMethod__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvMaterialColor.Method)retval;
  }

  public virtual OdTvMaterialColor.Method getMethod() {
    int retval = TV_GlobalsPINVOKE.OdTvMaterialColor_getMethod__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvMaterialColor.Method)retval;
  }

  public virtual OdTvResult setFactor(double dFactor) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterialColor_setFactor(swigCPtr, dFactor);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual double getFactor(ref OdTvResult rc) {
    double retval = TV_GlobalsPINVOKE.OdTvMaterialColor_getFactor__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual double getFactor() {
    double retval = TV_GlobalsPINVOKE.OdTvMaterialColor_getFactor__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual OdTvResult setColor(OdTvColorDef color) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterialColor_setColor(swigCPtr, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual OdTvColorDef getColor(ref OdTvResult rc) {
    // The returned OdTvColorDef owns its native object and deletes it when disposed.
    OdTvColorDef retval = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvMaterialColor_getColor__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual OdTvColorDef getColor() {
    OdTvColorDef retval = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvMaterialColor_getColor__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  /// <summary>
  /// The comparison is done natively on the two handles, not by reference equality, and a null
  /// other passes a zero handle. IsNotEqual calls its own native entry point rather than negating
  /// this result.
  /// </summary>
  public bool IsEqual(OdTvMaterialColor other) {
    bool retval = TV_GlobalsPINVOKE.OdTvMaterialColor_IsEqual(swigCPtr, OdTvMaterialColor.getCPtr(other));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public bool IsNotEqual(OdTvMaterialColor other) {
    bool retval = TV_GlobalsPINVOKE.OdTvMaterialColor_IsNotEqual(swigCPtr, OdTvMaterialColor.getCPtr(other));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

}

}

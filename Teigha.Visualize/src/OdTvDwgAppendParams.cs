/*
 * Wraps a native DWG append-parameter object that declares no accessors of its own and inherits
 * every option from OdTvDwgImportParams. Its code only manages its native handle and the lifetime
 * of the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Visualize {

public class OdTvDwgAppendParams : OdTvDwgImportParams {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Used internally; please do not call this member function.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvDwgAppendParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDwgAppendParams_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base chain gets the upcast pointer; this level keeps the original one for its own delete
    // call.
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// Used internally; please do not call this member function.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDwgAppendParams obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
~OdTvDwgAppendParams() {
    Dispose();
}

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDwgAppendParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Runs after this level's handle is cleared, so the DWG import level then releases its own
    // pointer.
    base.Dispose();
  }

  public OdTvDwgAppendParams() : this(TV_GlobalsPINVOKE.new_OdTvDwgAppendParams(), true) {
    // Ownership is true, so disposing or finalizing this wrapper deletes the native object it
    // created.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

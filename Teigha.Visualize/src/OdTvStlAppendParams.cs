/*
 * Wraps the native STL append-parameter object, which adds no members of its own beyond the STL
 * import parameters it derives from. The constructor sends the upcast pointer to the base class
 * and keeps the original one for deletion. Dispose deletes through its own handle and then chains
 * to the base Dispose.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvStlAppendParams : OdTvStlImportParams {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvStlAppendParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvStlAppendParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvStlAppendParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvStlAppendParams() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Clearing the shared ownership flag here means the base Dispose, which tests the same
          // inherited flag, only zeroes its own handle and does not delete a second time.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvStlAppendParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Allocates a new native object and owns it, so it is freed when this wrapper is disposed or
  /// finalized.
  /// </summary>
  public OdTvStlAppendParams() : this(TV_GlobalsPINVOKE.new_OdTvStlAppendParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

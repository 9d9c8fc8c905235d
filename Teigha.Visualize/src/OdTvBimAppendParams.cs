/*
 * Wraps a native append-parameters object in a managed class derived from the import-parameters
 * wrapper, with its own handle kept beside the base's. A constructor either adopts an existing
 * pointer with an ownership flag or creates a new native object. Dispose deletes the native object
 * at most once, and only when owned, then clears the handle and calls the base Dispose.
 */
namespace Teigha.Visualize {
 using System;
 using System.Runtime.InteropServices;
 
public class OdTvBimAppendParams : OdTvBimImportParams {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvBimAppendParams(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvBimAppendParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvBimAppendParams obj) {
    // A null wrapper yields a zero handle.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvBimAppendParams() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Checking again under the lock means only one caller reaches the delete.
          if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvBimAppendParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public OdTvBimAppendParams() : this(TV_GlobalsPINVOKE.new_OdTvBimAppendParams(), true) {
    // Rethrows any exception recorded during native construction.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

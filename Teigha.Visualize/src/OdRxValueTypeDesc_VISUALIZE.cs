/*
 * Wraps a native value-type descriptor object behind a managed handle, deleting the native object
 * on Dispose or finalization only when this wrapper was created as its owner.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdRxValueTypeDesc_VISUALIZE : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdRxValueTypeDesc_VISUALIZE(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdRxValueTypeDesc_VISUALIZE obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdRxValueTypeDesc_VISUALIZE() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared inside the lock before the delete call. Because of that, a second
  /// Dispose, or the finalizer running after an explicit Dispose, deletes nothing.
  /// </summary>
  public virtual void Dispose() {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker)
        {
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdRxValueTypeDesc_VISUALIZE(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Creates a fresh native object and takes ownership of it; a failure recorded by native code is
  /// rethrown here as the pending exception.
  /// </summary>
  public OdRxValueTypeDesc_VISUALIZE() : this(TV_GlobalsPINVOKE.new_OdRxValueTypeDesc_VISUALIZE(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

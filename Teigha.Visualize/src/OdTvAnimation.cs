/*
 * Exposes a native animation object through start, step, reset and state queries, each forwarding
 * to the native library with this wrapper's pointer. After every call, a pending native exception
 * is rethrown as a managed one before any result is returned. Disposal releases the native object
 * only when the wrapper owns it. There is no public parameterless constructor, so instances are
 * built from pointers passed to the (IntPtr, bool) constructor.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvAnimation : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvAnimation(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvAnimation obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvAnimation() {
    Dispose();
  }

  /// <summary>
  /// Dispose can be called more than once: the handle is zeroed by the first call, so later calls
  /// skip straight to SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker)
        {
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvAnimation(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  public virtual bool start() {
    bool ret = TV_GlobalsPINVOKE.OdTvAnimation_start(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The bool comes from native code unchanged; what it means, and any order that start, step and
  /// reset need, is decided by the native object.
  /// </summary>
  public virtual bool step() {
    bool ret = TV_GlobalsPINVOKE.OdTvAnimation_step(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isRunning() {
    bool ret = TV_GlobalsPINVOKE.OdTvAnimation_isRunning(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void reset() {
    TV_GlobalsPINVOKE.OdTvAnimation_reset(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool isReady() {
    bool ret = TV_GlobalsPINVOKE.OdTvAnimation_isReady(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

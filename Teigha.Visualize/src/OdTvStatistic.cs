/*
 * Wraps a native statistics object whose only query reports an objects-size figure as an unsigned
 * 64-bit count. The public constructor allocates the native object and takes ownership of it.
 * Dispose or the finalizer frees it once, guarded by a lock and the ownership flag.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvStatistic : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; the pointer constructor takes it from
  /// the caller, while the parameterless constructor always passes true.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvStatistic(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvStatistic obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvStatistic() {
    Dispose();
  }

  /// <summary>
  /// The handle is checked twice, once outside and once inside the lock, and ownership is cleared
  /// before the delete, so repeated or concurrent calls free the object at most once.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvStatistic(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// If native construction fails, the pending exception is thrown after the wrapper has already
  /// taken the pointer.
  /// </summary>
  public OdTvStatistic() : this(TV_GlobalsPINVOKE.new_OdTvStatistic(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public ulong getObjectsSize() {
    ulong ret = TV_GlobalsPINVOKE.OdTvStatistic_getObjectsSize(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

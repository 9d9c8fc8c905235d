/*
 * Holds native append parameters, of which only the transformation matrix is reachable here, set
 * and read through the native library. The wrapper deletes its native object on Dispose only when
 * it owns it.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvBaseAppendParams : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvBaseAppendParams(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvBaseAppendParams obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvBaseAppendParams() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker)
        {
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvBaseAppendParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  public OdTvBaseAppendParams() : this(TV_GlobalsPINVOKE.new_OdTvBaseAppendParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setTransform(Teigha.Core.OdGeMatrix3d matrix) {
    // Only the bare IntPtr of the matrix is passed, which drops the HandleRef keep-alive. The
    // caller must therefore keep the matrix reachable until this call returns; a null matrix sends
    // a zero pointer.
    TV_GlobalsPINVOKE.OdTvBaseAppendParams_setTransform(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(matrix).Handle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeMatrix3d getTransform() {
    // The matrix is wrapped with ownership true, so disposing the returned object deletes the
    // native matrix its pointer refers to.
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvBaseAppendParams_getTransform(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

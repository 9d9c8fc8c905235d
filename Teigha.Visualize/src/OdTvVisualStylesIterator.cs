/*
 * Wraps a native iterator over visual styles, layered on the general iterator base with its own
 * upcast pointer. The current element is read out as an OdTvVisualStyleId, and seek moves the
 * iterator to a given id. Each call forwards to native code and rethrows any pending native error.
 * Dispose frees an owned iterator once, then lets the base release its handle.
 */
namespace Teigha.Visualize {

  using System.Runtime.InteropServices;

  public class OdTvVisualStylesIterator : OdTvIterator {
    private HandleRef swigCPtr;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvVisualStylesIterator(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvVisualStylesIterator_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(OdTvVisualStylesIterator obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~OdTvVisualStylesIterator() {
      Dispose();
    }

    public override void Dispose() {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvVisualStylesIterator(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }

    /// <summary>
    /// Each call wraps the returned pointer in a new owning OdTvVisualStyleId, so every returned id
    /// should be disposed on its own; rc reports the status of the read.
    /// </summary>
    public virtual OdTvVisualStyleId getVisualStyle(ref OdTvResult rc) {
      OdTvVisualStyleId ret = new OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvVisualStylesIterator_getVisualStyle__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual OdTvVisualStyleId getVisualStyle() {
      OdTvVisualStyleId ret = new OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvVisualStylesIterator_getVisualStyle__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual OdTvResult seek(OdTvVisualStyleId visualStyleId) {
      // The id travels as its native pointer; a null id is passed as a zero handle.
      int ret = TV_GlobalsPINVOKE.OdTvVisualStylesIterator_seek(swigCPtr, OdTvVisualStyleId.getCPtr(visualStyleId));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

  }

}

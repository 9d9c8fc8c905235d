/*
 * Wraps a native dragger, an interactive tool built from a device id and a model id that takes
 * pointer, keyboard and text input. Each method passes the native handle and its arguments to a
 * TV_GlobalsPINVOKE entry, rethrows any exception the native side left pending, and returns the
 * native result, mostly a uint status. start receives a previous dragger and an extended view, and
 * finish returns a dragger wrapper that does not own its native object. The wrapper owns its
 * native object when built by the public constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Visualize {

public class OdTvDragger : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected, so a derived wrapper can read and clear the same ownership flag in its own Dispose
  /// override.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  /// <summary>
  /// Used internally; please do not call this member function.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvDragger(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// Used internally; please do not call this member function.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDragger obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
~OdTvDragger() {
    Dispose();
}

  /// <summary>
  /// Virtual so a derived wrapper can override it; this is the root of the chain and calls no base
  /// Dispose.
  /// </summary>
  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Re-checked inside the lock so concurrent callers that both passed the outer test
          // cannot delete the native object twice.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDragger(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // A zero handle turns every later Dispose into a no-op apart from GC.SuppressFinalize.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public OdTvDragger(OdTvGsDeviceId tvDeviceId, OdTvModelId tvDraggersModelId) : this(TV_GlobalsPINVOKE.new_OdTvDragger(OdTvGsDeviceId.getCPtr(tvDeviceId), OdTvModelId.getCPtr(tvDraggersModelId)), true) {
    // Built with ownership true, so disposing or finalizing this wrapper deletes the native
    // dragger.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual uint start(OdTvDragger pPrevDragger, OdTvExtendedView pExtendedView) {
    // A null previous dragger or null view reaches native code as a zero handle through getCPtr.
    uint ret = TV_GlobalsPINVOKE.OdTvDragger_start(swigCPtr, OdTvDragger.getCPtr(pPrevDragger), OdTvExtendedView.getCPtr(pExtendedView));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint activate() {
    uint ret = TV_GlobalsPINVOKE.OdTvDragger_activate(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint nextpoint(int x, int y) {
    uint ret = TV_GlobalsPINVOKE.OdTvDragger_nextpoint(swigCPtr, x, y);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint nextpointup(int x, int y) {
    uint ret = TV_GlobalsPINVOKE.OdTvDragger_nextpointup(swigCPtr, x, y);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint drag(int x, int y) {
    uint ret = TV_GlobalsPINVOKE.OdTvDragger_drag(swigCPtr, x, y);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvDragger finish(SWIGTYPE_p_unsigned_int rc) {
    // rc is passed as a raw pointer to a native unsigned int through its own wrapper.
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDragger_finish(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(rc));
    // The wrapper is made with ownership false, so disposing it never deletes the native dragger;
    // it is created before the pending-exception check.
    OdTvDragger ret = Teigha.Core.Helpers.odCreateObjectInternal<OdTvDragger>(typeof(OdTvDragger), cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool canFinish() {
    bool ret = TV_GlobalsPINVOKE.OdTvDragger_canFinish(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint processEnter() {
    uint ret = TV_GlobalsPINVOKE.OdTvDragger_processEnter(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint processBackspace() {
    uint ret = TV_GlobalsPINVOKE.OdTvDragger_processBackspace(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint processEscape() {
    uint ret = TV_GlobalsPINVOKE.OdTvDragger_processEscape(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint processDelete() {
    uint ret = TV_GlobalsPINVOKE.OdTvDragger_processDelete(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint processText(string text) {
    // The string is converted by the P/Invoke declaration; nothing here checks it for null or
    // empty.
    uint ret = TV_GlobalsPINVOKE.OdTvDragger_processText(swigCPtr, text);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint processMouseRightBtn(int x, int y) {
    uint ret = TV_GlobalsPINVOKE.OdTvDragger_processMouseRightBtn(swigCPtr, x, y);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void drawInvalidate() {
    TV_GlobalsPINVOKE.OdTvDragger_drawInvalidate(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void notifyAboutViewChange(uint notify) {
    TV_GlobalsPINVOKE.OdTvDragger_notifyAboutViewChange(swigCPtr, notify);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool needFreeDrag() {
    bool ret = TV_GlobalsPINVOKE.OdTvDragger_needFreeDrag(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool hasPrevious() {
    bool ret = TV_GlobalsPINVOKE.OdTvDragger_hasPrevious(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvDragger.eDraggerState getState() {
    // The native int is cast with no range check, so a value outside 0 to 2 comes back as an
    // unnamed eDraggerState value.
    OdTvDragger.eDraggerState ret = (OdTvDragger.eDraggerState)TV_GlobalsPINVOKE.OdTvDragger_getState(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool needText() {
    bool ret = TV_GlobalsPINVOKE.OdTvDragger_needText(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getInvalidationTime() {
    int ret = TV_GlobalsPINVOKE.OdTvDragger_getInvalidationTime(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setInvalidationTime(int time) {
    // The value is forwarded unchanged; no range check for zero or negative values happens here.
    TV_GlobalsPINVOKE.OdTvDragger_setInvalidationTime(swigCPtr, time);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and taking a raw pointer, so the native class name can be read before any wrapper
  /// exists for that pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = TV_GlobalsPINVOKE.OdTvDragger_getRealClassName(ptr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values line up with the integers getState casts from native code: 0 waiting, 1 working, 2
  /// finishing.
  /// </summary>
  public enum eDraggerState {
    kWaiting = 0,
    kWorking = 1,
    kFinishing = 2
  }

}

}

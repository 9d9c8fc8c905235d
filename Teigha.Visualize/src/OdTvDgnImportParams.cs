/*
 * Wraps a native DGN import-parameter object so managed code can set the options an import reads:
 * the device rectangle, object naming, storing source objects, clearing empty objects, isolines
 * for 3D objects and a choose-feedback callback. Each accessor passes this level's native handle
 * to a TV_GlobalsPINVOKE entry, then rethrows any exception the native call left pending. This
 * class keeps its own derived-type handle while the base keeps the upcast one, so Dispose releases
 * this level first and then hands over to the base.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Visualize {

public class OdTvDgnImportParams : OdTvBaseImportParams {
  private HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// Holds the marshalled delegate whose function pointer was last given to native code. The
  /// runtime does not keep a delegate alive just because a pointer to it exists, so without this
  /// reference the garbage collector could free it while native code can still call it.
  /// </summary>
  private TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative feedbackForChooseCallbackNativeRef;

  /// <summary>
  /// Used internally; please do not call this member function.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvDgnImportParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDgnImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base receives the pointer after SWIGUpcast, while this field keeps the original pointer,
    // which the DGN-specific native entries are called with.
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// Used internally; please do not call this member function.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDgnImportParams obj) {
      // A null wrapper maps to a zero handle, so callers can pass null straight into native calls.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
/// <summary>
/// The finalizer reuses Dispose, whose handle and ownership checks make a second run do nothing for
/// this level.
/// </summary>
~OdTvDgnImportParams() {
    Dispose();
}

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Ownership is tested again inside the lock so that two callers who both passed the
          // outer check cannot delete the native object twice.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDgnImportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes any later Dispose skip straight to GC.SuppressFinalize and the
      // base.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Runs only after this level's handle is cleared, so the base deals with its own upcast
    // pointer.
    base.Dispose();
  }

  public OdTvDgnImportParams() : this(TV_GlobalsPINVOKE.new_OdTvDgnImportParams(), true) {
    // Ownership is true here, so Dispose or the finalizer deletes the native object this
    // constructor created.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDCRect(OdTvDCRect rect) {
    TV_GlobalsPINVOKE.OdTvDgnImportParams_setDCRect(swigCPtr, OdTvDCRect.getCPtr(rect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvDCRect getDCRect() {
    // The true flag gives the returned wrapper ownership of the pointer the native getter returns,
    // so disposing that wrapper frees it.
    OdTvDCRect ret = new OdTvDCRect(TV_GlobalsPINVOKE.OdTvDgnImportParams_getDCRect(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setObjectNaming(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDgnImportParams_setObjectNaming(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getObjectNaming() {
    bool ret = TV_GlobalsPINVOKE.OdTvDgnImportParams_getObjectNaming(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStoreSourceObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDgnImportParams_setStoreSourceObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getStoreSourceObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvDgnImportParams_getStoreSourceObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setFeedbackForChooseCallback(TV_Globals.OdTvFeedbackForChooseCallbackDelegate pCallback) {
    // With a null pCallback this stays null, so a zero pointer is sent and the stored delegate is
    // dropped.
    TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative OdTvFeedbackForChooseCallback_native = null;
    if (pCallback != null) {
      // The adapter turns each native pointer argument back into an
      // OdTvFilerFeedbackForChooseObject wrapper before calling the managed callback.
      OdTvFeedbackForChooseCallback_native = (__arg0) => pCallback(Teigha.Core.OdMarshalHelper.PtrToObject<OdTvFilerFeedbackForChooseObject>(__arg0));
    }
    IntPtr pCallback_swigRef = (pCallback == null) ? System.IntPtr.Zero : System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(OdTvFeedbackForChooseCallback_native);
    // Stored before the native call, so the delegate is already referenced when native code first
    // receives its pointer.
    feedbackForChooseCallbackNativeRef = OdTvFeedbackForChooseCallback_native;
    TV_GlobalsPINVOKE.OdTvDgnImportParams_setFeedbackForChooseCallback(swigCPtr, pCallback_swigRef);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public TV_Globals.OdTvFeedbackForChooseCallbackDelegate getFeedbackForChooseCallback() {
    IntPtr nativeCallback = TV_GlobalsPINVOKE.OdTvDgnImportParams_getFeedbackForChooseCallback(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    TV_Globals.OdTvFeedbackForChooseCallbackDelegate ret = null;
    // A zero native pointer yields null. Otherwise the returned delegate, on every call, converts
    // its argument to a native pointer and invokes the native function through a delegate rebuilt
    // from that pointer; it is a new delegate, not the one given to the setter.
    if (nativeCallback != System.IntPtr.Zero)
      ret = (__arg0) => ((TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative)(Marshal.GetDelegateForFunctionPointer(nativeCallback, typeof(TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative))))(Teigha.Core.OdMarshalHelper.ObjectToPtr<OdTvFilerFeedbackForChooseObject>(__arg0));
    return ret;
  }

  public void setClearEmptyObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDgnImportParams_setClearEmptyObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getClearEmptyObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvDgnImportParams_getClearEmptyObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setUseIsolinesFor3DObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDgnImportParams_setUseIsolinesFor3DObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getUseIsolinesFor3DObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvDgnImportParams_getUseIsolinesFor3DObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

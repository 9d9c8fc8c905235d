/*
 * Wraps a native DWF import-parameter object: background value, palette, device rectangle, object
 * naming, storing source objects, clearing empty objects, converting indexed colours to RGB, and a
 * choose-feedback callback. Each accessor calls a TV_GlobalsPINVOKE entry with this level's handle
 * and then rethrows any exception the native side left pending. This level keeps the original
 * pointer while the base keeps the upcast one, so Dispose frees this level and then calls the
 * base. The callback accessors convert between managed and native delegates and keep the
 * marshalled delegate referenced.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Visualize {

public class OdTvDwfImportParams : OdTvBaseImportParams {
  private HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// Keeps the marshalled callback reachable, because a function pointer handed to native code does
  /// not keep its delegate alive on its own.
  /// </summary>
  private TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative feedbackForChooseCallbackNative;

  /// <summary>
  /// Used internally; please do not call this member function.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvDwfImportParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDwfImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    // The original pointer is kept here, while the base gets the upcast pointer for its own
    // entries.
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// Used internally; please do not call this member function.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDwfImportParams obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
/// <summary>
/// The finalizer reuses Dispose; its handle and ownership checks make a second run do nothing for
/// this level.
/// </summary>
~OdTvDwfImportParams() {
    Dispose();
}

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Ownership is tested again under the lock so two callers past the outer check cannot
          // both delete the native object.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDwfImportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Called after this level's handle is cleared, so the base releases its own upcast pointer.
    base.Dispose();
  }

  public OdTvDwfImportParams() : this(TV_GlobalsPINVOKE.new_OdTvDwfImportParams(), true) {
    // Ownership is true, so this wrapper deletes the native object the constructor created.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each value is its own bit, so flags combine with bitwise OR; for example kObjectNaming |
  /// kClearEmptyObjects is 1 | 4 = 5, and all four together give 15.
  /// </summary>
  public enum ParamFlags {
    kObjectNaming = 1,
    kStoreSource = 2,
    kClearEmptyObjects = 4,
    kConvertIndexedToRGB = 8
  }

  public void setBackground(uint background) {
    TV_GlobalsPINVOKE.OdTvDwfImportParams_setBackground(swigCPtr, background);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint getBackground() {
    uint ret = TV_GlobalsPINVOKE.OdTvDwfImportParams_getBackground(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setPalette(uint[] pPalette) {
    // The whole array goes to the P/Invoke call as is; its length is not checked here and a null
    // array is passed through.
    TV_GlobalsPINVOKE.OdTvDwfImportParams_setPalette(swigCPtr, pPalette);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint[] getPalette() {
    uint[] ret = TV_GlobalsPINVOKE.OdTvDwfImportParams_getPalette(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setDCRect(OdTvDCRect rect) {
    TV_GlobalsPINVOKE.OdTvDwfImportParams_setDCRect(swigCPtr, OdTvDCRect.getCPtr(rect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvDCRect getDCRect() {
    // The true flag gives the returned wrapper ownership of the native rectangle pointer, so
    // disposing it frees that object.
    OdTvDCRect ret = new OdTvDCRect(TV_GlobalsPINVOKE.OdTvDwfImportParams_getDCRect(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setObjectNaming(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDwfImportParams_setObjectNaming(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getObjectNaming() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwfImportParams_getObjectNaming(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStoreSourceObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDwfImportParams_setStoreSourceObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getStoreSourceObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwfImportParams_getStoreSourceObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setClearEmptyObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDwfImportParams_setClearEmptyObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getClearEmptyObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwfImportParams_getClearEmptyObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setFeedbackForChooseCallback(TV_Globals.OdTvFeedbackForChooseCallbackDelegate pCallback) {
    TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative OdTvFeedbackForChooseCallback_native = null;
    // With a null pCallback the adapter stays null, so a zero pointer is sent and the stored
    // delegate is dropped.
    if (pCallback != null) {
      // The adapter turns each native pointer argument back into an
      // OdTvFilerFeedbackForChooseObject wrapper before calling the managed callback.
      OdTvFeedbackForChooseCallback_native = (__arg0) => pCallback(Teigha.Core.OdMarshalHelper.PtrToObject<OdTvFilerFeedbackForChooseObject>(__arg0));
    }
    IntPtr pCallback_swigRef = (pCallback == null) ? System.IntPtr.Zero : System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(OdTvFeedbackForChooseCallback_native);
    // Stored before the native call, so the delegate is referenced by the time native code first
    // receives its pointer.
    feedbackForChooseCallbackNative = OdTvFeedbackForChooseCallback_native;
    TV_GlobalsPINVOKE.OdTvDwfImportParams_setFeedbackForChooseCallback(swigCPtr, pCallback_swigRef);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public TV_Globals.OdTvFeedbackForChooseCallbackDelegate getFeedbackForChooseCallback() {
    IntPtr nativeCallback = TV_GlobalsPINVOKE.OdTvDwfImportParams_getFeedbackForChooseCallback(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    TV_Globals.OdTvFeedbackForChooseCallbackDelegate ret = null;
    // A zero pointer yields null; otherwise each call of the returned delegate converts its
    // argument to a pointer and invokes the native function through a delegate rebuilt from that
    // pointer.
    if (nativeCallback != System.IntPtr.Zero)
      ret = (__arg0) => ((TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative)(Marshal.GetDelegateForFunctionPointer(nativeCallback, typeof(TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative))))(Teigha.Core.OdMarshalHelper.ObjectToPtr<OdTvFilerFeedbackForChooseObject>(__arg0));
    return ret;
  }

  public void setConvertIndexedToRGB(bool bNeedConvertIndexedtoRGB) {
    TV_GlobalsPINVOKE.OdTvDwfImportParams_setConvertIndexedToRGB(swigCPtr, bNeedConvertIndexedtoRGB);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getConvertIndexedToRGB() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwfImportParams_getConvertIndexedToRGB(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

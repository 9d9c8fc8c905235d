/*
 * Wraps a native BIM import-parameter object so managed code can read and set its options. The
 * constructor creates the native object through the P/Invoke layer, and every accessor passes
 * swigCPtr to a matching native export, then rethrows any error the native side left pending. The
 * two callback setters turn managed delegates into function pointers and keep the marshalled
 * delegates in fields while the native object may call them. Dispose, which the finalizer also
 * calls, deletes the native object at most once under a per-instance lock and then hands off to
 * the base class.
 */
namespace Teigha.Visualize {
 using System;
 using System.Runtime.InteropServices;
 
public class OdTvBimImportParams : OdTvBaseImportParams {
  /// <summary>
  /// Native pointer to this derived object; the base class holds its own upcast pointer to the same
  /// object.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock object, so Dispose calls on different wrappers never block each other.
  /// </summary>
  private object locker = new object();
  /// <summary>
  /// Holds the delegate whose function pointer was handed to native code; without this reference
  /// the garbage collector could reclaim it while native code still holds the pointer. Each call to
  /// the setter replaces it, and a null callback clears it.
  /// </summary>
  private TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative chooseCallbackNative;
  /// <summary>
  /// Keeps the warning delegate reachable for the same reason as chooseCallbackNative.
  /// </summary>
  private TV_Globals.OdTvFeedbackForWarningCallbackDelegateNative warningCallbackNative;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvBimImportParams(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvBimImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvBimImportParams obj) {
    // A null wrapper maps to a zero handle, so native exports receive a null pointer instead of a
    // managed exception.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~OdTvBimImportParams() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // This is checked again under the lock so that concurrent Dispose calls run the native
          // delete only once.
          if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            // The flag is cleared before the delete, so the delete is never attempted twice even
            // if it fails. swigCMemOwn is inherited, so base.Dispose below also sees it cleared.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvBimImportParams(swigCPtr);
          }
        }
        // This also clears ownership when another thread deleted the object and zeroed the handle
        // between the outer check and the lock.
        swigCMemOwn = false;
      }
      // Zeroing the handle makes any later Dispose, including the one from the finalizer, skip the
      // native delete.
      swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
    }
    // This runs even when the handle was already zero, so repeated Dispose calls still reach
    // base.Dispose.
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// The wrapper is created as the owner (true), so disposing it deletes the new native object.
  /// </summary>
  public OdTvBimImportParams() : this(TV_GlobalsPINVOKE.new_OdTvBimImportParams(), true) {
    // Native errors are stored instead of crossing the interop boundary. Every call in this class
    // checks for them right after the native call and rethrows them as managed exceptions.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value is passed through to native code as a raw uint, unchanged.
  /// </summary>
  public void setBackground(uint background) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setBackground(swigCPtr, background);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint getBackground() {
    uint ret = TV_GlobalsPINVOKE.OdTvBimImportParams_getBackground(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native side receives only the rect's handle, and this wrapper keeps no reference to the
  /// rect.
  /// </summary>
  public void setDCRect(OdTvDCRect rect) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setDCRect(swigCPtr, OdTvDCRect.getCPtr(rect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvDCRect getDCRect() {
    // The returned wrapper owns its native rect, so disposing it frees that native object.
    OdTvDCRect ret = new OdTvDCRect(TV_GlobalsPINVOKE.OdTvBimImportParams_getDCRect(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setObjectNaming(bool bSet) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setObjectNaming(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getObjectNaming() {
    bool ret = TV_GlobalsPINVOKE.OdTvBimImportParams_getObjectNaming(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStoreSourceObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setStoreSourceObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getStoreSourceObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvBimImportParams_getStoreSourceObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native-side delegate converts the incoming pointer to an OdTvFilerFeedbackForChooseObject
  /// with OdMarshalHelper.PtrToObject, then calls the user's callback with it.
  /// </summary>
  public void setFeedbackForChooseCallback(TV_Globals.OdTvFeedbackForChooseCallbackDelegate pCallback) {
    TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative native0 = (TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative)null;
    // A null callback sends a zero pointer instead of a function pointer.
    if (pCallback != null)
      native0 = (__arg0_) => pCallback(Teigha.Core.OdMarshalHelper.PtrToObject<Teigha.Visualize.OdTvFilerFeedbackForChooseObject>(__arg0_));
    global::System.IntPtr pCallback_ = ((pCallback == null) ? global::System.IntPtr.Zero : Marshal.GetFunctionPointerForDelegate(native0));
    // The field is set before the native call, so it keeps the new delegate reachable even if that
    // call leaves a pending exception.
    chooseCallbackNative = native0;
    TV_GlobalsPINVOKE.OdTvBimImportParams_setFeedbackForChooseCallback(swigCPtr, pCallback_);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned delegate captures nativeCallback. It goes through that pointer on every call,
  /// converting its argument back with OdMarshalHelper.ObjectToPtr.
  /// </summary>
  public TV_Globals.OdTvFeedbackForChooseCallbackDelegate getFeedbackForChooseCallback() {
    IntPtr nativeCallback = TV_GlobalsPINVOKE.OdTvBimImportParams_getFeedbackForChooseCallback(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    TV_Globals.OdTvFeedbackForChooseCallbackDelegate managedCallback = (TV_Globals.OdTvFeedbackForChooseCallbackDelegate)null;
    // This returns null when the native side has no pointer. Otherwise it returns a new delegate
    // around the native pointer, not the delegate passed to the setter, so reference comparison
    // with that delegate fails.
    if (nativeCallback != IntPtr.Zero)
      managedCallback = (__arg0_) => ((Marshal.GetDelegateForFunctionPointer(nativeCallback, typeof (TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative)) as TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative))(Teigha.Core.OdMarshalHelper.ObjectToPtr<Teigha.Visualize.OdTvFilerFeedbackForChooseObject>(__arg0_));
    return managedCallback;
  }

  /// <summary>
  /// This follows the same pattern as setFeedbackForChooseCallback, with
  /// OdTvFilerFeedbackForWarning as the converted argument type.
  /// </summary>
  public void setFeedbackForWarningCallback(TV_Globals.OdTvFeedbackForWarningCallbackDelegate pCallback) {
    TV_Globals.OdTvFeedbackForWarningCallbackDelegateNative native0 = (TV_Globals.OdTvFeedbackForWarningCallbackDelegateNative)null;
    // A null callback sends a zero pointer instead of a function pointer.
    if (pCallback != null)
      native0 = (__arg0_) => pCallback(Teigha.Core.OdMarshalHelper.PtrToObject<Teigha.Visualize.OdTvFilerFeedbackForWarning>(__arg0_));
    global::System.IntPtr pCallback_ = ((pCallback == null) ? global::System.IntPtr.Zero : Marshal.GetFunctionPointerForDelegate(native0));
    // Setting the field here releases the previous warning delegate, so native code must no longer
    // hold the earlier function pointer.
    warningCallbackNative = native0;
    TV_GlobalsPINVOKE.OdTvBimImportParams_setFeedbackForWarningCallback(swigCPtr, pCallback_);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public TV_Globals.OdTvFeedbackForWarningCallbackDelegate getFeedbackForWarningCallback() {
    IntPtr nativeCallback = TV_GlobalsPINVOKE.OdTvBimImportParams_getFeedbackForWarningCallback(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    TV_Globals.OdTvFeedbackForWarningCallbackDelegate managedCallback = (TV_Globals.OdTvFeedbackForWarningCallbackDelegate)null;
    // This returns null when no pointer is set. Otherwise it returns a fresh wrapper, never the
    // delegate given to the setter.
    if (nativeCallback != IntPtr.Zero)
      managedCallback = (__arg0_) => ((Marshal.GetDelegateForFunctionPointer(nativeCallback, typeof (TV_Globals.OdTvFeedbackForWarningCallbackDelegateNative)) as TV_Globals.OdTvFeedbackForWarningCallbackDelegateNative))(Teigha.Core.OdMarshalHelper.ObjectToPtr<Teigha.Visualize.OdTvFilerFeedbackForWarning>(__arg0_));
    return managedCallback;
  }

  /// <summary>
  /// This setter and the remaining accessors below simply forward the value to the matching native
  /// export and rethrow any pending native error.
  /// </summary>
  public void setThinLines(bool bSet) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setThinLines(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getThinLines() {
    bool ret = TV_GlobalsPINVOKE.OdTvBimImportParams_getThinLines(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setClearEmptyObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setClearEmptyObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getClearEmptyObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvBimImportParams_getClearEmptyObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setIgnoreEdgesColors(bool bSet) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setIgnoreEdgesColors(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getIgnoreEdgesColors() {
    bool ret = TV_GlobalsPINVOKE.OdTvBimImportParams_getIgnoreEdgesColors(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setUseSilhouettes(bool bSet) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setUseSilhouettes(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getUseSilhouettes() {
    bool ret = TV_GlobalsPINVOKE.OdTvBimImportParams_getUseSilhouettes(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the flag itself is stored here, and the thread count is set separately through
  /// setViewsImportThreads.
  /// </summary>
  public void setUseMTforViewsImport(bool bSet) {
    TV_GlobalsPINVOKE.OdTvBimImportParams_setUseMTforViewsImport(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getUseMTforViewsImport() {
    bool ret = TV_GlobalsPINVOKE.OdTvBimImportParams_getUseMTforViewsImport(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setViewsImportThreads(ulong nViewsImportThreads) {
    // There is no range check here, so any ulong value reaches the native setter.
    TV_GlobalsPINVOKE.OdTvBimImportParams_setViewsImportThreads(swigCPtr, nViewsImportThreads);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This returns the value the native object currently holds, which is whatever
  /// setViewsImportThreads last passed in or the native default.
  /// </summary>
  public ulong getViewsImportThreads() {
    ulong ret = TV_GlobalsPINVOKE.OdTvBimImportParams_getViewsImportThreads(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

/*
 * Wraps three native objects so managed code can create, configure and release them: DWG database
 * data, DWG export parameters and DWG import parameters. Each class holds a HandleRef to its
 * native object and forwards its accessors to TV_GlobalsPINVOKE entry points. Most calls then
 * check SWIGPendingException.Pending and rethrow any exception the native side recorded, so a
 * native error surfaces on the calling thread right after the call. An ownership flag decides
 * whether Dispose deletes the native object. The import class also keeps a managed delegate alive
 * for a native callback.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed wrapper for a native DWG database data object holding three ushort values that can be
/// read from or written to a stream.
/// </summary>
public class OdTvDwgDbData : IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef, which keeps this wrapper reachable for the length of
  /// each P/Invoke call it is passed to.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; when false, another party owns it and only the
  /// handle is dropped.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Per-instance lock that serializes the delete, so an explicit Dispose and the finalizer cannot
  /// both free the native object.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvDwgDbData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDwgDbData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose for wrappers that were never disposed explicitly.
  /// </summary>
  ~OdTvDwgDbData() {
    Dispose();
  }

  /// <summary>
  /// The outer checks avoid taking the lock once the object is released or not owned. The recheck
  /// under the lock means the delete runs at most once even if two threads pass the outer test.
  /// Calling it again only resets the handle and suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDwgDbData(swigCPtr);
          }
        }
      swigCMemOwn = false;
      }
      // After this, accessors pass IntPtr.Zero to the native side.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Stops the finalizer from running Dispose a second time.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// No managed copy is kept; each get and set is a native call, so the value always reflects the
  /// native object.
  /// </summary>
  public ushort m_prop {
    set {
    TV_GlobalsPINVOKE.OdTvDwgDbData_m_prop_set(swigCPtr, value);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
    ushort ret = TV_GlobalsPINVOKE.OdTvDwgDbData_m_prop_get(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Backed by the native object in the same way as m_prop; any ushort from 0 to 65535 is passed
  /// through unchanged.
  /// </summary>
  public ushort m_iMeasurement {
    set {
    TV_GlobalsPINVOKE.OdTvDwgDbData_m_iMeasurement_set(swigCPtr, value);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
    ushort ret = TV_GlobalsPINVOKE.OdTvDwgDbData_m_iMeasurement_get(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same native-backed pattern as the other ushort properties.
  /// </summary>
  public ushort m_insUnits {
    set {
    TV_GlobalsPINVOKE.OdTvDwgDbData_m_insUnits_set(swigCPtr, value);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
    ushort ret = TV_GlobalsPINVOKE.OdTvDwgDbData_m_insUnits_get(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native object and takes ownership of it. If creation recorded an exception, it
  /// is thrown after the wrapper has already stored the returned pointer, so a non-zero pointer is
  /// still released later by the finalizer.
  /// </summary>
  public OdTvDwgDbData() : this(TV_GlobalsPINVOKE.new_OdTvDwgDbData(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the native object from the stream's native buffer; a null stream is passed as a null
  /// pointer through OdStreamBuf.getCPtr.
  /// </summary>
  public void read(Teigha.Core.OdStreamBuf strm) {
    TV_GlobalsPINVOKE.OdTvDwgDbData_read(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(strm));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Serializes the native object's values into the given stream, the counterpart of read.
  /// </summary>
  public void write(Teigha.Core.OdStreamBuf strm) {
    TV_GlobalsPINVOKE.OdTvDwgDbData_write(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(strm));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Named value 1 for use with the m_prop data.
  /// </summary>
  public enum Properties {
    kDisplaySilhouettes = 1
  }

}

/// <summary>
/// Managed wrapper for native DWG export settings: a view, a model, a device and a NURBS-to-spline
/// flag.
/// </summary>
public class OdTvDwgExportParams : OdTvBaseExportParams {
  /// <summary>
  /// Pointer typed as the derived native class. The base wrapper keeps its own upcast pointer to
  /// the same object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvDwgExportParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDwgExportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDwgExportParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvDwgExportParams() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived native destructor and clears the inherited swigCMemOwn before
  /// calling base.Dispose, so the base wrapper finds the flag already false.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDwgExportParams(swigCPtr);
          }
        }
      swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Runs last, after this class has released its own pointer.
    base.Dispose();
  }

  /// <summary>
  /// Creates and owns a new native export-parameters object.
  /// </summary>
  public OdTvDwgExportParams() : this(TV_GlobalsPINVOKE.new_OdTvDwgExportParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stores the id's native value in the parameters; the passed wrapper stays owned by the caller.
  /// </summary>
  public void setView(OdTvGsViewId viewId) {
    TV_GlobalsPINVOKE.OdTvDwgExportParams_setView(swigCPtr, OdTvGsViewId.getCPtr(viewId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call wraps a fresh native id object that this new wrapper owns, so the caller should
  /// dispose it.
  /// </summary>
  public OdTvGsViewId getView() {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvDwgExportParams_getView(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the model id used for export; a null id is passed as a null pointer.
  /// </summary>
  public void setModel(OdTvModelId modelId) {
    TV_GlobalsPINVOKE.OdTvDwgExportParams_setModel(swigCPtr, OdTvModelId.getCPtr(modelId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning wrapper on every call, like getView.
  /// </summary>
  public OdTvModelId getModel() {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDwgExportParams_getModel(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the device id used for export.
  /// </summary>
  public void setDevice(OdTvGsDeviceId deviceId) {
    TV_GlobalsPINVOKE.OdTvDwgExportParams_setDevice(swigCPtr, OdTvGsDeviceId.getCPtr(deviceId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning wrapper on every call.
  /// </summary>
  public OdTvGsDeviceId getDevice() {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDwgExportParams_getDevice(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the flag on the native object; it is read back by getConvertNurbsToSpline.
  /// </summary>
  public void setConvertNurbsToSpline(bool bValue) {
    TV_GlobalsPINVOKE.OdTvDwgExportParams_setConvertNurbsToSpline(swigCPtr, bValue);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the flag straight from the native object.
  /// </summary>
  public bool getConvertNurbsToSpline() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgExportParams_getConvertNurbsToSpline(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Managed wrapper for native DWG import settings, covering background, palette, output rectangle,
/// naming, threading, tessellation, fonts and a feedback callback.
/// </summary>
public class OdTvDwgImportParams : OdTvBaseImportParams {
  /// <summary>
  /// Pointer typed as the derived native class, kept alongside the base wrapper's upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvDwgImportParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDwgImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDwgImportParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvDwgImportParams() {
    Dispose();
  }

  /// <summary>
  /// Same release order as the export wrapper: the derived native delete runs first, then
  /// base.Dispose with the ownership flag already cleared.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDwgImportParams(swigCPtr);
          }
        }
      swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public uint[] getPalette() {
    // Converts the native palette pointer into a managed uint array through
    // Teigha.Core.Helpers.UnMarshalPalette.
    return Teigha.Core.Helpers.UnMarshalPalette(TV_GlobalsPINVOKE.OdTvDwgImportParams_getPalette(swigCPtr));
  }

  /// <summary>
  /// Creates and owns a new native import-parameters object.
  /// </summary>
  public OdTvDwgImportParams() : this(TV_GlobalsPINVOKE.new_OdTvDwgImportParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The uint is stored as given; no range check is made on the managed side.
  /// </summary>
  public void setBackground(uint background) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setBackground(swigCPtr, background);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint getBackground() {
    uint ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getBackground(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the managed array to the native call; how it is copied follows the P/Invoke
  /// declaration.
  /// </summary>
  public void setPalette(uint[] pPalette) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setPalette(swigCPtr, pPalette);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the rectangle's native pointer to the native object.
  /// </summary>
  public void setDCRect(OdTvDCRect rect) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setDCRect(swigCPtr, OdTvDCRect.getCPtr(rect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new wrapper that owns its native rectangle, so each result should be disposed.
  /// </summary>
  public OdTvDCRect getDCRect() {
    OdTvDCRect ret = new OdTvDCRect(TV_GlobalsPINVOKE.OdTvDwgImportParams_getDCRect(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setObjectNaming(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setObjectNaming(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getObjectNaming() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getObjectNaming(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStoreSourceObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setStoreSourceObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getStoreSourceObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getStoreSourceObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setClearEmptyObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setClearEmptyObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getClearEmptyObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getClearEmptyObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Holds the native-signature wrapper last passed to native code; it is replaced, or set to null,
  /// on each call to setFeedbackForChooseCallback.
  /// </summary>
  private TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative m_feedbackForChooseCallbackNative;

  /// <summary>
  /// Wraps the user delegate in a native-signature delegate whose IntPtr argument is turned into a
  /// managed OdTvFilerFeedbackForChooseObject by PtrToObject. A null callback sends IntPtr.Zero and
  /// drops the stored wrapper.
  /// </summary>
  public void setFeedbackForChooseCallback(TV_Globals.OdTvFeedbackForChooseCallbackDelegate pCallback) {
    TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative pCallback_native = null;
    if(pCallback != null)
        pCallback_native = new TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative(delegate (IntPtr arg0) {
        pCallback(Teigha.Core.OdMarshalHelper.PtrToObject<OdTvFilerFeedbackForChooseObject>(arg0));
    });
    // Kept in a field so the wrapper stays reachable while native code holds its pointer.
    m_feedbackForChooseCallbackNative = pCallback_native;
    // GetFunctionPointerForDelegate is called only for a non-null callback, because
    // pCallback_native is null otherwise.
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setFeedbackForChooseCallback(swigCPtr, pCallback == null ? IntPtr.Zero : Marshal.GetFunctionPointerForDelegate(pCallback_native));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new delegate on each call rather than returning the one that was set. It wraps the
  /// native function pointer and turns the managed argument back into a pointer with ObjectToPtr;
  /// it returns null when no callback is set.
  /// </summary>
  public TV_Globals.OdTvFeedbackForChooseCallbackDelegate getFeedbackForChooseCallback() {
    IntPtr nativeCallback = TV_GlobalsPINVOKE.OdTvDwgImportParams_getFeedbackForChooseCallback(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    TV_Globals.OdTvFeedbackForChooseCallbackDelegate userLevelDelegate = null;
    if(nativeCallback != System.IntPtr.Zero)
      userLevelDelegate = delegate(OdTvFilerFeedbackForChooseObject arg0) {
        ((TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative)Marshal.GetDelegateForFunctionPointer(nativeCallback, typeof(TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative)))(Teigha.Core.OdMarshalHelper.ObjectToPtr<OdTvFilerFeedbackForChooseObject>(arg0));
      }
      ;
    return userLevelDelegate;
  }

  /// <summary>
  /// Stores the multithreading flag on the native object; the count of threads is set separately.
  /// </summary>
  public void setMultithreading(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setMultithreading(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getMultithreading() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getMultithreading(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ushort limits the thread count to 0 through 65535; no other check is made here.
  /// </summary>
  public void setCountOfThreads(ushort nThreads) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setCountOfThreads(swigCPtr, nThreads);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort getCountOfThreads() {
    ushort ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getCountOfThreads(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the advanced tessellation flag on the native object.
  /// </summary>
  public void setUseAdvancedTess(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setUseAdvancedTess(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getUseAdvancedTess() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getUseAdvancedTess(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The double is passed through unchanged, with no range check on the managed side.
  /// </summary>
  public void setFacetRes(double dFacetRes) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setFacetRes(swigCPtr, dFacetRes);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getFacetRes() {
    double ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getFacetRes(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the partial-open flag on the native object.
  /// </summary>
  public void setOpenSourcePartial(bool bPartial) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setOpenSourcePartial(swigCPtr, bPartial);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getOpenSourcePartial() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getOpenSourcePartial(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the B-rep import flag on the native object.
  /// </summary>
  public void setImportBrepAsBrep(bool bImportBrepAsBrep) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setImportBrepAsBrep(swigCPtr, bImportBrepAsBrep);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getImportBrepAsBrep() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getImportBrepAsBrep(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the flag for converting indexed colors to RGB.
  /// </summary>
  public void setConvertIndexedToRGB(bool bNeedConvertIndexedtoRGB) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setConvertIndexedToRGB(swigCPtr, bNeedConvertIndexedtoRGB);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getConvertIndexedToRGB() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getConvertIndexedToRGB(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the font substitution flag on the native object.
  /// </summary>
  public void setDisableFontSubstitution(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDwgImportParams_setDisableFontSubstitution(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getDisableFontSubstitution() {
    bool ret = TV_GlobalsPINVOKE.OdTvDwgImportParams_getDisableFontSubstitution(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

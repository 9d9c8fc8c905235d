/*
 * Wraps native import and export parameter objects in managed classes. Each public constructor
 * asks the native side to create an object and takes ownership of it. Each accessor forwards one
 * value through TV_GlobalsPINVOKE and then rethrows any exception the native call left pending.
 * Dispose, or the finalizer, releases an owned native object once. Each class keeps its own handle
 * to the native object, converted to its level by the SWIGUpcast call, while its base classes keep
 * theirs. OdTvObjAppendParams adds only lifetime handling to OdTvObjImportParams, and
 * OdTvNwImportParams also keeps a managed callback alive for native code.
 */
namespace Teigha.Visualize {
public class OdTvNwImportParams : OdTvCustomBaseImportParams {
  /// <summary>
  /// Handle to the native object at this class's level. The HandleRef keeps this wrapper reachable
  /// during a native call, and a zero handle marks this level as already released.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Holds the native-signature delegate whose function pointer is handed to native code. Without
  /// this reference the garbage collector could collect the delegate while native code still holds
  /// the pointer.
  /// </summary>
  private TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative feedbackForChooseCallbackNative;
  /// <summary>
  /// Per-instance lock taken by Dispose so that a finalizer and an explicit call cannot both delete
  /// the native object.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer. The base receives the pointer converted by the upcast call,
  /// along with the ownership flag, while this level keeps the raw pointer it was given.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvNwImportParams(System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvNwImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so the native call receives a null pointer instead
  /// of a NullReferenceException being thrown here.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(OdTvNwImportParams obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose so that an undisposed wrapper still frees a native object it owns.
  /// </summary>
  ~OdTvNwImportParams() {
    Dispose();
  }

  public override void Dispose() {
    // A zero handle means this level was already released, so a second Dispose only suppresses
    // finalization and calls the base.
    if(swigCPtr.Handle != System.IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Ownership is tested again inside the lock because another thread may have deleted the
          // object between the outer test and acquiring the lock.
          if(swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the delete, so a re-entrant or later Dispose sees the
            // object as no longer owned.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvNwImportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed whether or not the object was owned, so a non-owning wrapper also
      // stops using the pointer.
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
    }
    // After the first Dispose the finalizer will not run. The base Dispose then releases the base
    // level's own handle.
    System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Each flag is a distinct bit, so flags combine with OR; for example, kStoreSourceObjects |
  /// kImportCuttingPlanes is 0x5. The accessors in this class take separate bools rather than these
  /// flags.
  /// </summary>
  public enum ParamFlags {
    kStoreSourceObjects = 0x1,
    kReplaceByNwc = 0x2,
    kImportCuttingPlanes = 0x4
  }

  /// <summary>
  /// Creates a new native object and takes ownership of it (true), so Dispose or the finalizer
  /// deletes it.
  /// </summary>
  public OdTvNwImportParams() : this(TV_GlobalsPINVOKE.new_OdTvNwImportParams(), true) {
    // Native errors are not thrown across the boundary. They are stored as pending and rethrown
    // here, and every method below repeats this check.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDCRect(OdTvDCRect rect) {
    // A null rect reaches native code as a zero pointer through getCPtr.
    TV_GlobalsPINVOKE.OdTvNwImportParams_setDCRect(swigCPtr, OdTvDCRect.getCPtr(rect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvDCRect getDCRect() {
    // The returned wrapper owns its native object (true), so disposing it deletes that object
    // independently of this params object.
    OdTvDCRect ret = new OdTvDCRect(TV_GlobalsPINVOKE.OdTvNwImportParams_getDCRect(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBackground(uint background) {
    TV_GlobalsPINVOKE.OdTvNwImportParams_setBackground(swigCPtr, background);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint getBackground() {
    uint ret = TV_GlobalsPINVOKE.OdTvNwImportParams_getBackground(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStoreSourceObjects(bool bVal) {
    TV_GlobalsPINVOKE.OdTvNwImportParams_setStoreSourceObjects(swigCPtr, bVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getStoreSourceObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvNwImportParams_getStoreSourceObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setReplaceByNwc(bool bVal) {
    TV_GlobalsPINVOKE.OdTvNwImportParams_setReplaceByNwc(swigCPtr, bVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getReplaceByNwc() {
    bool ret = TV_GlobalsPINVOKE.OdTvNwImportParams_getReplaceByNwc(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setImportCuttingPlanes(bool bVal) {
    TV_GlobalsPINVOKE.OdTvNwImportParams_setImportCuttingPlanes(swigCPtr, bVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getImportCuttingPlanes() {
    bool ret = TV_GlobalsPINVOKE.OdTvNwImportParams_getImportCuttingPlanes(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adapts the managed callback to the native signature. Native code passes a pointer, and the
  /// lambda turns it into an OdTvFilerFeedbackForChooseObject before calling pCallback.
  /// </summary>
  public void setFeedbackForChooseCallback(TV_Globals.OdTvFeedbackForChooseCallbackDelegate pCallback) {
    TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative pCallback_native = null;
    if (pCallback != null) {
      pCallback_native = (__arg0) => pCallback(Teigha.Core.OdMarshalHelper.PtrToObject<OdTvFilerFeedbackForChooseObject>(__arg0));
    }
    // A null callback sends a zero function pointer and also clears the stored delegate, which
    // removes the callback on both sides.
    System.IntPtr pCallback_c_delegate = pCallback == null ? System.IntPtr.Zero : System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(pCallback_native);
    // The delegate is stored before native code receives the pointer, and it stays referenced
    // until the next call to this method replaces it.
    feedbackForChooseCallbackNative = pCallback_native;
    TV_GlobalsPINVOKE.OdTvNwImportParams_setFeedbackForChooseCallback(swigCPtr, pCallback_c_delegate);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Does not return the delegate given to the setter. It builds a new delegate around whatever
  /// function pointer the native side reports, or returns null for a zero pointer.
  /// </summary>
  public TV_Globals.OdTvFeedbackForChooseCallbackDelegate getFeedbackForChooseCallback() {
    System.IntPtr nativeCallback = TV_GlobalsPINVOKE.OdTvNwImportParams_getFeedbackForChooseCallback(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    TV_Globals.OdTvFeedbackForChooseCallbackDelegate ret = null;
    if (nativeCallback != System.IntPtr.Zero) {
      // Each invocation of the returned delegate re-creates a native-signature delegate from the
      // pointer and converts the object argument back to a pointer before calling through it.
      ret = new TV_Globals.OdTvFeedbackForChooseCallbackDelegate(
        (OdTvFilerFeedbackForChooseObject __arg0) => {
                                    ((TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(nativeCallback, typeof(TV_Globals.OdTvFeedbackForChooseCallbackDelegateNative)))(Teigha.Core.OdMarshalHelper.ObjectToPtr<OdTvFilerFeedbackForChooseObject>(__arg0)); 
                                  });
    }
    return ret;
  }

}

/// <summary>
/// Has no accessors of its own. It inherits those of OdTvObjImportParams and manages only its own
/// handle to the native object.
/// </summary>
public class OdTvObjAppendParams : OdTvObjImportParams {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// This level and OdTvObjImportParams each receive a pointer from their own upcast call, and both
  /// use the single ownership flag passed here.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvObjAppendParams(System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvObjAppendParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(OdTvObjAppendParams obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvObjAppendParams() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != System.IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
            // OdTvObjImportParams declares no swigCMemOwn of its own. Clearing the flag here
            // therefore makes that class's Dispose, reached through base.Dispose, only zero its
            // handle rather than delete the native object a second time.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvObjAppendParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
    }
    System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Creates and owns a new native object, so the delete happens in this class's Dispose rather
  /// than in OdTvObjImportParams.
  /// </summary>
  public OdTvObjAppendParams() : this(TV_GlobalsPINVOKE.new_OdTvObjAppendParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Import options held as get/set pairs of bools. Each getter reads and each setter writes the
/// native object directly, so no value is cached on the managed side.
/// </summary>
public class OdTvObjImportParams : OdTvCustomBaseImportParams {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvObjImportParams(System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvObjImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(OdTvObjImportParams obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvObjImportParams() {
    Dispose();
  }

  /// <summary>
  /// Reached directly or through OdTvObjAppendParams.Dispose. In the second case ownership is
  /// already cleared and only the handle is reset here.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != System.IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvObjImportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
    }
    System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Creates and owns a new native object. Derived wrappers instead come in through the pointer
  /// constructor with their own upcast pointer.
  /// </summary>
  public OdTvObjImportParams() : this(TV_GlobalsPINVOKE.new_OdTvObjImportParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getBrepFlipUVCoordinates() {
    bool ret = TV_GlobalsPINVOKE.OdTvObjImportParams_getBrepFlipUVCoordinates(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBrepFlipUVCoordinates(bool bBrepFlipUVCoordinates) {
    TV_GlobalsPINVOKE.OdTvObjImportParams_setBrepFlipUVCoordinates(swigCPtr, bBrepFlipUVCoordinates);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getImportBrepAsBrep() {
    bool ret = TV_GlobalsPINVOKE.OdTvObjImportParams_getImportBrepAsBrep(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setImportBrepAsBrep(bool bImportBrepAsBrep) {
    TV_GlobalsPINVOKE.OdTvObjImportParams_setImportBrepAsBrep(swigCPtr, bImportBrepAsBrep);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getCalculateNormals() {
    bool ret = TV_GlobalsPINVOKE.OdTvObjImportParams_getCalculateNormals(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setCalculateNormals(bool bCalculateNormals) {
    TV_GlobalsPINVOKE.OdTvObjImportParams_setCalculateNormals(swigCPtr, bCalculateNormals);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Export options. It derives from OdTvBaseExportParams rather than the import base, and shares
/// with the classes above only the lifetime and pending-exception pattern.
/// </summary>
public class OdTvPdfExportParams : OdTvBaseExportParams {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvPdfExportParams(System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvPdfExportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(OdTvPdfExportParams obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvPdfExportParams() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != System.IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvPdfExportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
    }
    System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// The implicit values are kOpenGL = 0, kOpenGLES2 = 1 and kBitmap = 2. The integer crosses to
  /// native code, not the name, so reordering the members changes what is sent.
  /// </summary>
  public enum Device {
    kOpenGL,
    kOpenGLES2,
    kBitmap
  }

  /// <summary>
  /// kDefault is 0 and kOpenIfcViewer is 1. setPublishTemplate sends these as int.
  /// </summary>
  public enum PublishTemplate {
    kDefault,
    kOpenIfcViewer
  }

  public OdTvPdfExportParams() : this(TV_GlobalsPINVOKE.new_OdTvPdfExportParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void set3DPdf(bool bIs3DPdf) {
    TV_GlobalsPINVOKE.OdTvPdfExportParams_set3DPdf(swigCPtr, bIs3DPdf);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool is3DPdf() {
    bool ret = TV_GlobalsPINVOKE.OdTvPdfExportParams_is3DPdf(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBackgroundColor(uint backgroundColor) {
    TV_GlobalsPINVOKE.OdTvPdfExportParams_setBackgroundColor(swigCPtr, backgroundColor);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint getBackgroundColor() {
    uint ret = TV_GlobalsPINVOKE.OdTvPdfExportParams_getBackgroundColor(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setDevices(Teigha.Core.OdStringArray devices) {
    // The array is passed by pointer. A null array becomes a zero pointer through getCPtr.
    TV_GlobalsPINVOKE.OdTvPdfExportParams_setDevices(swigCPtr, Teigha.Core.OdStringArray.getCPtr(devices));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdStringArray getDevices() {
    // The wrapper is created without ownership (false), so disposing it frees nothing. The native
    // array it refers to is not released by this wrapper.
    Teigha.Core.OdStringArray ret = new Teigha.Core.OdStringArray(TV_GlobalsPINVOKE.OdTvPdfExportParams_getDevices__SWIG_0(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setPaperSizes(Teigha.Core.OdGeDoubleArray paperSizes) {
    // Like setDevices, this passes the array by pointer, and a null array becomes a zero pointer.
    TV_GlobalsPINVOKE.OdTvPdfExportParams_setPaperSizes(swigCPtr, Teigha.Core.OdGeDoubleArray.getCPtr(paperSizes));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeDoubleArray getPaperSizes() {
    // Also created without ownership (false), so disposing the returned array does not free native
    // memory.
    Teigha.Core.OdGeDoubleArray ret = new Teigha.Core.OdGeDoubleArray(TV_GlobalsPINVOKE.OdTvPdfExportParams_getPaperSizes__SWIG_0(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setZoomToExtents(bool bVal) {
    TV_GlobalsPINVOKE.OdTvPdfExportParams_setZoomToExtents(swigCPtr, bVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getZoomToExtents() {
    bool ret = TV_GlobalsPINVOKE.OdTvPdfExportParams_getZoomToExtents(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setDeviceForBitmap(OdTvPdfExportParams.Device device) {
    // The enum is sent as its int value; for example, kBitmap sends 2.
    TV_GlobalsPINVOKE.OdTvPdfExportParams_setDeviceForBitmap(swigCPtr, (int)device);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvPdfExportParams.Device getDeviceForBitmap() {
    int ret = TV_GlobalsPINVOKE.OdTvPdfExportParams_getDeviceForBitmap(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    // The int is cast without a range check. A value outside 0..2 from the native side becomes an
    // unnamed Device value rather than an exception.
    return (Device)ret;
  }

  public void setPublishTemplate(OdTvPdfExportParams.PublishTemplate publishTemplate) {
    TV_GlobalsPINVOKE.OdTvPdfExportParams_setPublishTemplate(swigCPtr, (int)publishTemplate);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvPdfExportParams.PublishTemplate getPublishTemplate() {
    int ret = TV_GlobalsPINVOKE.OdTvPdfExportParams_getPublishTemplate(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    // The int is cast without a range check. A value other than 0 or 1 becomes an unnamed
    // PublishTemplate value.
    return (PublishTemplate)ret;
  }

}
}

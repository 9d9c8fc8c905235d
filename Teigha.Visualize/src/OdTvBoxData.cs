/*
 * Wraps a native box geometry record so managed code can read and change its centre, its three
 * sizes, its base normal and its length direction. Each method passes this wrapper's handle and
 * its arguments, as handles or plain values, to one TV_GlobalsPINVOKE entry point. It then checks
 * SWIGPendingException and rethrows any error the native side queued, before returning. Setters
 * report status through an OdTvResult return value. Most getters come in pairs, one taking ref
 * OdTvResult for the status and one without. Dispose frees the native object only when this
 * wrapper owns it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;

namespace Teigha.Visualize {
public class OdTvBoxData : OdTvIObject {
  /// <summary>
  /// Handle to the native object for this class, kept apart from the base class's pointer because
  /// the base receives the upcast address. HandleRef keeps this wrapper reachable while each native
  /// call runs.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Guards Dispose so that concurrent calls, or the finalizer racing an explicit Dispose, delete
  /// the native object at most once.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvBoxData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvBoxData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvBoxData obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    // line throwing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs for wrappers that were never disposed explicitly, using the same Dispose logic.
  /// </summary>
  ~OdTvBoxData() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // The unlocked checks above are only a fast path. The condition is tested again under
          // the lock because another thread may have deleted the object in between.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the delete call, so a second entry cannot delete again
            // even if the delete call fails.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvBoxData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed even for non-owned objects, so later calls on this wrapper pass a
      // null pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Stops the finalizer from running Dispose a second time after an explicit call.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Sets all six parameters in one native call. The two shorter overloads below omit lengthDir, or
  /// both lengthDir and baseNormal, and call their own entry points, so the native side decides the
  /// values they leave out.
  /// </summary>
  public virtual OdTvResult setParam(OdGePoint3d centerPt, double dLength, double dWidth, double dHeight, OdGeVector3d baseNormal, OdGeVector3d lengthDir) {
    int ret = TV_GlobalsPINVOKE.OdTvBoxData_setParam__SWIG_0(swigCPtr, OdGePoint3d.getCPtr(centerPt), dLength, dWidth, dHeight, OdGeVector3d.getCPtr(baseNormal), OdGeVector3d.getCPtr(lengthDir));
    // Must come right after the native call: an error raised natively is only queued, and this
    // check turns it into a managed exception before ret is used.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast straight to OdTvResult with no range check.
    return (OdTvResult)ret;
  }

  public virtual OdTvResult setParam(OdGePoint3d centerPt, double dLength, double dWidth, double dHeight, OdGeVector3d baseNormal) {
    int ret = TV_GlobalsPINVOKE.OdTvBoxData_setParam__SWIG_1(swigCPtr, OdGePoint3d.getCPtr(centerPt), dLength, dWidth, dHeight, OdGeVector3d.getCPtr(baseNormal));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult setParam(OdGePoint3d centerPt, double dLength, double dWidth, double dHeight) {
    int ret = TV_GlobalsPINVOKE.OdTvBoxData_setParam__SWIG_2(swigCPtr, OdGePoint3d.getCPtr(centerPt), dLength, dWidth, dHeight);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Only the three sizes come back through out parameters. centerPt, baseNormal and lengthDir are
  /// passed as handles to objects the caller supplies, so the caller has to create them before the
  /// call.
  /// </summary>
  public virtual OdTvResult getParam(OdGePoint3d centerPt, out double dLength, out double dWidth, out double dHeight, OdGeVector3d baseNormal, OdGeVector3d lengthDir) {
    int ret = TV_GlobalsPINVOKE.OdTvBoxData_getParam(swigCPtr, OdGePoint3d.getCPtr(centerPt), out dLength, out dWidth, out dHeight, OdGeVector3d.getCPtr(baseNormal), OdGeVector3d.getCPtr(lengthDir));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult setCenterPoint(OdGePoint3d point) {
    int ret = TV_GlobalsPINVOKE.OdTvBoxData_setCenterPoint(swigCPtr, OdGePoint3d.getCPtr(point));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// rc is passed by ref so the native side can report status; the overload below without it
  /// reports none.
  /// </summary>
  public virtual OdGePoint3d getCenterPoint(ref OdTvResult rc) {
    // The returned pointer is wrapped with ownership true, so disposing this new OdGePoint3d frees
    // that native point.
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvBoxData_getCenterPoint__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getCenterPoint() {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvBoxData_getCenterPoint__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each size has its own setter and a pair of getters. The value is sent as is, with no check on
  /// the managed side, so zero or negative sizes reach the native object unchanged.
  /// </summary>
  public virtual OdTvResult setLength(double dLength) {
    int ret = TV_GlobalsPINVOKE.OdTvBoxData_setLength(swigCPtr, dLength);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual double getLength(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvBoxData_getLength__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getLength() {
    double ret = TV_GlobalsPINVOKE.OdTvBoxData_getLength__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setWidth(double dWidth) {
    int ret = TV_GlobalsPINVOKE.OdTvBoxData_setWidth(swigCPtr, dWidth);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual double getWidth(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvBoxData_getWidth__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getWidth() {
    double ret = TV_GlobalsPINVOKE.OdTvBoxData_getWidth__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setHeight(double dHeight) {
    int ret = TV_GlobalsPINVOKE.OdTvBoxData_setHeight(swigCPtr, dHeight);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual double getHeight(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvBoxData_getHeight__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getHeight() {
    double ret = TV_GlobalsPINVOKE.OdTvBoxData_getHeight__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vector goes by handle; a null wrapper becomes a zero handle through getCPtr.
  /// </summary>
  public virtual OdTvResult setBaseNormal(OdGeVector3d baseNormal) {
    int ret = TV_GlobalsPINVOKE.OdTvBoxData_setBaseNormal(swigCPtr, OdGeVector3d.getCPtr(baseNormal));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdGeVector3d getBaseNormal(ref OdTvResult rc) {
    // Each call makes a new owning vector wrapper, which the caller should dispose.
    OdGeVector3d ret = new OdGeVector3d(TV_GlobalsPINVOKE.OdTvBoxData_getBaseNormal__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGeVector3d getBaseNormal() {
    OdGeVector3d ret = new OdGeVector3d(TV_GlobalsPINVOKE.OdTvBoxData_getBaseNormal__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setLengthDirection(OdGeVector3d lengthDir) {
    int ret = TV_GlobalsPINVOKE.OdTvBoxData_setLengthDirection(swigCPtr, OdGeVector3d.getCPtr(lengthDir));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdGeVector3d getLengthDirection(ref OdTvResult rc) {
    OdGeVector3d ret = new OdGeVector3d(TV_GlobalsPINVOKE.OdTvBoxData_getLengthDirection__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGeVector3d getLengthDirection() {
    OdGeVector3d ret = new OdGeVector3d(TV_GlobalsPINVOKE.OdTvBoxData_getLengthDirection__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}

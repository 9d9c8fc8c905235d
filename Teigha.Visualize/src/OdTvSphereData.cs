/*
 * Wraps a native sphere-geometry object so .NET callers can set and read its center, radius, axis,
 * prime meridian and deviation mode. Each method passes the held native pointer and its arguments
 * to a TV_GlobalsPINVOKE entry point. It then rethrows any exception the native side left pending
 * and casts the integer result to OdTvResult or Deviation. Getters that return a point wrap a new
 * native object the wrapper owns. Dispose frees the native sphere data first and then runs the
 * base class's disposal.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvSphereData : OdTvIObject {
  /// <summary>
  /// Keeps the pointer exactly as received, while the base class is handed the upcast pointer, so
  /// calls specific to sphere data always use this handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Does not set the ownership flag itself; cMemoryOwn goes to the base constructor, and Dispose
  /// later reads that inherited flag.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvSphereData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvSphereData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvSphereData obj) {
    // A null wrapper maps to a zero handle instead of throwing, so null can be passed straight
    // through to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: if the object was never disposed, the native memory is released here, but only
  /// when this wrapper still owns it.
  /// </summary>
  ~OdTvSphereData() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      // A wrapper created with cMemoryOwn false skips deletion and only forgets its handle.
      if (swigCMemOwn) {
        lock(locker) {
          // Re-checked inside the lock so two threads disposing at once cannot both reach the
          // native delete.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the delete, so a re-entrant or later Dispose sees false
            // and does not free the same memory twice.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvSphereData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes every later Dispose call skip straight to SuppressFinalize.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    // By now the inherited ownership flag is false, so the base disposal finds nothing left for it
    // to delete.
    base.Dispose();
  }

  /// <summary>
  /// Stored as plain ints on the native side; setDeviation casts to int, and getDeviation casts
  /// back without range checks, so an unexpected value such as 5 becomes an unnamed Deviation.
  /// </summary>
  public enum Deviation {
    kAuto = 0,
    kFixed = 1,
    kNotMoreThan = 2
  }

  /// <summary>
  /// The three setParam overloads differ only in how many of axis and primeMeridian they forward;
  /// each one maps to its own native entry point.
  /// </summary>
  public virtual OdTvResult setParam(Teigha.Core.OdGePoint3d center, double radius, Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGeVector3d primeMeridian) {
    int ret = TV_GlobalsPINVOKE.OdTvSphereData_setParam__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(primeMeridian));
    // Native failures are stored as a pending exception rather than thrown across the boundary;
    // this check raises it in managed code before the result is returned.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult setParam(Teigha.Core.OdGePoint3d center, double radius, Teigha.Core.OdGeVector3d axis) {
    int ret = TV_GlobalsPINVOKE.OdTvSphereData_setParam__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius, Teigha.Core.OdGeVector3d.getCPtr(axis));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult setParam(Teigha.Core.OdGePoint3d center, double radius) {
    int ret = TV_GlobalsPINVOKE.OdTvSphereData_setParam__SWIG_2(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult setRadius(double radius) {
    int ret = TV_GlobalsPINVOKE.OdTvSphereData_setRadius(swigCPtr, radius);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult setCenter(Teigha.Core.OdGePoint3d center) {
    int ret = TV_GlobalsPINVOKE.OdTvSphereData_setCenter(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult setBasis(Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGeVector3d primeMeridian) {
    int ret = TV_GlobalsPINVOKE.OdTvSphereData_setBasis(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(primeMeridian));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The deviation type travels as its int value, for example kNotMoreThan as 2, together with the
  /// unsigned value.
  /// </summary>
  public virtual OdTvResult setDeviation(OdTvSphereData.Deviation deviationType, uint value) {
    int ret = TV_GlobalsPINVOKE.OdTvSphereData_setDeviation(swigCPtr, (int)deviationType, value);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// center, axis and primeMeridian are sent as pointers to objects the caller supplies, so they
  /// must be allocated before the call; radius comes back through out.
  /// </summary>
  public virtual OdTvResult getParam(Teigha.Core.OdGePoint3d center, out double radius, Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGeVector3d primeMeridian) {
    int ret = TV_GlobalsPINVOKE.OdTvSphereData_getParam(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), out radius, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(primeMeridian));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// rc is passed by reference, so the native status is written into the caller's variable while
  /// the radius is the return value.
  /// </summary>
  public virtual double getRadius(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvSphereData_getRadius__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getRadius() {
    double ret = TV_GlobalsPINVOKE.OdTvSphereData_getRadius__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getCenter(ref OdTvResult rc) {
    // The wrapper is built with ownership true, so disposing the returned point frees its native
    // memory independently of this sphere.
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvSphereData_getCenter__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getCenter() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvSphereData_getCenter__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult getBasis(Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGeVector3d primeMeridian) {
    int ret = TV_GlobalsPINVOKE.OdTvSphereData_getBasis(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(primeMeridian));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the mode, fills value through out, and reports status in rc; the overload below omits
  /// rc.
  /// </summary>
  public virtual OdTvSphereData.Deviation getDeviation(out uint value, ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvSphereData_getDeviation__SWIG_0(swigCPtr, out value, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvSphereData.Deviation)ret;
  }

  public virtual OdTvSphereData.Deviation getDeviation(out uint value) {
    int ret = TV_GlobalsPINVOKE.OdTvSphereData_getDeviation__SWIG_1(swigCPtr, out value);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvSphereData.Deviation)ret;
  }

}

}

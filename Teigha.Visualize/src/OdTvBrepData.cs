/*
 * Wraps native B-rep display settings: the faceting resolution, whether caching is on, and
 * statistics about the cache. Every method passes this wrapper's handle to one TV_GlobalsPINVOKE
 * call, rethrows any pending native exception, and returns either the value or an OdTvResult
 * status. The finalizer and Dispose share one path, which deletes the native object at most once
 * and only when this wrapper owns it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;

namespace Teigha.Visualize {
public class OdTvBrepData : OdTvIObject {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvBrepData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvBrepData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvBrepData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvBrepData() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock so that two threads cannot both delete.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvBrepData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// dFacetRes is passed through unchanged; the managed side does no range check.
  /// </summary>
  public virtual OdTvResult setFacetRes(double dFacetRes) {
    int ret = TV_GlobalsPINVOKE.OdTvBrepData_setFacetRes(swigCPtr, dFacetRes);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual double getFacetRes(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvBrepData_getFacetRes__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getFacetRes() {
    double ret = TV_GlobalsPINVOKE.OdTvBrepData_getFacetRes__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setEnableCaching(bool bEnable) {
    int ret = TV_GlobalsPINVOKE.OdTvBrepData_setEnableCaching(swigCPtr, bEnable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The ref overload also fills rc with the status of the read; the overload below does not.
  /// </summary>
  public virtual bool getCachingEnabled(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvBrepData_getCachingEnabled__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getCachingEnabled() {
    bool ret = TV_GlobalsPINVOKE.OdTvBrepData_getCachingEnabled__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new statistic wrapper created with ownership true, so disposing it frees the native
  /// statistic object. This is the only overload, and it always takes rc.
  /// </summary>
  public virtual OdTvGeometryStatistic getCacheStatistic(ref OdTvResult rc) {
    OdTvGeometryStatistic ret = new OdTvGeometryStatistic(TV_GlobalsPINVOKE.OdTvBrepData_getCacheStatistic(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}

/*
 * Exposes a native grid description to managed code by forwarding the wrapped native pointer to a
 * TV_GlobalsPINVOKE entry point for each accessor and then rethrowing any exception the native
 * call left pending. The main grid values are an origin, two points, two counts and a Type; set
 * writes them in one call and get reads them back. Style, cross size, minor grid parameters and
 * minimum draw cell area have their own accessors. Most getters come in pairs, one that fills a
 * caller's result code and one that returns no status. Dispose releases the native object once,
 * whether it is reached explicitly or from the finalizer, and then hands off to the base class.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class OdTvGridData : OdTvIObject {
  /// <summary>
  /// Passed to native code as its int value, so kQuadratic is 0 and kRadial is 1; reordering the
  /// members changes what native code receives.
  /// </summary>
  public enum Type {
    kQuadratic,
    kRadial
  }

  /// <summary>
  /// Also sent as int: kLines is 0 and kCrosses is 1.
  /// </summary>
  public enum Style {
    kLines,
    kCrosses
  }

  /// <summary>
  /// Native pointer for this object. HandleRef keeps this wrapper reachable until each call that
  /// uses it returns, so the finalizer cannot run during such a call. Dispose resets it to a zero
  /// handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that makes the ownership check and the delete in Dispose atomic when an
  /// explicit Dispose races the finalizer.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvGridData(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGridData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvGridData obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~OdTvGridData() {
    Dispose();
  }

  /// <summary>
  /// After the first pass the handle is zero, so repeated calls skip the delete and only suppress
  /// finalization and call base.Dispose.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again inside the lock because another thread may have deleted the object
          // between the outer test and taking the lock.
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the delete, so no other path can delete the same native
            // object a second time.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvGridData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // With the handle zeroed, later calls on this wrapper pass a null pointer to native code.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    // Runs only after this class has released its own native object.
    base.Dispose();
  }

  public virtual OdTvResult set(OdGePoint3d origin, OdGePoint3d firstPoint, OdGePoint3d secondPoint, int firstCount, int secondCount, OdTvGridData.Type type) {
    // Points go by handle, so a null point becomes a null pointer, and type goes as its int value.
    // The returned code reports the native outcome.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_set(swigCPtr, OdGePoint3d.getCPtr(origin), OdGePoint3d.getCPtr(firstPoint), OdGePoint3d.getCPtr(secondPoint), firstCount, secondCount, (int)type);
    // Every native call in this class is followed by this check: an exception raised during the
    // call is rethrown here and the result is discarded.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult get(OdGePoint3d origin, OdGePoint3d firstPoint, OdGePoint3d secondPoint, out int firstCount, out int secondCount, ref OdTvGridData.Type type) {
    // The three points are passed by handle, so the caller supplies existing point objects for the
    // native side to fill. The counts come back through out parameters, and type is ref, so it
    // must be assigned before the call.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_get(swigCPtr, OdGePoint3d.getCPtr(origin), OdGePoint3d.getCPtr(firstPoint), OdGePoint3d.getCPtr(secondPoint), out firstCount, out secondCount, ref type);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setOrigin(OdGePoint3d origin) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setOrigin(swigCPtr, OdGePoint3d.getCPtr(origin));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getOrigin(ref OdTvResult rc) {
    // With ownership true, the returned point deletes the native point it wraps when disposed or
    // finalized; rc receives the status code.
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvGridData_getOrigin__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getOrigin() {
    // Same as the overload above, but the caller gets no status code.
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvGridData_getOrigin__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setFirstPoint(OdGePoint3d firstPoint) {
    // Same handle rule as set: a null point reaches native code as a null pointer.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setFirstPoint(swigCPtr, OdGePoint3d.getCPtr(firstPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getFirstPoint(ref OdTvResult rc) {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvGridData_getFirstPoint__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getFirstPoint() {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvGridData_getFirstPoint__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setSecondPoint(OdGePoint3d secondPoint) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setSecondPoint(swigCPtr, OdGePoint3d.getCPtr(secondPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getSecondPoint(ref OdTvResult rc) {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvGridData_getSecondPoint__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getSecondPoint() {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvGridData_getSecondPoint__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setFirstCount(int firstCount) {
    // No range check happens here; the int reaches native code unchanged, and any rejection shows
    // only in the returned code.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setFirstCount(swigCPtr, firstCount);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getFirstCount(ref OdTvResult rc) {
    // The count is the return value, and rc carries the status, so a failed read still returns an
    // int that has to be checked against rc.
    int ret = TV_GlobalsPINVOKE.OdTvGridData_getFirstCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getFirstCount() {
    int ret = TV_GlobalsPINVOKE.OdTvGridData_getFirstCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setSecondCount(int secondCount) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setSecondCount(swigCPtr, secondCount);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getSecondCount(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvGridData_getSecondCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getSecondCount() {
    int ret = TV_GlobalsPINVOKE.OdTvGridData_getSecondCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setType(OdTvGridData.Type type) {
    // Cast to int with no check that the value is a declared member.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setType(swigCPtr, (int)type);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGridData.Type getType(ref OdTvResult rc) {
    // The native int is cast back without checking, so a value outside the declared members yields
    // an undeclared Type rather than an error.
    OdTvGridData.Type ret = (OdTvGridData.Type)TV_GlobalsPINVOKE.OdTvGridData_getType__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGridData.Type getType() {
    OdTvGridData.Type ret = (OdTvGridData.Type)TV_GlobalsPINVOKE.OdTvGridData_getType__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setStyle(OdTvGridData.Style type) {
    // The parameter is named type but carries a Style value, which is sent as int.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setStyle(swigCPtr, (int)type);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGridData.Style getStyle(ref OdTvResult rc) {
    OdTvGridData.Style ret = (OdTvGridData.Style)TV_GlobalsPINVOKE.OdTvGridData_getStyle__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGridData.Style getStyle() {
    OdTvGridData.Style ret = (OdTvGridData.Style)TV_GlobalsPINVOKE.OdTvGridData_getStyle__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setCrossesSize(sbyte size) {
    // The sbyte type limits the size to the range -128 to 127.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setCrossesSize(swigCPtr, size);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual sbyte getCrossesSize(ref OdTvResult rc) {
    sbyte ret = TV_GlobalsPINVOKE.OdTvGridData_getCrossesSize__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual sbyte getCrossesSize() {
    sbyte ret = TV_GlobalsPINVOKE.OdTvGridData_getCrossesSize__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMinorGridParams(bool isEnable, OdTvColorDef minorColor, int xDivide, int yDivide) {
    // Takes all four arguments; the shorter overloads below call separate native entry points, and
    // the omitted divide counts are left to those entry points.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setMinorGridParams__SWIG_0(swigCPtr, isEnable, OdTvColorDef.getCPtr(minorColor), xDivide, yDivide);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMinorGridParams(bool isEnable, OdTvColorDef minorColor, int xDivide) {
    // Omits yDivide.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setMinorGridParams__SWIG_1(swigCPtr, isEnable, OdTvColorDef.getCPtr(minorColor), xDivide);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMinorGridParams(bool isEnable, OdTvColorDef minorColor) {
    // Omits both divide counts.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setMinorGridParams__SWIG_2(swigCPtr, isEnable, OdTvColorDef.getCPtr(minorColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult getMinorGridParams(out bool isEnable, OdTvColorDef minorColor, out int xDivide, out int yDivide) {
    // minorColor is passed by handle, so the caller supplies the color object for the native side
    // to fill; the flag and the divide counts come back through out parameters.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_getMinorGridParams(swigCPtr, out isEnable, OdTvColorDef.getCPtr(minorColor), out xDivide, out yDivide);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMinDrawCellArea(double cellAreaRate) {
    // The rate is passed through unchanged as a double.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setMinDrawCellArea(swigCPtr, cellAreaRate);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getMinDrawCellArea(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvGridData_getMinDrawCellArea__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getMinDrawCellArea() {
    double ret = TV_GlobalsPINVOKE.OdTvGridData_getMinDrawCellArea__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

/*
 * Exposes a native view object to .NET code. OdTvGsView holds a HandleRef to the native instance,
 * and each public method forwards its arguments to a matching TV_GlobalsPINVOKE entry point, then
 * rethrows any exception the native side left pending. Most entry points come in pairs: one takes
 * a ref OdTvResult the native side can fill, the other omits it. Results come back as an int cast
 * to OdTvResult, a plain value, or a new wrapper around a returned native pointer; selection sets,
 * collision results and raster images consult the current Teigha.Core memory transaction to decide
 * which wrapper owns that pointer. The nested ViewportObjectInfo class and the enums supply the
 * structured and integer-coded arguments these calls exchange.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy for one native view. The base class receives the pointer after
/// OdTvGsView_SWIGUpcast converts it to the base type, while this class keeps the unconverted
/// pointer in its own swigCPtr for the calls made here, so two handles to the same native object
/// coexist.
/// </summary>
public class OdTvGsView : OdTvHandledIObject {
  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose deletes the native
  /// view. The base constructor runs first with the upcast pointer, so the base part is set up
  /// before swigCPtr is assigned. The attribute hides this constructor from editor completion
  /// lists.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvGsView(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGsView_SWIGUpcast(cPtr), cMemoryOwn) {
    // A HandleRef keeps this wrapper reachable while a platform call that receives the handle is
    // running, so the finalizer cannot free the native view in the middle of a call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Converts a possibly null wrapper into the HandleRef form the native calls take. A null wrapper
  /// maps to a zero handle instead of throwing, so passing null anywhere in this class reaches
  /// native code as a null pointer.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvGsView obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization. It then goes
  /// through the same release path, on the finalizer thread.
  /// </summary>
  ~OdTvGsView() {
      Dispose();
  }

  /// <summary>
  /// Releases the native view at most once per wrapper. The ownership flag is tested, then tested
  /// again under the instance lock, so two threads disposing the same wrapper cannot both reach
  /// delete_OdTvGsView. A non-owning wrapper only drops its handle. After this runs, swigCPtr is
  /// zero, so any later method call on this wrapper passes a null pointer to native code.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Second check inside the lock: another thread may have cleared the flag or the handle
          // between the outer test and taking the lock.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The flag is cleared before the delete call, so a reentrant or concurrent Dispose
            // already sees the object as released.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvGsView(swigCPtr);
          }
        }
        swigCMemOwn = false;          
      }
      // A zero handle marks the wrapper as released. A repeated Dispose skips the whole block and
      // goes straight to finalization suppression and base.Dispose.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Stops the finalizer from running Dispose a second time after an explicit call.
    GC.SuppressFinalize(this);
    // base.Dispose is reached on every path, including non-owning wrappers and repeated calls, so
    // the base part is always given its own chance to release.
    base.Dispose();
  }

  /// <summary>
  /// Returns a new OdTvGsDeviceId wrapper that owns the native object whose pointer the call
  /// returns. rc is passed by reference so the native side can report a status code alongside the
  /// value.
  /// </summary>
  public virtual OdTvGsDeviceId device(ref OdTvResult rc) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvGsView_device__SWIG_0(swigCPtr, ref rc), true);
    // After every native call the pending-exception slot is checked; an exception raised on the
    // native side is stored there and rethrown here. When that happens the wrapper already built
    // for the result is not returned and is left to the garbage collector.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the rc overload but calls a separate entry point without a status argument, so no
  /// result code is available to the caller.
  /// </summary>
  public virtual OdTvGsDeviceId device() {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvGsView_device__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends two 2D points by pointer; a null point reaches native code as a null pointer through
  /// getCPtr. The int code returned is cast to OdTvResult without range checking, so an unknown
  /// code becomes an unnamed enum value rather than an error.
  /// </summary>
  public virtual OdTvResult setViewport(Teigha.Core.OdGePoint2d lowerLeft, Teigha.Core.OdGePoint2d upperRight) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setViewport__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(lowerLeft), Teigha.Core.OdGePoint2d.getCPtr(upperRight));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Rectangle form of setViewport. It calls its own entry point (suffix _1), so the two overloads
  /// are not routed through one another and can be changed independently.
  /// </summary>
  public virtual OdTvResult setViewport(OdTvDCRect screenRect) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setViewport__SWIG_1(swigCPtr, OdTvDCRect.getCPtr(screenRect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// lowerLeft and upperRight are passed by pointer, so the native call can write the current
  /// corners into the caller's existing point objects; the caller supplies both objects before the
  /// call.
  /// </summary>
  public virtual OdTvResult getViewport(Teigha.Core.OdGePoint2d lowerLeft, Teigha.Core.OdGePoint2d upperRight) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_getViewport__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(lowerLeft), Teigha.Core.OdGePoint2d.getCPtr(upperRight));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Rectangle form of getViewport; screenRect is written in place through its native pointer
  /// rather than returned.
  /// </summary>
  public virtual OdTvResult getViewport(OdTvDCRect screenRect) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_getViewport__SWIG_1(swigCPtr, OdTvDCRect.getCPtr(screenRect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Sets the camera in one call. position and target travel as raw IntPtr values taken from the
  /// Handle of their HandleRefs, while upVector travels as a HandleRef; the two field sizes follow,
  /// then the projection enum cast to int, so Projection.kPerspective is sent as 1.
  /// </summary>
  public virtual OdTvResult setView(Teigha.Core.OdGePoint3d position, Teigha.Core.OdGePoint3d target, Teigha.Core.OdGeVector3d upVector, double fieldWidth, double fieldHeight, OdTvGsView.Projection projectionType) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setView__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(position).Handle, Teigha.Core.OdGePoint3d.getCPtr(target).Handle, Teigha.Core.OdGeVector3d.getCPtr(upVector), fieldWidth, fieldHeight, (int)projectionType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Same as the previous setView but without the projection argument; which projection then
  /// applies is decided by the native entry point, not by this wrapper.
  /// </summary>
  public virtual OdTvResult setView(Teigha.Core.OdGePoint3d position, Teigha.Core.OdGePoint3d target, Teigha.Core.OdGeVector3d upVector, double fieldWidth
    , double fieldHeight) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setView__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(position).Handle, Teigha.Core.OdGePoint3d.getCPtr(target).Handle, Teigha.Core.OdGeVector3d.getCPtr(upVector), fieldWidth, fieldHeight);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Each call allocates a fresh OdGePoint3d wrapper that owns the returned native point, so
  /// repeated reads give distinct objects and each one can be disposed on its own.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d position(ref OdTvResult rc) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvGsView_position__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of position, calling its own entry point.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d position() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvGsView_position__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the target point as a new owning OdGePoint3d, built the same way as position.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d target(ref OdTvResult rc) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvGsView_target__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of target.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d target() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvGsView_target__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the up direction as a new owning OdGeVector3d; the rc overload adds a status code.
  /// </summary>
  public virtual Teigha.Core.OdGeVector3d upVector(ref OdTvResult rc) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvGsView_upVector__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of upVector.
  /// </summary>
  public virtual Teigha.Core.OdGeVector3d upVector() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvGsView_upVector__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Plain double result, so no wrapper or ownership question arises; rc carries the status.
  /// </summary>
  public virtual double lensLength(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvGsView_lensLength__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of lensLength.
  /// </summary>
  public virtual double lensLength() {
    double ret = TV_GlobalsPINVOKE.OdTvGsView_lensLength__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the lens length as a double and returns the native code cast to OdTvResult.
  /// </summary>
  public virtual OdTvResult setLensLength(double lensLength) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setLensLength(swigCPtr, lensLength);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the native bool directly; rc carries the status separately from the answer.
  /// </summary>
  public virtual bool isPerspective(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_isPerspective__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of isPerspective.
  /// </summary>
  public virtual bool isPerspective() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_isPerspective__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the field width as a double; setView is the method in this class that sets it together
  /// with the height.
  /// </summary>
  public virtual double fieldWidth(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvGsView_fieldWidth__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of fieldWidth.
  /// </summary>
  public virtual double fieldWidth() {
    double ret = TV_GlobalsPINVOKE.OdTvGsView_fieldWidth__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the field height as a double, the counterpart of fieldWidth.
  /// </summary>
  public virtual double fieldHeight(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvGsView_fieldHeight__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of fieldHeight.
  /// </summary>
  public virtual double fieldHeight() {
    double ret = TV_GlobalsPINVOKE.OdTvGsView_fieldHeight__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes into the caller's OdGeBoundBlock3d through its pointer and returns the native bool; the
  /// extents object must exist before the call, since a null one is sent as a null pointer.
  /// </summary>
  public virtual bool viewExtents(Teigha.Core.OdGeBoundBlock3d extents, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_viewExtents__SWIG_0(swigCPtr, Teigha.Core.OdGeBoundBlock3d.getCPtr(extents), ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of viewExtents with the same in-place output.
  /// </summary>
  public virtual bool viewExtents(Teigha.Core.OdGeBoundBlock3d extents) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_viewExtents__SWIG_1(swigCPtr, Teigha.Core.OdGeBoundBlock3d.getCPtr(extents));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning OdGeMatrix3d. The viewing, projection, screen, world-to-device and
  /// eye-to-world getters below follow this same shape and differ only in the entry point called.
  /// </summary>
  public virtual Teigha.Core.OdGeMatrix3d viewingMatrix(ref OdTvResult rc) {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_viewingMatrix__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of viewingMatrix.
  /// </summary>
  public virtual Teigha.Core.OdGeMatrix3d viewingMatrix() {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_viewingMatrix__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Projection matrix as a new owning OdGeMatrix3d; the rc overload adds a status code.
  /// </summary>
  public virtual Teigha.Core.OdGeMatrix3d projectionMatrix(ref OdTvResult rc) {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_projectionMatrix__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of projectionMatrix.
  /// </summary>
  public virtual Teigha.Core.OdGeMatrix3d projectionMatrix() {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_projectionMatrix__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Screen matrix as a new owning OdGeMatrix3d.
  /// </summary>
  public virtual Teigha.Core.OdGeMatrix3d screenMatrix(ref OdTvResult rc) {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_screenMatrix__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of screenMatrix.
  /// </summary>
  public virtual Teigha.Core.OdGeMatrix3d screenMatrix() {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_screenMatrix__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// World-to-device matrix as a new owning OdGeMatrix3d.
  /// </summary>
  public virtual Teigha.Core.OdGeMatrix3d worldToDeviceMatrix(ref OdTvResult rc) {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_worldToDeviceMatrix__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of worldToDeviceMatrix.
  /// </summary>
  public virtual Teigha.Core.OdGeMatrix3d worldToDeviceMatrix() {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_worldToDeviceMatrix__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Eye-to-world matrix as a new owning OdGeMatrix3d.
  /// </summary>
  public virtual Teigha.Core.OdGeMatrix3d eyeToWorldMatrix(ref OdTvResult rc) {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_eyeToWorldMatrix__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of eyeToWorldMatrix.
  /// </summary>
  public virtual Teigha.Core.OdGeMatrix3d eyeToWorldMatrix() {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_eyeToWorldMatrix__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both points are written in place through their pointers. There is a single entry point here,
  /// with no rc pair; the status is the return value.
  /// </summary>
  public virtual OdTvResult viewDcCorners(Teigha.Core.OdGePoint2d lower_left, Teigha.Core.OdGePoint2d upper_right) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_viewDcCorners(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(lower_left), Teigha.Core.OdGePoint2d.getCPtr(upper_right));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// RenderMode is cast to int before the call, so the enum numbers must match the native codes;
  /// for example kGouraudShaded is sent as 4.
  /// </summary>
  public virtual OdTvResult setMode(OdTvGsView.RenderMode mode) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setMode(swigCPtr, (int)mode);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The int from native code is cast to RenderMode without validation, so a code outside 0 to 7
  /// gives an unnamed value instead of an exception.
  /// </summary>
  public virtual OdTvGsView.RenderMode mode(ref OdTvResult rc) {
    OdTvGsView.RenderMode ret = (OdTvGsView.RenderMode)TV_GlobalsPINVOKE.OdTvGsView_mode__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of mode.
  /// </summary>
  public virtual OdTvGsView.RenderMode mode() {
    OdTvGsView.RenderMode ret = (OdTvGsView.RenderMode)TV_GlobalsPINVOKE.OdTvGsView_mode__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// sceneModelId is sent as a pointer to its native id, and the native bool is returned with rc
  /// carrying the status.
  /// </summary>
  public virtual bool addModel(OdTvModelId sceneModelId, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_addModel__SWIG_0(swigCPtr, OdTvModelId.getCPtr(sceneModelId), ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of addModel.
  /// </summary>
  public virtual bool addModel(OdTvModelId sceneModelId) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_addModel__SWIG_1(swigCPtr, OdTvModelId.getCPtr(sceneModelId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counterpart of addModel with the same argument marshalling.
  /// </summary>
  public virtual bool eraseModel(OdTvModelId sceneModelId, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_eraseModel__SWIG_0(swigCPtr, OdTvModelId.getCPtr(sceneModelId), ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of eraseModel.
  /// </summary>
  public virtual bool eraseModel(OdTvModelId sceneModelId) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_eraseModel__SWIG_1(swigCPtr, OdTvModelId.getCPtr(sceneModelId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single entry point with no arguments besides the view; the code is the only result.
  /// </summary>
  public virtual OdTvResult eraseAllModels() {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_eraseAllModels(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the model count as an int; together with modelAt it allows walking the view's models
  /// by index.
  /// </summary>
  public virtual int numModels(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_numModels__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of numModels.
  /// </summary>
  public virtual int numModels() {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_numModels__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// modelIndex is passed unchanged; nothing here checks it against numModels, so handling of an
  /// out-of-range index is left to the native side. The returned id wrapper owns its native object.
  /// </summary>
  public virtual OdTvModelId modelAt(int modelIndex, ref OdTvResult rc) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvGsView_modelAt__SWIG_0(swigCPtr, modelIndex, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of modelAt.
  /// </summary>
  public virtual OdTvModelId modelAt(int modelIndex) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvGsView_modelAt__SWIG_1(swigCPtr, modelIndex), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vector form of dolly: the vector goes by pointer, so a null vector is sent as a null pointer.
  /// </summary>
  public virtual OdTvResult dolly(Teigha.Core.OdGeVector3d dollyVector) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_dolly__SWIG_0(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(dollyVector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Component form of dolly: the three doubles are passed by value to a separate entry point
  /// rather than being packed into a vector here.
  /// </summary>
  public virtual OdTvResult dolly(double xDolly, double yDolly, double zDolly) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_dolly__SWIG_1(swigCPtr, xDolly, yDolly, zDolly);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Passes the angle as a double unchanged; no unit conversion happens in this wrapper.
  /// </summary>
  public virtual OdTvResult roll(double rollAngle) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_roll(swigCPtr, rollAngle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Two doubles passed by value; the wrapper applies no scaling or clamping.
  /// </summary>
  public virtual OdTvResult orbit(double xOrbit, double yOrbit) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_orbit(swigCPtr, xOrbit, yOrbit);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The factor is passed unchanged, so a zero or negative factor reaches native code as given.
  /// </summary>
  public virtual OdTvResult zoom(double zoomFactor) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_zoom(swigCPtr, zoomFactor);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Two doubles passed by value, unchanged.
  /// </summary>
  public virtual OdTvResult pan(double xPan, double yPan) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_pan(swigCPtr, xPan, yPan);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// minPt and maxPt go by pointer; bCacheIfNonSetup is forwarded as a bool to the three-argument
  /// entry point.
  /// </summary>
  public virtual OdTvResult zoomExtents(Teigha.Core.OdGePoint3d minPt, Teigha.Core.OdGePoint3d maxPt, bool bCacheIfNonSetup) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_zoomExtents__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(minPt), Teigha.Core.OdGePoint3d.getCPtr(maxPt), bCacheIfNonSetup);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Two-point form that calls a separate entry point without the cache flag.
  /// </summary>
  public virtual OdTvResult zoomExtents(Teigha.Core.OdGePoint3d minPt, Teigha.Core.OdGePoint3d maxPt) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_zoomExtents__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(minPt), Teigha.Core.OdGePoint3d.getCPtr(maxPt));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The two corners go by pointer; the wrapper does not reorder them, so they reach native code
  /// exactly as given.
  /// </summary>
  public virtual OdTvResult zoomWindow(Teigha.Core.OdGePoint2d lowerLeft, Teigha.Core.OdGePoint2d upperRight) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_zoomWindow(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(lowerLeft), Teigha.Core.OdGePoint2d.getCPtr(upperRight));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Picks with an array of device points. The array is copied to unmanaged memory first, and the
  /// returned selection set, when not null, is wrapped according to whether a memory transaction is
  /// current. The finally block frees the copied array on every exit, including a thrown pending
  /// exception.
  /// </summary>
  public virtual OdTvSelectionSet select(OdTvDCPoint[] pts, OdTvSelectionOptions options, OdTvModelId modelId, ref OdTvResult rc) {
    // Copies the point array into unmanaged memory; that buffer is released with
    // Marshal.FreeCoTaskMem in the finally block below.
    IntPtr dCPoint = TV_GlobalsPINVOKE.MarshalOdTvDCPointArray(pts);
    try
    {
    // The current transaction, or null when none is active, decides below which wrapper owns the
    // returned set.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpRet = TV_GlobalsPINVOKE.OdTvGsView_select__SWIG_0(swigCPtr, dCPoint, OdTvSelectionOptions.getCPtr(options), OdTvModelId.getCPtr(modelId), ref rc);
    OdTvSelectionSet ret = null;
    // A zero pointer leaves ret null, so callers get null rather than an empty set in that case.
    if (IntPtr.Zero != tmpRet)
    {
       // With an active transaction, an owning wrapper is handed to the transaction and the
       // returned wrapper does not own the pointer; disposing ret then leaves the native set
       // alone, and its lifetime follows the transaction's copy.
       if (mt != null)
       {
          mt.AddObject(new OdTvSelectionSet(tmpRet, true));
          ret = new OdTvSelectionSet(tmpRet, false);
       }
       else
       {
          // Without a transaction the caller's wrapper owns the set and deletes it on Dispose or
          // finalization.
          ret = new OdTvSelectionSet(tmpRet, true);
       }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
    }
      finally
      {
        // Runs after the native call has finished with the buffer, whether the method returned or
        // threw.
        Marshal.FreeCoTaskMem(dCPoint);
      }
    
  }

  /// <summary>
  /// Status-free form of select with the same array copy, ownership split and cleanup.
  /// </summary>
  public virtual OdTvSelectionSet select(OdTvDCPoint[] pts, OdTvSelectionOptions options, OdTvModelId modelId) {
    IntPtr dCPoint = TV_GlobalsPINVOKE.MarshalOdTvDCPointArray(pts);
    try {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpRet = TV_GlobalsPINVOKE.OdTvGsView_select__SWIG_1(swigCPtr, dCPoint, OdTvSelectionOptions.getCPtr(options), OdTvModelId.getCPtr(modelId));
    OdTvSelectionSet ret = null;
    if (IntPtr.Zero != tmpRet)
    {
       if (mt != null)
       {
          mt.AddObject(new OdTvSelectionSet(tmpRet, true));
          ret = new OdTvSelectionSet(tmpRet, false);
       }
       else
       {
          ret = new OdTvSelectionSet(tmpRet, true);
       }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
    }
      finally
      {
        Marshal.FreeCoTaskMem(dCPoint);
      }

  }

  /// <summary>
  /// Collision test within a model with two out results. Both out pointers start as IntPtr.Zero,
  /// and the native call may replace them. The finally block wraps whatever values they hold as
  /// owning OdTvCollidedResult objects before the method exits; if the native side wrote nothing,
  /// the wrappers hold a zero pointer.
  /// </summary>
  public virtual OdTvResult collide(OdTvModelId modelId, out OdTvCollidedResult collidedWho, out OdTvCollidedResult collidedWithWhom, OdTvSelectionOptions.Level level, bool bIntersectionOnly, double tolerance) {
      IntPtr pcollidedWho = IntPtr.Zero;
      IntPtr pcollidedWithWhom = IntPtr.Zero;
      try
      {
          // level is cast to int, and bIntersectionOnly and tolerance pass by value.
          int ret = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_0(swigCPtr, OdTvModelId.getCPtr(modelId), out pcollidedWho, out pcollidedWithWhom, (int)level, bIntersectionOnly, tolerance);
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return (OdTvResult)ret;
      }
      finally
      {
          // Unlike select, these out wrappers ignore any memory transaction and always own their
          // pointers.
          collidedWho = new OdTvCollidedResult(pcollidedWho, true);
          collidedWithWhom = new OdTvCollidedResult(pcollidedWithWhom, true);
      }
  }

  /// <summary>
  /// Same as the previous overload without tolerance; it calls entry point _1 and keeps the same
  /// finally-based out assignment.
  /// </summary>
  public virtual OdTvResult collide(OdTvModelId modelId, out OdTvCollidedResult collidedWho, out OdTvCollidedResult collidedWithWhom, OdTvSelectionOptions.Level level, bool bIntersectionOnly) {
      IntPtr pcollidedWho = IntPtr.Zero;
      IntPtr pcollidedWithWhom = IntPtr.Zero;
      try
      {
          int ret = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_1(swigCPtr, OdTvModelId.getCPtr(modelId), out pcollidedWho, out pcollidedWithWhom, (int)level, bIntersectionOnly);
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return (OdTvResult)ret;
      }
      finally
      {
          collidedWho = new OdTvCollidedResult(pcollidedWho, true);
          collidedWithWhom = new OdTvCollidedResult(pcollidedWithWhom, true);
      }
  }

  /// <summary>
  /// Drops bIntersectionOnly as well, leaving only the level; the out handling is unchanged.
  /// </summary>
  public virtual OdTvResult collide(OdTvModelId modelId, out OdTvCollidedResult collidedWho, out OdTvCollidedResult collidedWithWhom, OdTvSelectionOptions.Level level) {
      IntPtr pcollidedWho = IntPtr.Zero;
      IntPtr pcollidedWithWhom = IntPtr.Zero;
      try
      {
          int ret = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_2(swigCPtr, OdTvModelId.getCPtr(modelId), out pcollidedWho, out pcollidedWithWhom, (int)level);
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return (OdTvResult)ret;
      }
      finally
      {
          collidedWho = new OdTvCollidedResult(pcollidedWho, true);
          collidedWithWhom = new OdTvCollidedResult(pcollidedWithWhom, true);
      }
  }

  /// <summary>
  /// Minimal form with only the model; both out results are still always assigned in the finally
  /// block.
  /// </summary>
  public virtual OdTvResult collide(OdTvModelId modelId, out OdTvCollidedResult collidedWho, out OdTvCollidedResult collidedWithWhom) {
      IntPtr pcollidedWho = IntPtr.Zero;
      IntPtr pcollidedWithWhom = IntPtr.Zero;
      try
      {
          int ret = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_3(swigCPtr, OdTvModelId.getCPtr(modelId), out pcollidedWho, out pcollidedWithWhom);
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return (OdTvResult)ret;
      }
      finally
      {
          collidedWho = new OdTvCollidedResult(pcollidedWho, true);
          collidedWithWhom = new OdTvCollidedResult(pcollidedWithWhom, true);
      }
  }

  /// <summary>
  /// Collides an input selection set against a model. The returned result follows the transaction
  /// ownership rule used by select, and a zero pointer gives null, while collidedFromInput is
  /// always wrapped as owning in the finally block regardless of the transaction.
  /// </summary>
  public virtual OdTvCollidedResult collide(OdTvSelectionSet inputSet, OdTvModelId modelId, out OdTvCollidedResult collidedFromInput, OdTvSelectionOptions.Level level, bool bIntersectionOnly, double tolerance, ref OdTvResult rc) {
      IntPtr pcollidedFromInput = IntPtr.Zero;
      try
      {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr tmpRet = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_4(swigCPtr, OdTvSelectionSet.getCPtr(inputSet), OdTvModelId.getCPtr(modelId), out pcollidedFromInput, (int)level, bIntersectionOnly, tolerance, ref rc);
          OdTvCollidedResult ret = null;
          // Null when the native call returns no result object.
          if (IntPtr.Zero != tmpRet)
          {
             // Same split as select: an owning copy goes to the transaction and the caller
             // receives a non-owning wrapper.
             if (mt != null)
             {
                mt.AddObject(new OdTvCollidedResult(tmpRet, true));
                ret = new OdTvCollidedResult(tmpRet, false);
             }
             else
             {
                ret = new OdTvCollidedResult(tmpRet, true);
             }
          }
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret;
      }
      finally
      {
          // Assigned on every exit path; the wrapper holds IntPtr.Zero if the native side left the
          // pointer unset.
          collidedFromInput = new OdTvCollidedResult(pcollidedFromInput, true);
      }
  }

  /// <summary>
  /// Same as the previous overload without rc; it calls entry point _5.
  /// </summary>
  public virtual OdTvCollidedResult collide(OdTvSelectionSet inputSet, OdTvModelId modelId, out OdTvCollidedResult collidedFromInput, OdTvSelectionOptions.Level level, bool bIntersectionOnly, double tolerance) {
      IntPtr pcollidedFromInput = IntPtr.Zero;
      try
      {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr tmpRet = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_5(swigCPtr, OdTvSelectionSet.getCPtr(inputSet), OdTvModelId.getCPtr(modelId), out pcollidedFromInput, (int)level, bIntersectionOnly, tolerance);
          OdTvCollidedResult ret = null;
          if (IntPtr.Zero != tmpRet)
          {
             if (mt != null)
             {
                mt.AddObject(new OdTvCollidedResult(tmpRet, true));
                ret = new OdTvCollidedResult(tmpRet, false);
             }
             else
             {
                ret = new OdTvCollidedResult(tmpRet, true);
             }
          }
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret;
      }
      finally
      {
          collidedFromInput = new OdTvCollidedResult(pcollidedFromInput, true);
      }
  }

  /// <summary>
  /// Drops tolerance; the ownership rules are unchanged.
  /// </summary>
  public virtual OdTvCollidedResult collide(OdTvSelectionSet inputSet, OdTvModelId modelId, out OdTvCollidedResult collidedFromInput, OdTvSelectionOptions.Level level, bool bIntersectionOnly) {
      IntPtr pcollidedFromInput = IntPtr.Zero;
      try
      {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr tmpRet = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_6(swigCPtr, OdTvSelectionSet.getCPtr(inputSet), OdTvModelId.getCPtr(modelId), out pcollidedFromInput, (int)level, bIntersectionOnly);
          OdTvCollidedResult ret = null;
          if (IntPtr.Zero != tmpRet)
          {
             if (mt != null)
             {
                mt.AddObject(new OdTvCollidedResult(tmpRet, true));
                ret = new OdTvCollidedResult(tmpRet, false);
             }
             else
             {
                ret = new OdTvCollidedResult(tmpRet, true);
             }
          }
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret;
      }
      finally
      {
          collidedFromInput = new OdTvCollidedResult(pcollidedFromInput, true);
      }
  }

  /// <summary>
  /// Keeps only the level among the options.
  /// </summary>
  public virtual OdTvCollidedResult collide(OdTvSelectionSet inputSet, OdTvModelId modelId, out OdTvCollidedResult collidedFromInput, OdTvSelectionOptions.Level level) {
      IntPtr pcollidedFromInput = IntPtr.Zero;
      try
      {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr tmpRet = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_7(swigCPtr, OdTvSelectionSet.getCPtr(inputSet), OdTvModelId.getCPtr(modelId), out pcollidedFromInput, (int)level);
          OdTvCollidedResult ret = null;
          if (IntPtr.Zero != tmpRet)
          {
             if (mt != null)
             {
                mt.AddObject(new OdTvCollidedResult(tmpRet, true));
                ret = new OdTvCollidedResult(tmpRet, false);
             }
             else
             {
                ret = new OdTvCollidedResult(tmpRet, true);
             }
          }
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret;
      }
      finally
      {
          collidedFromInput = new OdTvCollidedResult(pcollidedFromInput, true);
      }
  }

  /// <summary>
  /// Minimal set-against-model form; both result ownership rules still apply.
  /// </summary>
  public virtual OdTvCollidedResult collide(OdTvSelectionSet inputSet, OdTvModelId modelId, out OdTvCollidedResult collidedFromInput) {
      IntPtr pcollidedFromInput = IntPtr.Zero;
      try
      {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr tmpRet = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_8(swigCPtr, OdTvSelectionSet.getCPtr(inputSet), OdTvModelId.getCPtr(modelId), out pcollidedFromInput);
          OdTvCollidedResult ret = null;
          if (IntPtr.Zero != tmpRet)
          {
             if (mt != null)
             {
                mt.AddObject(new OdTvCollidedResult(tmpRet, true));
                ret = new OdTvCollidedResult(tmpRet, false);
             }
             else
             {
                ret = new OdTvCollidedResult(tmpRet, true);
             }
          }
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret;
      }
      finally
      {
          collidedFromInput = new OdTvCollidedResult(pcollidedFromInput, true);
      }
  }

  /// <summary>
  /// Set-against-set variant: collisionWithSet replaces the model id, and the rest mirrors the
  /// set-against-model overloads, including transaction ownership for the return value and an
  /// always-owning collidedFromInput.
  /// </summary>
  public virtual OdTvCollidedResult collide(OdTvSelectionSet inputSet, OdTvSelectionSet collisionWithSet, out OdTvCollidedResult collidedFromInput, OdTvSelectionOptions.Level level, bool bIntersectionOnly, double tolerance, ref OdTvResult rc) {
      IntPtr pcollidedFromInput = IntPtr.Zero;
      try
      {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr tmpRet = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_9(swigCPtr, OdTvSelectionSet.getCPtr(inputSet), OdTvSelectionSet.getCPtr(collisionWithSet), out pcollidedFromInput, (int)level, bIntersectionOnly, tolerance, ref rc);
          OdTvCollidedResult ret = null;
          if (IntPtr.Zero != tmpRet)
          {
             if (mt != null)
             {
                mt.AddObject(new OdTvCollidedResult(tmpRet, true));
                ret = new OdTvCollidedResult(tmpRet, false);
             }
             else
             {
                ret = new OdTvCollidedResult(tmpRet, true);
             }
          }
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret;
      }
      finally
      {
          collidedFromInput = new OdTvCollidedResult(pcollidedFromInput, true);
      }
  }

  /// <summary>
  /// Set-against-set without rc.
  /// </summary>
  public virtual OdTvCollidedResult collide(OdTvSelectionSet inputSet, OdTvSelectionSet collisionWithSet, out OdTvCollidedResult collidedFromInput, OdTvSelectionOptions.Level level, bool bIntersectionOnly, double tolerance) {
      IntPtr pcollidedFromInput = IntPtr.Zero;
      try
      {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr tmpRet = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_10(swigCPtr, OdTvSelectionSet.getCPtr(inputSet), OdTvSelectionSet.getCPtr(collisionWithSet), out pcollidedFromInput, (int)level, bIntersectionOnly, tolerance);
          OdTvCollidedResult ret = null;
          if (IntPtr.Zero != tmpRet)
          {
             if (mt != null)
             {
                mt.AddObject(new OdTvCollidedResult(tmpRet, true));
                ret = new OdTvCollidedResult(tmpRet, false);
             }
             else
             {
                ret = new OdTvCollidedResult(tmpRet, true);
             }
          }
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret;
      }
      finally
      {
          collidedFromInput = new OdTvCollidedResult(pcollidedFromInput, true);
      }
  }

  /// <summary>
  /// Set-against-set without tolerance.
  /// </summary>
  public virtual OdTvCollidedResult collide(OdTvSelectionSet inputSet, OdTvSelectionSet collisionWithSet, out OdTvCollidedResult collidedFromInput, OdTvSelectionOptions.Level level, bool bIntersectionOnly) {
      IntPtr pcollidedFromInput = IntPtr.Zero;
      try
      {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr tmpRet = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_11(swigCPtr, OdTvSelectionSet.getCPtr(inputSet), OdTvSelectionSet.getCPtr(collisionWithSet), out pcollidedFromInput, (int)level, bIntersectionOnly);
          OdTvCollidedResult ret = null;
          if (IntPtr.Zero != tmpRet)
          {
             if (mt != null)
             {
                mt.AddObject(new OdTvCollidedResult(tmpRet, true));
                ret = new OdTvCollidedResult(tmpRet, false);
             }
             else
             {
                ret = new OdTvCollidedResult(tmpRet, true);
             }
          }
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret;
      }
      finally
      {
          collidedFromInput = new OdTvCollidedResult(pcollidedFromInput, true);
      }
  }

  /// <summary>
  /// Set-against-set with only the level.
  /// </summary>
  public virtual OdTvCollidedResult collide(OdTvSelectionSet inputSet, OdTvSelectionSet collisionWithSet, out OdTvCollidedResult collidedFromInput, OdTvSelectionOptions.Level level) {
      IntPtr pcollidedFromInput = IntPtr.Zero;
      try
      {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr tmpRet = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_12(swigCPtr, OdTvSelectionSet.getCPtr(inputSet), OdTvSelectionSet.getCPtr(collisionWithSet), out pcollidedFromInput, (int)level);
          OdTvCollidedResult ret = null;
          if (IntPtr.Zero != tmpRet)
          {
             if (mt != null)
             {
                mt.AddObject(new OdTvCollidedResult(tmpRet, true));
                ret = new OdTvCollidedResult(tmpRet, false);
             }
             else
             {
                ret = new OdTvCollidedResult(tmpRet, true);
             }
          }
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret;
      }
      finally
      {
          collidedFromInput = new OdTvCollidedResult(pcollidedFromInput, true);
      }
  }

  /// <summary>
  /// Minimal set-against-set form.
  /// </summary>
  public virtual OdTvCollidedResult collide(OdTvSelectionSet inputSet, OdTvSelectionSet collisionWithSet, out OdTvCollidedResult collidedFromInput) {
      IntPtr pcollidedFromInput = IntPtr.Zero;
      try
      {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr tmpRet = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_13(swigCPtr, OdTvSelectionSet.getCPtr(inputSet), OdTvSelectionSet.getCPtr(collisionWithSet), out pcollidedFromInput);
          OdTvCollidedResult ret = null;
          if (IntPtr.Zero != tmpRet)
          {
             if (mt != null)
             {
                mt.AddObject(new OdTvCollidedResult(tmpRet, true));
                ret = new OdTvCollidedResult(tmpRet, false);
             }
             else
             {
                ret = new OdTvCollidedResult(tmpRet, true);
             }
          }
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret;
      }
      finally
      {
          collidedFromInput = new OdTvCollidedResult(pcollidedFromInput, true);
      }
  }

  /// <summary>
  /// Writes into a caller-supplied OdTvCollidedPairResult through its pointer. No wrappers are
  /// created, so the memory transaction plays no part; options goes by pointer and null is sent as
  /// a null pointer.
  /// </summary>
  public virtual OdTvResult collide(OdTvModelId modelId, OdTvCollidedPairResult result, OdTvCollisionOptions options) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_14(swigCPtr, OdTvModelId.getCPtr(modelId), OdTvCollidedPairResult.getCPtr(result), OdTvCollisionOptions.getCPtr(options));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Same as the previous overload without options.
  /// </summary>
  public virtual OdTvResult collide(OdTvModelId modelId, OdTvCollidedPairResult result) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_15(swigCPtr, OdTvModelId.getCPtr(modelId), OdTvCollidedPairResult.getCPtr(result));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Pair-result form for two selection sets, with options.
  /// </summary>
  public virtual OdTvResult collide(OdTvSelectionSet inputSet, OdTvSelectionSet collisionWithSet, OdTvCollidedPairResult result, OdTvCollisionOptions options) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_16(swigCPtr, OdTvSelectionSet.getCPtr(inputSet), OdTvSelectionSet.getCPtr(collisionWithSet), OdTvCollidedPairResult.getCPtr(result), OdTvCollisionOptions.getCPtr(options));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Pair-result form for two sets without options.
  /// </summary>
  public virtual OdTvResult collide(OdTvSelectionSet inputSet, OdTvSelectionSet collisionWithSet, OdTvCollidedPairResult result) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_17(swigCPtr, OdTvSelectionSet.getCPtr(inputSet), OdTvSelectionSet.getCPtr(collisionWithSet), OdTvCollidedPairResult.getCPtr(result));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Pair-result form for a set against a model, with options.
  /// </summary>
  public virtual OdTvResult collide(OdTvSelectionSet inputSet, OdTvModelId modelId, OdTvCollidedPairResult result, OdTvCollisionOptions options) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_18(swigCPtr, OdTvSelectionSet.getCPtr(inputSet), OdTvModelId.getCPtr(modelId), OdTvCollidedPairResult.getCPtr(result), OdTvCollisionOptions.getCPtr(options));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Pair-result form for a set against a model, without options.
  /// </summary>
  public virtual OdTvResult collide(OdTvSelectionSet inputSet, OdTvModelId modelId, OdTvCollidedPairResult result) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_collide__SWIG_19(swigCPtr, OdTvSelectionSet.getCPtr(inputSet), OdTvModelId.getCPtr(modelId), OdTvCollidedPairResult.getCPtr(result));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// id and path go by pointer; bDoIt is forwarded as given, so the same method both sets and
  /// clears highlighting depending on that flag.
  /// </summary>
  public virtual OdTvResult highlight(OdTvEntityId id, OdTvSubItemPath path, bool bDoIt) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_highlight__SWIG_0(swigCPtr, OdTvEntityId.getCPtr(id), OdTvSubItemPath.getCPtr(path), bDoIt);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Form without the bDoIt flag; it calls its own entry point, so what the flag is then taken to
  /// be is decided natively.
  /// </summary>
  public virtual OdTvResult highlight(OdTvEntityId id, OdTvSubItemPath path) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_highlight__SWIG_1(swigCPtr, OdTvEntityId.getCPtr(id), OdTvSubItemPath.getCPtr(path));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The 3D point goes by pointer and the native bool is returned; rc carries the status.
  /// </summary>
  public virtual bool isPointVisibleInView(Teigha.Core.OdGePoint3d pt, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_isPointVisibleInView__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt), ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of isPointVisibleInView.
  /// </summary>
  public virtual bool isPointVisibleInView(Teigha.Core.OdGePoint3d pt) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_isPointVisibleInView__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a 2D screen point rather than a world point, and otherwise follows the same bool-plus-rc
  /// pattern.
  /// </summary>
  public virtual bool pointInView(Teigha.Core.OdGePoint2d screenPoint, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_pointInView__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(screenPoint), ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of pointInView.
  /// </summary>
  public virtual bool pointInView(Teigha.Core.OdGePoint2d screenPoint) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_pointInView__SWIG_1(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(screenPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// pixelDensity goes by pointer, so the native call can write its result into the caller's point;
  /// bUsePerspective is forwarded as a bool.
  /// </summary>
  public virtual OdTvResult getNumPixelsInUnitSquare(Teigha.Core.OdGePoint3d point, Teigha.Core.OdGePoint2d pixelDensity, bool bUsePerspective) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_getNumPixelsInUnitSquare__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(point), Teigha.Core.OdGePoint2d.getCPtr(pixelDensity), bUsePerspective);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Same as the previous overload without the perspective flag.
  /// </summary>
  public virtual OdTvResult getNumPixelsInUnitSquare(Teigha.Core.OdGePoint3d point, Teigha.Core.OdGePoint2d pixelDensity) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_getNumPixelsInUnitSquare__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(point), Teigha.Core.OdGePoint2d.getCPtr(pixelDensity));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// LineWeightMode is cast to int, so kIndexed is sent as 2.
  /// </summary>
  public virtual OdTvResult setLineWeightMode(OdTvGsView.LineWeightMode lwMode) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setLineWeightMode(swigCPtr, (int)lwMode);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The native int is cast back to LineWeightMode without range checking.
  /// </summary>
  public virtual OdTvGsView.LineWeightMode getLineWeightMode(ref OdTvResult rc) {
    OdTvGsView.LineWeightMode ret = (OdTvGsView.LineWeightMode)TV_GlobalsPINVOKE.OdTvGsView_getLineWeightMode__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getLineWeightMode.
  /// </summary>
  public virtual OdTvGsView.LineWeightMode getLineWeightMode() {
    OdTvGsView.LineWeightMode ret = (OdTvGsView.LineWeightMode)TV_GlobalsPINVOKE.OdTvGsView_getLineWeightMode__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the scale as a double unchanged.
  /// </summary>
  public virtual OdTvResult setLineWeightScale(double dScale) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setLineWeightScale(swigCPtr, dScale);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the scale as a plain double; rc carries the status.
  /// </summary>
  public virtual double getLineWeightScale(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvGsView_getLineWeightScale__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getLineWeightScale.
  /// </summary>
  public virtual double getLineWeightScale() {
    double ret = TV_GlobalsPINVOKE.OdTvGsView_getLineWeightScale__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies the byte array into unmanaged memory with Helpers.MarshalbyteFixedArray, then passes
  /// that pointer. The finally block frees it even if a pending exception is thrown.
  /// </summary>
  public virtual OdTvResult setLineWeightEnum(byte[] numLineweights) {
    IntPtr butenum = Teigha.Core.Helpers.MarshalbyteFixedArray(numLineweights);
    try{
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setLineWeightEnum(swigCPtr, butenum);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
    }
      finally
      {
        Marshal.FreeCoTaskMem(butenum);
      }
  }

  /// <summary>
  /// No arguments besides the view; the result is only a status code.
  /// </summary>
  public virtual OdTvResult regen() {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_regen(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// bEnable and the lighting type, cast to int, are sent together, so kUserDefined is sent as 3.
  /// </summary>
  public virtual OdTvResult enableDefaultLighting(bool bEnable, OdTvGsView.DefaultLightingType lightType) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_enableDefaultLighting__SWIG_0(swigCPtr, bEnable, (int)lightType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Enable-only form; the type is left to the native entry point.
  /// </summary>
  public virtual OdTvResult enableDefaultLighting(bool bEnable) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_enableDefaultLighting__SWIG_1(swigCPtr, bEnable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the native bool, with rc carrying the status.
  /// </summary>
  public virtual bool defaultLightingEnabled(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_defaultLightingEnabled__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of defaultLightingEnabled.
  /// </summary>
  public virtual bool defaultLightingEnabled() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_defaultLightingEnabled__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The int result is cast to DefaultLightingType without validation.
  /// </summary>
  public virtual OdTvGsView.DefaultLightingType defaultLightingType(ref OdTvResult rc) {
    OdTvGsView.DefaultLightingType ret = (OdTvGsView.DefaultLightingType)TV_GlobalsPINVOKE.OdTvGsView_defaultLightingType__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of defaultLightingType.
  /// </summary>
  public virtual OdTvGsView.DefaultLightingType defaultLightingType() {
    OdTvGsView.DefaultLightingType ret = (OdTvGsView.DefaultLightingType)TV_GlobalsPINVOKE.OdTvGsView_defaultLightingType__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The colour definition goes by pointer.
  /// </summary>
  public virtual OdTvResult setAmbientLightColor(OdTvColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setAmbientLightColor(swigCPtr, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns a new owning OdTvColorDef; each call gives a separate wrapper.
  /// </summary>
  public virtual OdTvColorDef getAmbientLightColor(ref OdTvResult rc) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsView_getAmbientLightColor__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getAmbientLightColor.
  /// </summary>
  public virtual OdTvColorDef getAmbientLightColor() {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsView_getAmbientLightColor__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning OdGeVector3d.
  /// </summary>
  public virtual Teigha.Core.OdGeVector3d userDefinedLightDirection(ref OdTvResult rc) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvGsView_userDefinedLightDirection__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of userDefinedLightDirection.
  /// </summary>
  public virtual Teigha.Core.OdGeVector3d userDefinedLightDirection() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvGsView_userDefinedLightDirection__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The direction vector goes by pointer, so null is sent as a null pointer.
  /// </summary>
  public virtual OdTvResult setUserDefinedLightDirection(Teigha.Core.OdGeVector3d lightDirection) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setUserDefinedLightDirection(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(lightDirection));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Plain double result; rc carries the status.
  /// </summary>
  public virtual double defaultLightingIntensity(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvGsView_defaultLightingIntensity__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of defaultLightingIntensity.
  /// </summary>
  public virtual double defaultLightingIntensity() {
    double ret = TV_GlobalsPINVOKE.OdTvGsView_defaultLightingIntensity__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the intensity as a double unchanged, with no clamping here.
  /// </summary>
  public virtual OdTvResult setDefaultLightingIntensity(double dIntensity) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setDefaultLightingIntensity(swigCPtr, dIntensity);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns a new owning OdTvColorDef.
  /// </summary>
  public virtual OdTvColorDef defaultLightingColor(ref OdTvResult rc) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsView_defaultLightingColor__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of defaultLightingColor.
  /// </summary>
  public virtual OdTvColorDef defaultLightingColor() {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsView_defaultLightingColor__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The colour definition goes by pointer.
  /// </summary>
  public virtual OdTvResult setDefaultLightingColor(OdTvColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setDefaultLightingColor(swigCPtr, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the native bool, with rc carrying the status.
  /// </summary>
  public virtual bool getNeedSaveInFile(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getNeedSaveInFile__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getNeedSaveInFile.
  /// </summary>
  public virtual bool getNeedSaveInFile() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getNeedSaveInFile__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the bool flag and returns the status code.
  /// </summary>
  public virtual OdTvResult setActive(bool bIsActive) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setActive(swigCPtr, bIsActive);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the native bool; rc carries the status.
  /// </summary>
  public virtual bool getActive(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getActive__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getActive.
  /// </summary>
  public virtual bool getActive() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getActive__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// color and width are sent as raw uint values; this wrapper applies no colour encoding.
  /// </summary>
  public virtual OdTvResult setBorderProperties(uint color, uint width) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setBorderProperties(swigCPtr, color, width);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Both values come back through out parameters, and the return value is only the status code.
  /// </summary>
  public virtual OdTvResult getBorderProperties(out uint color, out uint width) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_getBorderProperties(swigCPtr, out color, out width);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Forwards the visibility flag.
  /// </summary>
  public virtual OdTvResult setBorderVisibility(bool bVisible) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setBorderVisibility(swigCPtr, bVisible);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the native bool; rc carries the status.
  /// </summary>
  public virtual bool getBorderVisibility(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getBorderVisibility__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getBorderVisibility.
  /// </summary>
  public virtual bool getBorderVisibility() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getBorderVisibility__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// numVertices and vertices are passed as raw native pointers and nothing here checks them
  /// against numContours, so the caller must supply storage that matches the contour count; bWCS is
  /// forwarded as a bool.
  /// </summary>
  public virtual OdTvResult setClipRegion(uint numContours, SWIGTYPE_p_OdUInt32 numVertices, Teigha.Core.OdGePoint2d vertices, bool bWCS) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setClipRegion__SWIG_0(swigCPtr, numContours, SWIGTYPE_p_OdUInt32.getCPtr(numVertices), Teigha.Core.OdGePoint2d.getCPtr(vertices), bWCS);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Same as the previous overload without bWCS.
  /// </summary>
  public virtual OdTvResult setClipRegion(uint numContours, SWIGTYPE_p_OdUInt32 numVertices, Teigha.Core.OdGePoint2d vertices) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setClipRegion__SWIG_1(swigCPtr, numContours, SWIGTYPE_p_OdUInt32.getCPtr(numVertices), Teigha.Core.OdGePoint2d.getCPtr(vertices));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// counts is sent as a raw IntPtr from its handle, and vertices as a HandleRef; both are filled
  /// in place, and bWCS comes back as an out bool.
  /// </summary>
  public virtual OdTvResult getClipRegion(Teigha.Core.OdUInt32Array counts, OdTvPoint2dArray vertices, out bool bWCS) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_getClipRegion(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(counts).Handle, OdTvPoint2dArray.getCPtr(vertices), out bWCS);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// No arguments besides the view; returns the status code.
  /// </summary>
  public virtual OdTvResult removeClipRegion() {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_removeClipRegion(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The string is handed to the P/Invoke declaration, which handles its marshalling.
  /// </summary>
  public virtual OdTvResult setName(string sName) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setName(swigCPtr, sName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The string is returned as marshalled by the P/Invoke declaration; rc carries the status.
  /// </summary>
  public virtual string getName(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvGsView_getName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getName.
  /// </summary>
  public virtual string getName() {
    string ret = TV_GlobalsPINVOKE.OdTvGsView_getName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The other view's id goes by pointer.
  /// </summary>
  public virtual OdTvResult addSibling(OdTvGsViewId id) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_addSibling(swigCPtr, OdTvGsViewId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Counterpart of addSibling with the same marshalling.
  /// </summary>
  public virtual OdTvResult removeSibling(OdTvGsViewId id) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_removeSibling(swigCPtr, OdTvGsViewId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns a new owning OdTvGsViewId.
  /// </summary>
  public virtual OdTvGsViewId getSiblingOwner(ref OdTvResult rc) {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsView_getSiblingOwner__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getSiblingOwner.
  /// </summary>
  public virtual OdTvGsViewId getSiblingOwner() {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsView_getSiblingOwner__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the target view id and a ViewportObjectInfo record, both by pointer; the record is built
  /// with the nested class below.
  /// </summary>
  public virtual OdTvResult addViewportObject(OdTvGsViewId id, OdTvGsView.ViewportObjectInfo viewportInfo) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_addViewportObject(swigCPtr, OdTvGsViewId.getCPtr(id), OdTvGsView.ViewportObjectInfo.getCPtr(viewportInfo));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns a new owning OdTvGsViewId.
  /// </summary>
  public virtual OdTvGsViewId getViewportObjectOwner(ref OdTvResult rc) {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsView_getViewportObjectOwner__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getViewportObjectOwner.
  /// </summary>
  public virtual OdTvGsViewId getViewportObjectOwner() {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsView_getViewportObjectOwner__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the flag and returns the status code.
  /// </summary>
  public virtual OdTvResult set2dMode(bool b2dEnable) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_set2dMode(swigCPtr, b2dEnable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the native bool; rc carries the status.
  /// </summary>
  public virtual bool get2dMode(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_get2dMode__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of get2dMode.
  /// </summary>
  public virtual bool get2dMode() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_get2dMode__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The visual style id goes by pointer.
  /// </summary>
  public virtual OdTvResult setVisualStyle(OdTvVisualStyleId id) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setVisualStyle(swigCPtr, OdTvVisualStyleId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns a new owning OdTvVisualStyleId.
  /// </summary>
  public virtual OdTvVisualStyleId getVisualStyle(ref OdTvResult rc) {
    OdTvVisualStyleId ret = new OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvGsView_getVisualStyle__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getVisualStyle.
  /// </summary>
  public virtual OdTvVisualStyleId getVisualStyle() {
    OdTvVisualStyleId ret = new OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvGsView_getVisualStyle__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The layer id goes by pointer; unhideLayer and unhideAllLayers reverse it.
  /// </summary>
  public virtual OdTvResult hideLayer(OdTvLayerId id) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_hideLayer(swigCPtr, OdTvLayerId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Counterpart of hideLayer.
  /// </summary>
  public virtual OdTvResult unhideLayer(OdTvLayerId id) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_unhideLayer(swigCPtr, OdTvLayerId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Clears all hidden layers in one call.
  /// </summary>
  public virtual OdTvResult unhideAllLayers() {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_unhideAllLayers(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the native bool for one layer; rc carries the status.
  /// </summary>
  public virtual bool isLayerHidden(OdTvLayerId id, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_isLayerHidden__SWIG_0(swigCPtr, OdTvLayerId.getCPtr(id), ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of isLayerHidden.
  /// </summary>
  public virtual bool isLayerHidden(OdTvLayerId id) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_isLayerHidden__SWIG_1(swigCPtr, OdTvLayerId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike most getters here, the array wrapper is created with ownership false, so disposing it
  /// leaves the native array in place.
  /// </summary>
  public virtual OdTvLayerIdsArray getHiddenLayers(ref OdTvResult rc) {
    OdTvLayerIdsArray ret = new OdTvLayerIdsArray(TV_GlobalsPINVOKE.OdTvGsView_getHiddenLayers__SWIG_0(swigCPtr, ref rc), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form, also with a non-owning array wrapper.
  /// </summary>
  public virtual OdTvLayerIdsArray getHiddenLayers() {
    OdTvLayerIdsArray ret = new OdTvLayerIdsArray(TV_GlobalsPINVOKE.OdTvGsView_getHiddenLayers__SWIG_1(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the enable flag and distance together.
  /// </summary>
  public virtual OdTvResult setFrontClip(bool bEnable, double frontClip) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setFrontClip__SWIG_0(swigCPtr, bEnable, frontClip);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Flag-only form; the distance is left to the native entry point.
  /// </summary>
  public virtual OdTvResult setFrontClip(bool bEnable) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setFrontClip__SWIG_1(swigCPtr, bEnable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The distance comes back through an out double, and the bool return is separate from the status
  /// in rc.
  /// </summary>
  public virtual bool getFrontClip(out double frontClip, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getFrontClip__SWIG_0(swigCPtr, out frontClip, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getFrontClip.
  /// </summary>
  public virtual bool getFrontClip(out double frontClip) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getFrontClip__SWIG_1(swigCPtr, out frontClip);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Back-clip counterpart of setFrontClip.
  /// </summary>
  public virtual OdTvResult setBackClip(bool bEnable, double backClip) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setBackClip__SWIG_0(swigCPtr, bEnable, backClip);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Flag-only form of setBackClip.
  /// </summary>
  public virtual OdTvResult setBackClip(bool bEnable) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setBackClip__SWIG_1(swigCPtr, bEnable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The distance comes back through an out double.
  /// </summary>
  public virtual bool getBackClip(out double backClip, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getBackClip__SWIG_0(swigCPtr, out backClip, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getBackClip.
  /// </summary>
  public virtual bool getBackClip(out double backClip) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getBackClip__SWIG_1(swigCPtr, out backClip);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The background id goes by pointer.
  /// </summary>
  public virtual OdTvResult setBackground(OdTvGsViewBackgroundId backgroundId) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setBackground(swigCPtr, OdTvGsViewBackgroundId.getCPtr(backgroundId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns a new owning OdTvGsViewBackgroundId.
  /// </summary>
  public virtual OdTvGsViewBackgroundId getBackground(ref OdTvResult rc) {
    OdTvGsViewBackgroundId ret = new OdTvGsViewBackgroundId(TV_GlobalsPINVOKE.OdTvGsView_getBackground__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getBackground.
  /// </summary>
  public virtual OdTvGsViewBackgroundId getBackground() {
    OdTvGsViewBackgroundId ret = new OdTvGsViewBackgroundId(TV_GlobalsPINVOKE.OdTvGsView_getBackground__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The rate is passed as a double in hertz, as the parameter name states; endInteractivity is the
  /// matching call.
  /// </summary>
  public virtual OdTvResult beginInteractivity(double frameRateInHz) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_beginInteractivity(swigCPtr, frameRateInHz);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the native bool; rc carries the status.
  /// </summary>
  public virtual bool isInInteractivity(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_isInInteractivity__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of isInInteractivity.
  /// </summary>
  public virtual bool isInInteractivity() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_isInInteractivity__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the rate as a plain double.
  /// </summary>
  public virtual double getInteractivityFrameRate(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvGsView_getInteractivityFrameRate__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getInteractivityFrameRate.
  /// </summary>
  public virtual double getInteractivityFrameRate() {
    double ret = TV_GlobalsPINVOKE.OdTvGsView_getInteractivityFrameRate__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counterpart of beginInteractivity.
  /// </summary>
  public virtual OdTvResult endInteractivity() {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_endInteractivity(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Fills the caller's bounding block in place and returns the native bool.
  /// </summary>
  public virtual bool getLastViewExtents(Teigha.Core.OdGeBoundBlock3d extents, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getLastViewExtents__SWIG_0(swigCPtr, Teigha.Core.OdGeBoundBlock3d.getCPtr(extents), ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getLastViewExtents.
  /// </summary>
  public virtual bool getLastViewExtents(Teigha.Core.OdGeBoundBlock3d extents) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getLastViewExtents__SWIG_1(swigCPtr, Teigha.Core.OdGeBoundBlock3d.getCPtr(extents));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The plane goes by pointer; the other cutting-plane methods address planes by a uint idPlane.
  /// </summary>
  public virtual OdTvResult addCuttingPlane(Teigha.Core.OdGePlane plane) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_addCuttingPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The plane object is filled in place through its pointer for the given idPlane.
  /// </summary>
  public virtual OdTvResult getCuttingPlane(uint idPlane, Teigha.Core.OdGePlane plane) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_getCuttingPlane(swigCPtr, idPlane, Teigha.Core.OdGePlane.getCPtr(plane));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Sends a replacement plane for idPlane by pointer.
  /// </summary>
  public virtual OdTvResult updateCuttingPlane(uint idPlane, Teigha.Core.OdGePlane plane) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_updateCuttingPlane(swigCPtr, idPlane, Teigha.Core.OdGePlane.getCPtr(plane));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the count as a uint.
  /// </summary>
  public virtual uint numCuttingPlanes(ref OdTvResult rc) {
    uint ret = TV_GlobalsPINVOKE.OdTvGsView_numCuttingPlanes__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of numCuttingPlanes.
  /// </summary>
  public virtual uint numCuttingPlanes() {
    uint ret = TV_GlobalsPINVOKE.OdTvGsView_numCuttingPlanes__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes a single plane by idPlane.
  /// </summary>
  public virtual OdTvResult removeCuttingPlane(uint idPlane) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_removeCuttingPlane(swigCPtr, idPlane);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Removes all cutting planes in one call.
  /// </summary>
  public virtual OdTvResult removeCuttingPlanes() {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_removeCuttingPlanes(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The fill colour is a raw uint, passed unchanged.
  /// </summary>
  public virtual OdTvResult setEnableCuttingPlaneFill(bool bEnable, uint color) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setEnableCuttingPlaneFill__SWIG_0(swigCPtr, bEnable, color);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Flag-only form; the colour is left to the native entry point.
  /// </summary>
  public virtual OdTvResult setEnableCuttingPlaneFill(bool bEnable) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setEnableCuttingPlaneFill__SWIG_1(swigCPtr, bEnable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The colour comes back through an out uint.
  /// </summary>
  public virtual bool getCuttingPlaneFillEnabled(out uint color, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getCuttingPlaneFillEnabled__SWIG_0(swigCPtr, out color, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getCuttingPlaneFillEnabled.
  /// </summary>
  public virtual bool getCuttingPlaneFillEnabled(out uint color) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getCuttingPlaneFillEnabled__SWIG_1(swigCPtr, out color);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// fillStyle is cast to int, so kDiamonds is sent as 3; color is a raw uint.
  /// </summary>
  public virtual OdTvResult setCuttingPlaneFillPatternEnabled(bool bEnable, OdTvGsView.CuttingPlaneFillStyle fillStyle, uint color) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setCuttingPlaneFillPatternEnabled__SWIG_0(swigCPtr, bEnable, (int)fillStyle, color);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Same as the previous overload without the colour.
  /// </summary>
  public virtual OdTvResult setCuttingPlaneFillPatternEnabled(bool bEnable, OdTvGsView.CuttingPlaneFillStyle fillStyle) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setCuttingPlaneFillPatternEnabled__SWIG_1(swigCPtr, bEnable, (int)fillStyle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// fillStyle is a ref parameter, so it must be initialised before the call and is read and
  /// written as the enum's underlying int; color comes back through out.
  /// </summary>
  public virtual bool getCuttingPlaneFillPatternEnabled(ref OdTvGsView.CuttingPlaneFillStyle fillStyle, out uint color, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getCuttingPlaneFillPatternEnabled__SWIG_0(swigCPtr, ref fillStyle, out color, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getCuttingPlaneFillPatternEnabled.
  /// </summary>
  public virtual bool getCuttingPlaneFillPatternEnabled(ref OdTvGsView.CuttingPlaneFillStyle fillStyle, out uint color) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsView_getCuttingPlaneFillPatternEnabled__SWIG_1(swigCPtr, ref fillStyle, out color);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the file path string and region; the image itself is not returned to managed code, only
  /// the status code.
  /// </summary>
  public virtual OdTvResult getSnapShot(string imagePath, OdTvDCRect region) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_getSnapShot__SWIG_0(swigCPtr, imagePath, OdTvDCRect.getCPtr(region));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the image in memory. The wrapper is built through
  /// Helpers.odrxCreateObjectInternalUniversal for OdGiRasterImage, with the same split as select:
  /// an owning copy goes to an active transaction and the caller gets a non-owning one.
  /// </summary>
  public virtual Teigha.Core.OdGiRasterImage getSnapShot(OdTvDCRect region, ref OdTvResult rc) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr tmpRet = TV_GlobalsPINVOKE.OdTvGsView_getSnapShot__SWIG_1(swigCPtr, OdTvDCRect.getCPtr(region), ref rc);
      Teigha.Core.OdGiRasterImage ret = null;
      if (mt != null)
      {
          mt.AddObject((Teigha.Core.OdGiRasterImage)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdGiRasterImage), tmpRet, true));
          ret = (Teigha.Core.OdGiRasterImage)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdGiRasterImage), tmpRet, false);
      }
      else
      {
          ret = (Teigha.Core.OdGiRasterImage)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdGiRasterImage), tmpRet, true);
      }
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form with the same wrapper construction and ownership split.
  /// </summary>
  public virtual Teigha.Core.OdGiRasterImage getSnapShot(OdTvDCRect region) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr tmpRet = TV_GlobalsPINVOKE.OdTvGsView_getSnapShot__SWIG_2(swigCPtr, OdTvDCRect.getCPtr(region));
      Teigha.Core.OdGiRasterImage ret = null;
      if (mt != null)
      {
          mt.AddObject((Teigha.Core.OdGiRasterImage)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdGiRasterImage), tmpRet, true));
          ret = (Teigha.Core.OdGiRasterImage)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdGiRasterImage), tmpRet, false);
      }
      else
      {
          ret = (Teigha.Core.OdGiRasterImage)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdGiRasterImage), tmpRet, true);
      }
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overrule is a raw uint, passed unchanged.
  /// </summary>
  public virtual OdTvResult setAntiAliasingOverrule(uint overrule) {
    int ret = TV_GlobalsPINVOKE.OdTvGsView_setAntiAliasingOverrule(swigCPtr, overrule);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the raw uint; rc carries the status.
  /// </summary>
  public virtual uint getAntiAliasingOverrule(ref OdTvResult rc) {
    uint ret = TV_GlobalsPINVOKE.OdTvGsView_getAntiAliasingOverrule__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free form of getAntiAliasingOverrule.
  /// </summary>
  public virtual uint getAntiAliasingOverrule() {
    uint ret = TV_GlobalsPINVOKE.OdTvGsView_getAntiAliasingOverrule__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Alias that calls the virtual defaultLightingType, so an override in a derived class also
  /// changes what this alias returns.
  /// </summary>
  public virtual OdTvGsView.DefaultLightingType vb_defaultLightingType(ref OdTvResult rc) {
    return  defaultLightingType(ref rc);
 }

  /// <summary>
  /// Alias for the status-free defaultLightingType.
  /// </summary>
  public virtual OdTvGsView.DefaultLightingType vb_defaultLightingType() {
    return  defaultLightingType();
 }

  /// <summary>
  /// Alias for device; it returns the same owning wrapper that device builds.
  /// </summary>
  public virtual OdTvGsDeviceId vb_device(ref OdTvResult rc) {
    return  device(ref rc);
 }

  /// <summary>
  /// Alias for the status-free device.
  /// </summary>
  public virtual OdTvGsDeviceId vb_device() {
    return  device();
 }

  /// <summary>
  /// Alias for mode; it forwards to the virtual method.
  /// </summary>
  public virtual OdTvGsView.RenderMode vb_mode(ref OdTvResult rc) {
    return  mode(ref rc);
 }

  /// <summary>
  /// Alias for the status-free mode.
  /// </summary>
  public virtual OdTvGsView.RenderMode vb_mode() {
    return  mode();
 }

  /// <summary>
  /// Alias for position, returning its owning point wrapper.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d vb_position(ref OdTvResult rc) {
    return  position(ref rc);
 }

  /// <summary>
  /// Alias for the status-free position.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d vb_position() {
    return  position();
 }

  /// <summary>
  /// Alias for target.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d vb_target(ref OdTvResult rc) {
    return  target(ref rc);
 }

  /// <summary>
  /// Alias for the status-free target.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d vb_target() {
    return  target();
 }

    /// <summary>
    /// Pointer to the native view in this class's own type, used by every call here; the base holds
    /// the upcast form separately. Dispose replaces it with a zero handle.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Per-instance lock object, so it only serialises Dispose calls on this one wrapper.
    /// </summary>
    private object locker = new object();

    /// <summary>
    /// Proxy for a native record holding two WCS corner points and contour data, passed to
    /// addViewportObject. It has no base class and tracks ownership itself with its own flag and
    /// lock.
    /// </summary>
    public class ViewportObjectInfo : IDisposable {
      private HandleRef swigCPtr;
      /// <summary>
      /// True when this wrapper must delete the native record; Dispose clears it before deleting.
      /// </summary>
      protected bool swigCMemOwn;
      private object locker = new object();

      /// <summary>
      /// Wraps an existing native record; cMemoryOwn decides whether Dispose deletes it.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public ViewportObjectInfo(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }

      /// <summary>
      /// Null maps to a zero handle, so addViewportObject(id, null) sends a null pointer.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public static HandleRef getCPtr(OdTvGsView.ViewportObjectInfo obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      /// <summary>
      /// Runs only if Dispose was not called, and then releases an owned record.
      /// </summary>
      ~ViewportObjectInfo() {
        Dispose();
      }

      /// <summary>
      /// Same release scheme as the outer class: test, lock, retest, delete once, then zero the
      /// handle. There is no base class to call afterwards.
      /// </summary>
      public virtual void Dispose() {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            lock(locker) {
              if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                swigCMemOwn = false;
                TV_GlobalsPINVOKE.delete_OdTvGsView_ViewportObjectInfo(swigCPtr);
              }
            }
            swigCMemOwn = false;
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }

      /// <summary>
      /// The setter hands the point's pointer to the native setter. The getter wraps the returned
      /// member pointer without ownership, or gives null for a zero pointer, so the returned point
      /// relies on this record staying alive.
      /// </summary>
      public Teigha.Core.OdGePoint2d m_wcsLowerLeft {
        set {
          TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_wcsLowerLeft_set(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        } 
        get {
          IntPtr cPtr = TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_wcsLowerLeft_get(swigCPtr);
          Teigha.Core.OdGePoint2d ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdGePoint2d(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Same pattern as m_wcsLowerLeft for the upper corner, including the non-owning getter and
      /// null on a zero pointer.
      /// </summary>
      public Teigha.Core.OdGePoint2d m_wcsUpperRight {
        set {
          TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_wcsUpperRight_set(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        } 
        get {
          IntPtr cPtr = TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_wcsUpperRight_get(swigCPtr);
          Teigha.Core.OdGePoint2d ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdGePoint2d(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// The setter sends the array as a raw IntPtr from its handle. The getter wraps the result
      /// without ownership and, unlike the point properties, makes no zero-pointer test before
      /// wrapping.
      /// </summary>
      public Teigha.Core.OdUInt32Array m_numPtsInContours {
        set {
          TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_numPtsInContours_set(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(value).Handle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        } 
        get {
          Teigha.Core.OdUInt32Array ret = new Teigha.Core.OdUInt32Array(TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_numPtsInContours_get(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// The setter sends the point array by HandleRef; the getter returns a non-owning wrapper, or
      /// null for a zero pointer.
      /// </summary>
      public OdTvPoint2dArray m_wcsCountoursPts {
        set {
          TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_wcsCountoursPts_set(swigCPtr, OdTvPoint2dArray.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        } 
        get {
          IntPtr cPtr = TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_wcsCountoursPts_get(swigCPtr);
          OdTvPoint2dArray ret = (cPtr == IntPtr.Zero) ? null : new OdTvPoint2dArray(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Allocates a new native record and owns it, so Dispose or the finalizer deletes it; a
      /// pending exception from the allocation is rethrown after the wrapper is set up.
      /// </summary>
      public ViewportObjectInfo() : this(TV_GlobalsPINVOKE.new_OdTvGsView_ViewportObjectInfo(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      }

    }

  /// <summary>
  /// Values 0 to 8 are exchanged as ints by the cutting-plane fill pattern methods, so renumbering
  /// a member changes what native code receives.
  /// </summary>
  public enum CuttingPlaneFillStyle {
    kSolid = 0,
    kCheckerboard = 1,
    kCrosshatch = 2,
    kDiamonds = 3,
    kHorizontalBars = 4,
    kSlantLeft = 5,
    kSlantRight = 6,
    kSquareDots = 7,
    kVerticalBars = 8
  }

  /// <summary>
  /// Sent as an int by enableDefaultLighting and cast back from int by defaultLightingType;
  /// kOneLight is 0 and kUserDefined is 3.
  /// </summary>
  public enum DefaultLightingType {
    kOneLight = 0,
    kTwoLights = 1,
    kBackLight = 2,
    kUserDefined = 3
  }

  /// <summary>
  /// Exchanged as an int by setLineWeightMode and getLineWeightMode; the values run from 0 to 2.
  /// </summary>
  public enum LineWeightMode {
    kDeviceFixed = 0,
    kWorldFixed = 1,
    kIndexed = 2
  }

  /// <summary>
  /// Cast to int in setView, so kParallel is sent as 0 and kPerspective as 1.
  /// </summary>
  public enum Projection {
    kParallel = 0,
    kPerspective = 1
  }

  /// <summary>
  /// Exchanged as an int by setMode and mode; the numbers must stay aligned with the native codes,
  /// from k2DOptimized at 0 to kNone at 7.
  /// </summary>
  public enum RenderMode {
    k2DOptimized = 0,
    kWireframe = 1,
    kHiddenLine = 2,
    kFlatShaded = 3,
    kGouraudShaded = 4,
    kFlatShadedWithWireframe = 5,
    kGouraudShadedWithWireframe = 6,
    kNone = 7
  }
}

}

/*
 * Wraps a native path that locates a sub-item through an array of entity ids, an array of
 * geometry-data ids and one OdTvSubGeometryId. It can be built empty or from those three parts,
 * copied into with Assign, and compared with IsEqual. Its accessors return wrappers over native
 * members without ownership, so those wrappers never free memory this path holds.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvSubItemPath : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvSubItemPath(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvSubItemPath obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvSubItemPath() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared under the lock before the native delete, so a path is freed at
  /// most once even if Dispose and the finalizer both run.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvSubItemPath(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  public OdTvSubItemPath() : this(TV_GlobalsPINVOKE.new_OdTvSubItemPath__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each argument is converted with getCPtr, so a null argument reaches the native constructor as
  /// a zero pointer instead of throwing here.
  /// </summary>
  public OdTvSubItemPath(OdTvEntityIdsArray entitiesIds, OdTvGeometryDataIdsArray geometryData, OdTvSubGeometryId subGeomId) : this(TV_GlobalsPINVOKE.new_OdTvSubItemPath__SWIG_1(OdTvEntityIdsArray.getCPtr(entitiesIds), OdTvGeometryDataIdsArray.getCPtr(geometryData), OdTvSubGeometryId.getCPtr(subGeomId)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result wraps the pointer returned by the native assignment with ownership false, so
  /// disposing it never deletes the native object.
  /// </summary>
  public OdTvSubItemPath Assign(OdTvSubItemPath subItemPath) {
    OdTvSubItemPath ret = new OdTvSubItemPath(TV_GlobalsPINVOKE.OdTvSubItemPath_Assign(swigCPtr, OdTvSubItemPath.getCPtr(subItemPath)), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(OdTvSubItemPath subItemPath) {
    bool ret = TV_GlobalsPINVOKE.OdTvSubItemPath_IsEqual(swigCPtr, OdTvSubItemPath.getCPtr(subItemPath));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three accessors give non-owning views; once this path is disposed and deleted, those views
  /// still hold the old native pointers.
  /// </summary>
  public OdTvEntityIdsArray entitiesIds() {
    OdTvEntityIdsArray ret = new OdTvEntityIdsArray(TV_GlobalsPINVOKE.OdTvSubItemPath_entitiesIds__SWIG_0(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvGeometryDataIdsArray geometryDatasIds() {
    OdTvGeometryDataIdsArray ret = new OdTvGeometryDataIdsArray(TV_GlobalsPINVOKE.OdTvSubItemPath_geometryDatasIds__SWIG_0(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvSubGeometryId subGeometryId() {
    OdTvSubGeometryId ret = new OdTvSubGeometryId(TV_GlobalsPINVOKE.OdTvSubItemPath_subGeometryId__SWIG_0(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

/*
 * Wraps the native STL import-parameter object and exposes three boolean options: fixing normals,
 * unifying duplicated vertices, and calculating normals at vertices. Each setter and getter
 * forwards directly to the native object and then rethrows any pending native exception. Ownership
 * follows the usual pattern: the pointer passed to the base class is upcast, and Dispose deletes
 * through this class's own handle before calling the base Dispose.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvStlImportParams : OdTvCustomBaseImportParams {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvStlImportParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvStlImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvStlImportParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvStlImportParams() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Ownership is checked again under the lock and cleared before the delete, so a later
          // call or the base Dispose does not free it again.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvStlImportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// The parameterless constructor creates the native object with ownership true; the pointer
  /// constructor leaves ownership to its caller.
  /// </summary>
  public OdTvStlImportParams() : this(TV_GlobalsPINVOKE.new_OdTvStlImportParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// None of the three option setters returns a status; a native failure is reported only through
  /// the pending-exception check.
  /// </summary>
  public void setFixNormals(bool bFix) {
    TV_GlobalsPINVOKE.OdTvStlImportParams_setFixNormals(swigCPtr, bFix);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getFixNormals() {
    bool ret = TV_GlobalsPINVOKE.OdTvStlImportParams_getFixNormals(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setUnifyDuplicatedVertices(bool bUnify) {
    TV_GlobalsPINVOKE.OdTvStlImportParams_setUnifyDuplicatedVertices(swigCPtr, bUnify);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getUnifyDuplicatedVertices() {
    bool ret = TV_GlobalsPINVOKE.OdTvStlImportParams_getUnifyDuplicatedVertices(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setCalcNormalsAtVertices(bool bCalc) {
    TV_GlobalsPINVOKE.OdTvStlImportParams_setCalcNormalsAtVertices(swigCPtr, bCalc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getCalcNormalsAtVertices() {
    bool ret = TV_GlobalsPINVOKE.OdTvStlImportParams_getCalcNormalsAtVertices(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

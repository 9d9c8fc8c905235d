/*
 * Wraps a native VSF version value made of a major part and a minor part. The constructors build a
 * new owned native object from nothing, from a major version, from a major and a minor version, or
 * from another wrapper's native object. The accessors and comparisons forward to native calls and
 * rethrow any pending native error before returning. Dispose frees an owned object once and clears
 * the handle, and the finalizer calls Dispose for wrappers that were never disposed.
 */
namespace Teigha.Visualize {

  using System;
  using System.Runtime.InteropServices;

  public partial class OdTvVSFVersion : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    private object locker = new object();

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvVSFVersion(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(OdTvVSFVersion obj) {
      // A null wrapper maps to a zero handle, so native calls receive a null pointer rather than
      // this method throwing.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~OdTvVSFVersion() {
      Dispose();
    }

    /// <summary>
    /// Ownership is checked outside and inside the per-instance lock. The flag is cleared before
    /// delete, so the object is freed at most once, and the handle is then zeroed so repeated calls
    /// do nothing.
    /// </summary>
    public virtual void Dispose() {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvVSFVersion(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }

    public OdTvVSFVersion() : this(TV_GlobalsPINVOKE.new_OdTvVSFVersion__SWIG_0(), true) {
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public OdTvVSFVersion(Version ver) : this(TV_GlobalsPINVOKE.new_OdTvVSFVersion__SWIG_1((int)ver), true) {
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public OdTvVSFVersion(Version majorVer, MinorVersion minorVer) : this(TV_GlobalsPINVOKE.new_OdTvVSFVersion__SWIG_2((int)majorVer, (int)minorVer), true) {
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes ver's native pointer to the copy call and takes ownership of the pointer that call
    /// returns.
    /// </summary>
    public OdTvVSFVersion(OdTvVSFVersion ver) : this(TV_GlobalsPINVOKE.new_OdTvVSFVersion__SWIG_3(OdTvVSFVersion.getCPtr(ver)), true) {
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public Version majorVersion() {
      int ret = TV_GlobalsPINVOKE.OdTvVSFVersion_majorVersion(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (Version)ret;
    }

    public MinorVersion minorVersion() {
      int ret = TV_GlobalsPINVOKE.OdTvVSFVersion_minorVersion(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (MinorVersion)ret;
    }

    public bool IsEqual(OdTvVSFVersion ver) {
      // The comparison is done natively on the two pointers; a null ver is passed as a zero
      // handle.
      bool ret = TV_GlobalsPINVOKE.OdTvVSFVersion_IsEqual(swigCPtr, OdTvVSFVersion.getCPtr(ver));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool IsNotEqual(OdTvVSFVersion ver) {
      bool ret = TV_GlobalsPINVOKE.OdTvVSFVersion_IsNotEqual(swigCPtr, OdTvVSFVersion.getCPtr(ver));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public MinorVersion vb_minorVersion() {
      return minorVersion();
    }
  }
}

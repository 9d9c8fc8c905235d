/*
 * Wraps a native VSF export options object so managed code can read and set its vertex compression
 * and normals compression. Each wrapper holds a native pointer and an ownership flag. Both public
 * constructors create a new native object that the wrapper owns, while the pointer constructor can
 * wrap one owned elsewhere. The property accessors forward to native calls and then rethrow any
 * error the native side left pending, and Dispose deletes an owned native object at most once.
 */
namespace Teigha.Visualize {

  using System;
  using System.Runtime.InteropServices;

  public class OdTvVSFExportOptions : IDisposable {
    /// <summary>
    /// The native pointer is held as a HandleRef, so this wrapper stays reachable until each native
    /// call that uses it returns.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// When true, Dispose deletes the native object; wrappers built around borrowed pointers pass
    /// false.
    /// </summary>
    protected bool swigCMemOwn;
    private object locker = new object();

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvVSFExportOptions(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(OdTvVSFExportOptions obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~OdTvVSFExportOptions() {
      Dispose();
    }

    /// <summary>
    /// The outer checks skip the lock for unowned or already released wrappers. The recheck under
    /// the lock lets only one caller reach delete, and the flag is cleared before deleting so a
    /// repeat call cannot free the object twice. Zeroing the handle turns later calls into no-ops.
    /// </summary>
    public virtual void Dispose() {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvVSFExportOptions(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }

    public Compression compression {
      set {
        // The enum crosses to native code as its integer, so kInt16 is sent as 3.
        TV_GlobalsPINVOKE.OdTvVSFExportOptions_compression_set(swigCPtr, (int)value);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        Compression ret = (Compression)TV_GlobalsPINVOKE.OdTvVSFExportOptions_compression_get(swigCPtr);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public NormalsCompression normalsCompression {
      set {
        TV_GlobalsPINVOKE.OdTvVSFExportOptions_normalsCompression_set(swigCPtr, (int)value);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        NormalsCompression ret = (NormalsCompression)TV_GlobalsPINVOKE.OdTvVSFExportOptions_normalsCompression_get(swigCPtr);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public OdTvVSFExportOptions() : this(TV_GlobalsPINVOKE.new_OdTvVSFExportOptions__SWIG_0(), true) {
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public OdTvVSFExportOptions(OdTvVSFExportOptions.Compression compression, OdTvVSFExportOptions.NormalsCompression normalsCompression) : this(TV_GlobalsPINVOKE.new_OdTvVSFExportOptions__SWIG_1((int)compression, (int)normalsCompression), true) {
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public enum Compression {
      kNoCompression = 0,
      kFloat = 1,
      kInt32 = 2,
      kInt16 = 3
    }

    public enum NormalsCompression {
      kDisabledCompression = 0,
      kTwoFloats = 1,
      kTwoInt32 = 2,
      kOneInt16 = 3
    }
  }
}

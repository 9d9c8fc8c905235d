/*
 * Wraps a native identifier for a visual style and opens the style it refers to. Each openObject
 * overload asks the native side for an object pointer and returns null when it gets zero.
 * Otherwise it wraps the pointer according to the memory manager's current transaction. With a
 * transaction active, the transaction receives the owning wrapper and the caller gets a non-owning
 * one; without a transaction, the caller's wrapper owns the object.
 */
namespace Teigha.Visualize {
    using Teigha.Core;

  public class OdTvVisualStyleId : OdTvId {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvVisualStyleId(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvVisualStyleId_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvVisualStyleId obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~OdTvVisualStyleId() {
      Dispose();
    }

    /// <summary>
    /// Releases this class's pointer once under the per-instance lock, then lets the base release
    /// its handle; by then the inherited ownership flag is already false.
    /// </summary>
    public override void Dispose() {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvVisualStyleId(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }

    public OdTvVisualStyle openObject(OpenMode mode, ref OdTvResult rc) {
      // The transaction is read before opening so that the new wrapper can be registered with it.
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = TV_GlobalsPINVOKE.OdTvVisualStyleId_openObject__SWIG_0(swigCPtr, (int)mode, ref rc);
      OdTvVisualStyle res = null;
      if (global::System.IntPtr.Zero != tmp) {
        // Two wrappers share one pointer here. The one handed to mt holds ownership and the one
        // returned owns nothing, so disposing the returned object does not delete the style.
        if (mt != null) {
          mt.AddObject(new OdTvVisualStyle(tmp, true));
          res = new OdTvVisualStyle(tmp, false);
        } else {
          // With no transaction, the caller's wrapper owns the style and deletes it on Dispose.
          res = new OdTvVisualStyle(tmp, true);
        }
      }
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return res;
    }

    /// <summary>
    /// Same as the overload above, but without the rc status parameter.
    /// </summary>
    public OdTvVisualStyle openObject(OpenMode mode) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = TV_GlobalsPINVOKE.OdTvVisualStyleId_openObject__SWIG_1(swigCPtr, (int)mode);
      OdTvVisualStyle res = null;
      if (global::System.IntPtr.Zero != tmp) {
        if (mt != null) {
          mt.AddObject(new OdTvVisualStyle(tmp, true));
          res = new OdTvVisualStyle(tmp, false);
        } else {
          res = new OdTvVisualStyle(tmp, true);
        }
      }
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return res;
    }

    public OdTvVisualStyle openObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = TV_GlobalsPINVOKE.OdTvVisualStyleId_openObject__SWIG_2(swigCPtr);
      OdTvVisualStyle res = null;
      if (global::System.IntPtr.Zero != tmp) {
        if (mt != null) {
          mt.AddObject(new OdTvVisualStyle(tmp, true));
          res = new OdTvVisualStyle(tmp, false);
        } else {
          res = new OdTvVisualStyle(tmp, true);
        }
      }
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return res;
    }

    public OdTvVisualStyleId() : this(TV_GlobalsPINVOKE.new_OdTvVisualStyleId(), true) {
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}

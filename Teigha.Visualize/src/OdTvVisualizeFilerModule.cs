/*
 * Wraps a native module object that hands out its filer and properties-loader objects. The base
 * OdRxModule receives the pointer converted by OdTvVisualizeFilerModule_SWIGUpcast, while this
 * class keeps the unconverted pointer for its own native calls. The ownership flag comes from the
 * base class. Dispose releases this class's pointer first and then calls base.Dispose.
 */
namespace Teigha.Visualize {
using System;
using System.Runtime.InteropServices;

public class OdTvVisualizeFilerModule : Teigha.Core.OdRxModule {
  private HandleRef swigCPtr;

  private Object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvVisualizeFilerModule(IntPtr cPtr, bool cMemoryOwn) : base (TV_GlobalsPINVOKE.OdTvVisualizeFilerModule_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(OdTvVisualizeFilerModule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvVisualizeFilerModule() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvVisualizeFilerModule(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base class runs its own cleanup after this level has released its pointer.
    base.Dispose();
  }

  public virtual OdTvVisualizeFiler getVisualizeFiler() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvVisualizeFilerModule_getVisualizeFiler(swigCPtr);
    // The filer wrapper is non-owning, so disposing it leaves the native filer in place.
    OdTvVisualizeFiler ret = Teigha.Core.Helpers.odCreateObjectInternal<OdTvVisualizeFiler>(typeof(OdTvVisualizeFiler), cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvImportPropertiesLoader getPropertiesLoader() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvVisualizeFilerModule_getPropertiesLoader(swigCPtr);
    // The properties loader is likewise wrapped without ownership.
    OdTvImportPropertiesLoader ret = Teigha.Core.Helpers.odCreateObjectInternal<OdTvImportPropertiesLoader>(typeof(OdTvImportPropertiesLoader), cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static new string getRealClassName(IntPtr ptr) {
    string ret = TV_GlobalsPINVOKE.OdTvVisualizeFilerModule_getRealClassName(ptr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

/*
 * Wraps a native ground shadow that add attaches to a model and view, remove detaches, and isAdded
 * and isViewAllowGroundShadow query. The nested Options class exposes five native settings as
 * properties, and each get or set is a direct native call. options and vb_options return a
 * non-owning Options wrapper, while an Options built with its own constructor owns its native
 * object. Both classes release native memory in Dispose, guarded by a per-instance lock, so an
 * explicit call and the finalizer delete at most once.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvGroundShadow : IDisposable {
  /// <summary>
  /// Sent to native code as int in declaration order, from kZMin as 0 to kYMax as 5.
  /// </summary>
  public enum AxisPlane {
    kZMin,
    kZMax,
    kXMin,
    kXMax,
    kYMin,
    kYMax
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvGroundShadow(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvGroundShadow obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvGroundShadow() {
    Dispose();
  }

  /// <summary>
  /// Uses the same double-checked release as OdTvGridData.Dispose, but has no base class to forward
  /// to.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvGroundShadow(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Creates a new native object and takes ownership of it; the pending-exception check runs only
  /// after the handle has been stored.
  /// </summary>
  public OdTvGroundShadow() : this(TV_GlobalsPINVOKE.new_OdTvGroundShadow(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool add(OdTvModelId modelId, OdTvGsViewId viewId, OdTvGroundShadow.AxisPlane groundPlane, double shadowOpacityEffect) {
    // Model and view ids go by handle, so a null id becomes a null pointer. groundPlane goes as
    // int, shadowOpacityEffect passes unchanged, and the bool reports the native outcome.
    bool ret = TV_GlobalsPINVOKE.OdTvGroundShadow_add(swigCPtr, OdTvModelId.getCPtr(modelId), OdTvGsViewId.getCPtr(viewId), (int)groundPlane, shadowOpacityEffect);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void remove() {
    TV_GlobalsPINVOKE.OdTvGroundShadow_remove(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvGroundShadow.Options options() {
    // With ownership false, disposing or finalizing the returned wrapper never deletes the native
    // options it refers to.
    OdTvGroundShadow.Options ret = new OdTvGroundShadow.Options(TV_GlobalsPINVOKE.OdTvGroundShadow_options__SWIG_0(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isAdded() {
    bool ret = TV_GlobalsPINVOKE.OdTvGroundShadow_isAdded(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isViewAllowGroundShadow(OdTvGsViewId viewId) {
    bool ret = TV_GlobalsPINVOKE.OdTvGroundShadow_isViewAllowGroundShadow(swigCPtr, OdTvGsViewId.getCPtr(viewId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// True only while this wrapper must delete its native object; cleared on the first Dispose.
  /// </summary>
  protected bool swigCMemOwn;
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Lock used only by Dispose, one per instance.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// Holds no managed copies of its values: each property reads or writes native memory through the
  /// wrapped pointer.
  /// </summary>
  public class Options : IDisposable {
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public Options(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(Options obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~Options() {
      Dispose();
    }

    /// <summary>
    /// Calls delete_OdTvGroundShadow_Options only when this wrapper owns its native object, so
    /// wrappers returned by options() leave the native data in place.
    /// </summary>
    public virtual void Dispose() {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvGroundShadow_Options(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }

    public double m_groundOffset {
      set {
        TV_GlobalsPINVOKE.OdTvGroundShadow_Options_m_groundOffset_set(swigCPtr, value);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        double ret = TV_GlobalsPINVOKE.OdTvGroundShadow_Options_m_groundOffset_get(swigCPtr);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public double m_ligthOffset {
      set {
        TV_GlobalsPINVOKE.OdTvGroundShadow_Options_m_ligthOffset_set(swigCPtr, value);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        double ret = TV_GlobalsPINVOKE.OdTvGroundShadow_Options_m_ligthOffset_get(swigCPtr);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Cast to int on set and cast back without validation on get, so an unknown native value comes
    /// back as an undeclared LightType.
    /// </summary>
    public OdTvLight.LightType m_lightType {
      set {
        TV_GlobalsPINVOKE.OdTvGroundShadow_Options_m_lightType_set(swigCPtr, (int)value);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        OdTvLight.LightType ret = (OdTvLight.LightType)TV_GlobalsPINVOKE.OdTvGroundShadow_Options_m_lightType_get(swigCPtr);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public double m_diagMult {
      set {
        TV_GlobalsPINVOKE.OdTvGroundShadow_Options_m_diagMult_set(swigCPtr, value);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        double ret = TV_GlobalsPINVOKE.OdTvGroundShadow_Options_m_diagMult_get(swigCPtr);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public double m_lightIntensity {
      set {
        TV_GlobalsPINVOKE.OdTvGroundShadow_Options_m_lightIntensity_set(swigCPtr, value);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        double ret = TV_GlobalsPINVOKE.OdTvGroundShadow_Options_m_lightIntensity_get(swigCPtr);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates native Options owned by this wrapper, independent of any OdTvGroundShadow.
    /// </summary>
    public Options() : this(TV_GlobalsPINVOKE.new_OdTvGroundShadow_Options(), true) {
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    protected bool swigCMemOwn;
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();
  }

  /// <summary>
  /// Returns exactly what options() returns, including its non-owning wrapper.
  /// </summary>
  public OdTvGroundShadow.Options vb_options() {
    return options();
  }

}

}

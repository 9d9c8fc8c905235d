/*
 * Wraps two native records, page and plot layout settings and view settings, as disposable managed
 * objects that each hold a handle to native memory. Every property get or set and every read or
 * write call passes that handle to a TV_GlobalsPINVOKE entry point. It then checks
 * SWIGPendingException and rethrows anything the native side recorded, so a native failure
 * surfaces as a managed exception right after the call that caused it. An object either owns its
 * native record (made by the parameterless constructor) or borrows one. Only owned records are
 * deleted, once, by Dispose or the finalizer.
 */
namespace Teigha.Visualize {

/// <summary>
/// Managed handle over a native layout record; it keeps no state of its own, so every value read or
/// written lives only in native memory.
/// </summary>
public class OdTvDwgLayoutData : global::System.IDisposable {
  /// <summary>
  /// Native address wrapped in a HandleRef that also references this object, so the wrapper is not
  /// collected while a native call is using the pointer; it is zeroed once Dispose has run.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native record on Dispose; false for borrowed pointers,
  /// which are never deleted here.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Per-instance lock object that serializes the delete step in Dispose between a direct caller
  /// and the finalizer thread.
  /// </summary>
  private object locker = new object();
  
  /// <summary>
  /// Wraps an existing native pointer without copying it; cMemoryOwn decides whether Dispose later
  /// frees that memory, so passing true for memory owned elsewhere would delete it twice.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvDwgLayoutData(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so native entry points receive a null pointer instead of
  /// a NullReferenceException being thrown here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvDwgLayoutData obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization; it routes
  /// through the same release path.
  /// </summary>
  ~OdTvDwgLayoutData() {
    Dispose();
  }

  /// <summary>
  /// Idempotent: after the first call the handle is zero, so later calls skip straight to
  /// SuppressFinalize. A borrowed record (swigCMemOwn false) only has its handle cleared and is
  /// left alive.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock because another thread may have released the record between
          // the outer test and acquiring the lock; the flag is cleared before the delete so a
          // second entrant cannot delete again.
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDwgLayoutData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Clearing the handle marks the wrapper as released, which is what makes repeated Dispose
      // calls harmless.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    // Called on every path, including an already-released or borrowed handle, so the finalizer
    // never runs after an explicit Dispose.
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Each property below follows this pattern: the value is marshalled to or from the native field
  /// on every access, and no copy is cached, so two reads can differ if native code changes the
  /// field in between.
  /// </summary>
  public string m_strPaperName {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_strPaperName_set(swigCPtr, value);
      // The native call cannot throw across the boundary, so it records a pending exception that
      // is rethrown here before control returns to the caller.
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_strPaperName_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ushort m_iPaperUnits {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_iPaperUnits_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ushort ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_iPaperUnits_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dPrinterWidth {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dPrinterWidth_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dPrinterWidth_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dPrinterHeight {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dPrinterHeight_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dPrinterHeight_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dOffsetX {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dOffsetX_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dOffsetX_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dOffsetY {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dOffsetY_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dOffsetY_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Point-typed member: the setter passes the point's native handle, and the getter wraps a native
  /// address instead of returning a value copy.
  /// </summary>
  public Teigha.Core.OdGePoint2d m_paperImageOrigin {
    set {
      // A null value becomes a zero handle through getCPtr, so what happens next is decided by the
      // native setter.
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_paperImageOrigin_set(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(value));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_paperImageOrigin_get(swigCPtr);
      // Wrapped with ownership false, so disposing the returned point never frees native memory,
      // and a zero address yields null instead of a wrapper.
      Teigha.Core.OdGePoint2d ret = (cPtr == global::System.IntPtr.Zero) ? null : new Teigha.Core.OdGePoint2d(cPtr, false);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dLeftMargin {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dLeftMargin_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dLeftMargin_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dRightMargin {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dRightMargin_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dRightMargin_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dTopMargin {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dTopMargin_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dTopMargin_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dBottomMargin {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dBottomMargin_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dBottomMargin_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Plain short passed through unchanged; no range check is made on this side, so any value
  /// reaches the native field.
  /// </summary>
  public short m_plotType {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_plotType_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_plotType_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public short m_plotRot {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_plotRot_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_plotRot_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dStdScale {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dStdScale_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dStdScale_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dCustomScaleNumerator {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dCustomScaleNumerator_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dCustomScaleNumerator_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dCustomScaleDenominator {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dCustomScaleDenominator_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dCustomScaleDenominator_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dXmin {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dXmin_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dXmin_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dYmin {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dYmin_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dYmin_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dXmax {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dXmax_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dXmax_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double m_dYmax {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dYmax_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_dYmax_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public short m_shadePlot {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_shadePlot_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_shadePlot_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Unsigned 16-bit value forwarded as is; the managed side does not interpret its bits.
  /// </summary>
  public ushort m_PlotLayoutFlags {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_PlotLayoutFlags_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ushort ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_PlotLayoutFlags_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_strCurStyleSheet {
    set {
      TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_strCurStyleSheet_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = TV_GlobalsPINVOKE.OdTvDwgLayoutData_m_strCurStyleSheet_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  
  /// <summary>
  /// Each member is a distinct power of two, so members can be OR-ed into one value; for example
  /// kModelSpace | kCentered | kPlotHidden is 1 + 4 + 32 = 37.
  /// </summary>
  public enum Properties {
    kModelSpace = 1,
    kScaledToFit = 2,
    kCentered = 4,
    kUseStandardScale = 8,
    kPrintLineweights = 0x10,
    kPlotHidden = 0x20,
    kScaleLineWeights = 0x40,
    kPlotPlotstyles = 0x80
  }

  /// <summary>
  /// Allocates a fresh native record and takes ownership of it (true), so this instance is
  /// responsible for deleting it; a native allocation failure surfaces through the
  /// pending-exception check.
  /// </summary>
  public OdTvDwgLayoutData() : this(TV_GlobalsPINVOKE.new_OdTvDwgLayoutData(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the native record from the given stream; a null stream is passed as a zero handle
  /// through getCPtr.
  /// </summary>
  public void read(Teigha.Core.OdStreamBuf strm) {
    TV_GlobalsPINVOKE.OdTvDwgLayoutData_read(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(strm));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Serializes the native record into the given stream, using the same handle passing and
  /// exception check as read.
  /// </summary>
  public void write(Teigha.Core.OdStreamBuf strm) {
    TV_GlobalsPINVOKE.OdTvDwgLayoutData_write(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(strm));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Managed handle over a native view record, with the same ownership, locking and release rules as
/// the layout wrapper above.
/// </summary>
public class OdTvDwgViewData : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();
  
  /// <summary>
  /// Wraps a native view pointer as is; pass cMemoryOwn true only when this wrapper alone should
  /// free it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvDwgViewData(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle so native callers see a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvDwgViewData obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer fallback that only runs when Dispose was not called explicitly.
  /// </summary>
  ~OdTvDwgViewData() {
    Dispose();
  }

  /// <summary>
  /// Same double-checked, locked release as the layout wrapper: the delete runs at most once, and
  /// only for owned records.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDwgViewData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The enum crosses the boundary as an int: the setter casts it down, and the getter casts the
  /// native int back.
  /// </summary>
  public OdTvDwgViewData.Type m_type {
    set {
      TV_GlobalsPINVOKE.OdTvDwgViewData_m_type_set(swigCPtr, (int)value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = TV_GlobalsPINVOKE.OdTvDwgViewData_m_type_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      // The cast is unchecked, so a native value outside 0 to 3 comes back as an undeclared Type
      // value instead of throwing.
      return (OdTvDwgViewData.Type)ret;
    } 
  }

  /// <summary>
  /// The setter passes the point's native handle, and the getter returns a non-owning wrapper over
  /// native memory.
  /// </summary>
  public Teigha.Core.OdGePoint3d m_target {
    set {
      TV_GlobalsPINVOKE.OdTvDwgViewData_m_target_set(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(value));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDwgViewData_m_target_get(swigCPtr);
      // Ownership false means disposing this point frees nothing; a zero address yields null.
      Teigha.Core.OdGePoint3d ret = (cPtr == global::System.IntPtr.Zero) ? null : new Teigha.Core.OdGePoint3d(cPtr, false);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public short m_shadePlot {
    set {
      TV_GlobalsPINVOKE.OdTvDwgViewData_m_shadePlot_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = TV_GlobalsPINVOKE.OdTvDwgViewData_m_shadePlot_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Boolean forwarded directly to the native field on every access; nothing is cached on this
  /// side.
  /// </summary>
  public bool m_bPlotHidden {
    set {
      TV_GlobalsPINVOKE.OdTvDwgViewData_m_bPlotHidden_set(swigCPtr, value);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = TV_GlobalsPINVOKE.OdTvDwgViewData_m_bPlotHidden_get(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  
  /// <summary>
  /// Only kModel is given explicitly; the rest count up from it, so kUnderlayingPaper is 1, kPaper
  /// is 2 and kViewport is 3. These are the integers that m_type marshals.
  /// </summary>
  public enum Type {
    kModel = 0,
    kUnderlayingPaper,
    kPaper,
    kViewport
  }
  
  /// <summary>
  /// Creates and owns a new native view record, so Dispose on this instance deletes it.
  /// </summary>
  public OdTvDwgViewData() : this(TV_GlobalsPINVOKE.new_OdTvDwgViewData(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Loads the native view record from the stream; the stream's handle is taken through getCPtr, so
  /// null becomes a zero pointer.
  /// </summary>
  public void read(Teigha.Core.OdStreamBuf strm) {
    TV_GlobalsPINVOKE.OdTvDwgViewData_read(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(strm));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes the native view record to the stream, followed by the same pending-exception check as
  /// every other native call here.
  /// </summary>
  public void write(Teigha.Core.OdStreamBuf strm) {
    TV_GlobalsPINVOKE.OdTvDwgViewData_write(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(strm));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

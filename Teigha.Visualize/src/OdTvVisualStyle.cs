/*
 * Wraps a native visual style object: a name, a description and a set of options. Each option
 * holds an integer, boolean, double or color value, optionally paired with an operation. The
 * wrapper keeps its own pointer to the style, passes an upcast pointer to the handled-object base
 * and shares the base's ownership flag. Every accessor forwards to a native call and then rethrows
 * any error the native side left pending. Results come back as an OdTvResult code, or through a
 * ref rc parameter in the getter overloads that take one.
 */
namespace Teigha.Visualize {

  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// OdTvVisualStyleId.openObject is one source of these wrappers, and it decides whether they own
  /// the native object.
  /// </summary>
  public class OdTvVisualStyle : OdTvHandledIObject {
    /// <summary>
    /// Pointer to the derived native type. The base holds the upcast pointer, so calls made here
    /// use this field rather than the base's.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Per-instance lock, so it only serialises Dispose calls on this same wrapper.
    /// </summary>
    private object locker = new object();

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvVisualStyle(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvVisualStyle_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(OdTvVisualStyle obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~OdTvVisualStyle() {
      Dispose();
    }

    /// <summary>
    /// swigCMemOwn is inherited, so clearing it before the delete leaves it false when base.Dispose
    /// runs afterwards. The recheck inside the lock lets only one thread delete the style, and
    /// zeroing the handle makes later calls return without touching native code.
    /// </summary>
    public override void Dispose() {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock (locker) {
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvVisualStyle(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }

    public virtual OdTvResult setDescription(string description) {
      // The managed string is marshalled for the call, and the int result is cast to OdTvResult.
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_setDescription(swigCPtr, description);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    /// <summary>
    /// The native call writes rc to report the status of the read, alongside the returned text.
    /// </summary>
    public virtual string getDescription(ref OdTvResult rc) {
      string ret = TV_GlobalsPINVOKE.OdTvVisualStyle_getDescription__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same read as the overload above, but no status code reaches the caller.
    /// </summary>
    public virtual string getDescription() {
      string ret = TV_GlobalsPINVOKE.OdTvVisualStyle_getDescription__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual OdTvResult setName(string sName) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_setName(swigCPtr, sName);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual string getName(ref OdTvResult rc) {
      string ret = TV_GlobalsPINVOKE.OdTvVisualStyle_getName__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual string getName() {
      string ret = TV_GlobalsPINVOKE.OdTvVisualStyle_getName__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// rc is passed by ref and set by the native call; the overload below omits it.
    /// </summary>
    public virtual bool getDefault(ref OdTvResult rc) {
      bool ret = TV_GlobalsPINVOKE.OdTvVisualStyle_getDefault__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool getDefault() {
      bool ret = TV_GlobalsPINVOKE.OdTvVisualStyle_getDefault__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual OdTvResult copyFrom(OdTvVisualStyleId vsId) {
      // vsId is passed as its native pointer; a null id goes across as a zero handle.
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_copyFrom(swigCPtr, OdTvVisualStyleId.getCPtr(vsId));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    /// <summary>
    /// The overload is picked by the C# type of the value: setOption(opt, 5) binds to the int
    /// version, setOption(opt, 5.0) to the double version and setOption(opt, true) to the bool
    /// version, and each reaches a different native entry point. The option and operation enums
    /// cross as their integers.
    /// </summary>
    public virtual OdTvResult setOption(OdTvVisualStyleOptions_Options opt, int nVal, OdTvVisualStyleOperations_Operation op) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_setOption__SWIG_0(swigCPtr, (int)opt, nVal, (int)op);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    /// <summary>
    /// Omitting op calls a separate native entry point and leaves the operation to the native side.
    /// </summary>
    public virtual OdTvResult setOption(OdTvVisualStyleOptions_Options opt, int nVal) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_setOption__SWIG_1(swigCPtr, (int)opt, nVal);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual OdTvResult setOption(OdTvVisualStyleOptions_Options opt, bool bVal, OdTvVisualStyleOperations_Operation op) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_setOption__SWIG_2(swigCPtr, (int)opt, bVal, (int)op);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual OdTvResult setOption(OdTvVisualStyleOptions_Options opt, bool bVal) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_setOption__SWIG_3(swigCPtr, (int)opt, bVal);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual OdTvResult setOption(OdTvVisualStyleOptions_Options opt, double dVal, OdTvVisualStyleOperations_Operation op) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_setOption__SWIG_4(swigCPtr, (int)opt, dVal, (int)op);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual OdTvResult setOption(OdTvVisualStyleOptions_Options opt, double dVal) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_setOption__SWIG_5(swigCPtr, (int)opt, dVal);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual OdTvResult setOption(OdTvVisualStyleOptions_Options opt, OdTvColorDef color, OdTvVisualStyleOperations_Operation op) {
      // The color travels as the native pointer of the OdTvColorDef wrapper, obtained through
      // getCPtr.
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_setOption__SWIG_6(swigCPtr, (int)opt, OdTvColorDef.getCPtr(color), (int)op);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual OdTvResult setOption(OdTvVisualStyleOptions_Options opt, OdTvColorDef color) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_setOption__SWIG_7(swigCPtr, (int)opt, OdTvColorDef.getCPtr(color));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    /// <summary>
    /// nVal is an out parameter filled by the native call. pOp is ref, so it must be initialised
    /// before the call, and the native call may overwrite it.
    /// </summary>
    public virtual OdTvResult getOption(OdTvVisualStyleOptions_Options opt, out int nVal, ref OdTvVisualStyleOperations_Operation pOp) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_getOption__SWIG_0(swigCPtr, (int)opt, out nVal, ref pOp);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual OdTvResult getOption(OdTvVisualStyleOptions_Options opt, out int nVal) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_getOption__SWIG_1(swigCPtr, (int)opt, out nVal);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    /// <summary>
    /// The type of the out parameter selects the native entry point, matching the setOption
    /// overloads: bool here, with int and double in the neighbouring overloads.
    /// </summary>
    public virtual OdTvResult getOption(OdTvVisualStyleOptions_Options opt, out bool bVal, ref OdTvVisualStyleOperations_Operation pOp) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_getOption__SWIG_2(swigCPtr, (int)opt, out bVal, ref pOp);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual OdTvResult getOption(OdTvVisualStyleOptions_Options opt, out bool bVal) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_getOption__SWIG_3(swigCPtr, (int)opt, out bVal);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual OdTvResult getOption(OdTvVisualStyleOptions_Options opt, out double dVal, ref OdTvVisualStyleOperations_Operation pOp) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_getOption__SWIG_4(swigCPtr, (int)opt, out dVal, ref pOp);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual OdTvResult getOption(OdTvVisualStyleOptions_Options opt, out double dVal) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_getOption__SWIG_5(swigCPtr, (int)opt, out dVal);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    /// <summary>
    /// Unlike the other getters, color is not an out parameter. The caller supplies an OdTvColorDef
    /// whose native pointer is handed to the call, so passing null sends a zero handle.
    /// </summary>
    public virtual OdTvResult getOption(OdTvVisualStyleOptions_Options opt, OdTvColorDef color, ref OdTvVisualStyleOperations_Operation pOp) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_getOption__SWIG_6(swigCPtr, (int)opt, OdTvColorDef.getCPtr(color), ref pOp);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual OdTvResult getOption(OdTvVisualStyleOptions_Options opt, OdTvColorDef color) {
      int ret = TV_GlobalsPINVOKE.OdTvVisualStyle_getOption__SWIG_7(swigCPtr, (int)opt, OdTvColorDef.getCPtr(color));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }
  }
}

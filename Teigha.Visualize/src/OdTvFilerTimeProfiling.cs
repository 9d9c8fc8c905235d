/*
 * Exposes a native timing record with five long durations: import, vectorizing, Tv, CDA tree
 * creation and misc. Each getter and setter forwards through TV_GlobalsPINVOKE to the native
 * object in swigCPtr, and any native error left pending by the call is rethrown as a managed
 * exception. The parameterless constructor uses reflection to find which of the ten methods a
 * subclass overrides, then hands native code delegates for those, so native callers reach the
 * managed overrides. Dispose deletes the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Visualize {

public class OdTvFilerTimeProfiling : IDisposable {
  /// <summary>
  /// Handle to the native object, which also keeps this wrapper reachable during a native call.
  /// Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; Dispose clears it so the deletion
  /// happens at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Per-instance lock for Dispose, so the finalizer and an explicit Dispose on another thread
  /// cannot both delete.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvFilerTimeProfiling(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvFilerTimeProfiling obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~OdTvFilerTimeProfiling() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again inside the lock because another thread may have deleted the object
          // between the outer check and taking the lock.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvFilerTimeProfiling(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Cleared even for a non-owning wrapper, so later calls pass a null pointer rather than a
      // stale one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public virtual long getImportTime()
  {
        long ret = TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_getImportTime(swigCPtr);

        // Native errors are stored rather than thrown across the boundary; this rethrows one here.
        // The same check follows every native call below.
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();

        return ret;
    }

  public virtual long getVectorizingTime()
  {
        long ret = TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_getVectorizingTime(swigCPtr);

        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();

        return ret;
    }

  public virtual long getTvTime()
  {
        long ret = TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_getTvTime(swigCPtr);

        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();

        return ret;
    }
  public virtual long getCDATreeCreationTime() {
    long ret = TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_getCDATreeCreationTime(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long getMiscTime() {
    // Reflection runs on each call: the SwigExplicit native entry is used when a subclass declares
    // getMiscTime, the plain entry otherwise. The other four getters always use the plain entry.
    long ret = (SwigDerivedClassHasMethod("getMiscTime", swigMethodTypes4)) ? TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_getMiscTimeSwigExplicitOdTvFilerTimeProfiling(swigCPtr) : TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_getMiscTime(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setImportTime(long time)
  {
        TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_setImportTime(swigCPtr, time);

        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

  public virtual void setVectorizingTime(long time)
  {
        TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_setVectorizingTime(swigCPtr, time);

        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

  public virtual void setTvTime(long time)
  {
        TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_setTvTime(swigCPtr, time);

        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }
  public virtual void setCDATreeCreationTime(long time) {
    TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_setCDATreeCreationTime(swigCPtr, time);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setMiscTime(long time) {
    // Same per-call choice of native entry as getMiscTime, decided by whether a subclass declares
    // setMiscTime.
    if (SwigDerivedClassHasMethod("setMiscTime", swigMethodTypes9)) TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_setMiscTimeSwigExplicitOdTvFilerTimeProfiling(swigCPtr, time); else TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_setMiscTime(swigCPtr, time);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates and owns a new native object and rethrows any creation error before connecting
  /// overrides. Only this constructor connects them.
  /// </summary>
  public OdTvFilerTimeProfiling() : this(TV_GlobalsPINVOKE.new_OdTvFilerTimeProfiling(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Each method a subclass overrides gets a delegate to its SwigDirector forwarder, and the rest
  /// stay null. All ten go to native code in one call. For example, a subclass overriding only
  /// getTvTime passes swigDelegate2 and nine nulls.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("getImportTime", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateOdTvFilerTimeProfiling_0(SwigDirectorgetImportTime);
    if (SwigDerivedClassHasMethod("getVectorizingTime", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateOdTvFilerTimeProfiling_1(SwigDirectorgetVectorizingTime);
    if (SwigDerivedClassHasMethod("getTvTime", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateOdTvFilerTimeProfiling_2(SwigDirectorgetTvTime);
    if (SwigDerivedClassHasMethod("getCDATreeCreationTime", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateOdTvFilerTimeProfiling_3(SwigDirectorgetCDATreeCreationTime);
    if (SwigDerivedClassHasMethod("getMiscTime", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateOdTvFilerTimeProfiling_4(SwigDirectorgetMiscTime);
    if (SwigDerivedClassHasMethod("setImportTime", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateOdTvFilerTimeProfiling_5(SwigDirectorsetImportTime);
    if (SwigDerivedClassHasMethod("setVectorizingTime", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateOdTvFilerTimeProfiling_6(SwigDirectorsetVectorizingTime);
    if (SwigDerivedClassHasMethod("setTvTime", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateOdTvFilerTimeProfiling_7(SwigDirectorsetTvTime);
    if (SwigDerivedClassHasMethod("setCDATreeCreationTime", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateOdTvFilerTimeProfiling_8(SwigDirectorsetCDATreeCreationTime);
    if (SwigDerivedClassHasMethod("setMiscTime", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateOdTvFilerTimeProfiling_9(SwigDirectorsetMiscTime);
    TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Finds the instance method by name and exact parameter types. The base class declares all ten
    // as public, so every name used here resolves.
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // DeclaringType is the class holding the most-derived definition. IsSubclassOf is false for
    // OdTvFilerTimeProfiling itself, so a method that is not overridden yields false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(OdTvFilerTimeProfiling));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native code calls these forwarders through the delegates. Each calls the virtual method, so
  /// the subclass override runs.
  /// </summary>
  private long SwigDirectorgetImportTime() {
    return getImportTime();
  }

  private long SwigDirectorgetVectorizingTime() {
    return getVectorizingTime();
  }

  private long SwigDirectorgetTvTime() {
    return getTvTime();
  }

  private long SwigDirectorgetCDATreeCreationTime() {
    return getCDATreeCreationTime();
  }

  private long SwigDirectorgetMiscTime() {
    return getMiscTime();
  }

  private void SwigDirectorsetImportTime(long time) {
    setImportTime(time);
  }

  private void SwigDirectorsetVectorizingTime(long time) {
    setVectorizingTime(time);
  }

  private void SwigDirectorsetTvTime(long time) {
    setTvTime(time);
  }

  private void SwigDirectorsetCDATreeCreationTime(long time) {
    setCDATreeCreationTime(time);
  }

  private void SwigDirectorsetMiscTime(long time) {
    setMiscTime(time);
  }

  /// <summary>
  /// Five getters returning long and five setters taking a long, numbered in the same order as the
  /// swigMethodTypes arrays and the connect call.
  /// </summary>
  public delegate long SwigDelegateOdTvFilerTimeProfiling_0();
  public delegate long SwigDelegateOdTvFilerTimeProfiling_1();
  public delegate long SwigDelegateOdTvFilerTimeProfiling_2();
  public delegate long SwigDelegateOdTvFilerTimeProfiling_3();
  public delegate long SwigDelegateOdTvFilerTimeProfiling_4();
  public delegate void SwigDelegateOdTvFilerTimeProfiling_5(long time);
  public delegate void SwigDelegateOdTvFilerTimeProfiling_6(long time);
  public delegate void SwigDelegateOdTvFilerTimeProfiling_7(long time);
  public delegate void SwigDelegateOdTvFilerTimeProfiling_8(long time);
  public delegate void SwigDelegateOdTvFilerTimeProfiling_9(long time);

  /// <summary>
  /// Kept in fields so each delegate stays reachable as long as this wrapper, since native code
  /// keeps only a function pointer to it.
  /// </summary>
  private SwigDelegateOdTvFilerTimeProfiling_0 swigDelegate0;
  private SwigDelegateOdTvFilerTimeProfiling_1 swigDelegate1;
  private SwigDelegateOdTvFilerTimeProfiling_2 swigDelegate2;
  private SwigDelegateOdTvFilerTimeProfiling_3 swigDelegate3;
  private SwigDelegateOdTvFilerTimeProfiling_4 swigDelegate4;
  private SwigDelegateOdTvFilerTimeProfiling_5 swigDelegate5;
  private SwigDelegateOdTvFilerTimeProfiling_6 swigDelegate6;
  private SwigDelegateOdTvFilerTimeProfiling_7 swigDelegate7;
  private SwigDelegateOdTvFilerTimeProfiling_8 swigDelegate8;
  private SwigDelegateOdTvFilerTimeProfiling_9 swigDelegate9;

  /// <summary>
  /// Parameter lists for the reflection lookup: empty for getters, one long for setters, with the
  /// index matching the delegate number.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] {  };
  private static Type[] swigMethodTypes4 = new Type[] {  };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(long) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(long) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(long) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(long) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(long) };
}

}

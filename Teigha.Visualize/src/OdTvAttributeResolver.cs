/*
 * Wraps a native resolver that carries a source database, a destination database and a
 * conflict-resolving method, with a prefix and a mangle-attempt count as settable options.
 * Instances come from the static createObject overloads, which hand the native pointer either to
 * the current memory transaction or to the caller. The class derives from OdTvIObject. Its Dispose
 * first deletes the native object through its own pointer, then runs the base Dispose.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvAttributeResolver : OdTvIObject {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvAttributeResolver(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvAttributeResolver_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvAttributeResolver obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvAttributeResolver() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is inherited rather than declared here. It is cleared before base.Dispose runs, so
  /// a base check of that same flag finds it false.
  /// </summary>
  public override void Dispose() {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker)
        {
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvAttributeResolver(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public virtual OdTvDatabaseId sourceDatabase() {
    // The id is wrapped with ownership true, so disposing the returned id deletes the native
    // object its pointer refers to, independently of this resolver.
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvAttributeResolver_sourceDatabase(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvDatabaseId destinationDatabase() {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvAttributeResolver_destinationDatabase(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvAttributeResolver.ConflictResolvingMethod resolvingMethod() {
    int ret = TV_GlobalsPINVOKE.OdTvAttributeResolver_resolvingMethod(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast straight to the enum: 0 gives kMangle, 1 kReuse, 2 kReplace. Any
    // other value yields an unnamed enum value rather than an error.
    return (OdTvAttributeResolver.ConflictResolvingMethod)ret;
  }

  public virtual void setPrefix(string str) {
    TV_GlobalsPINVOKE.OdTvAttributeResolver_setPrefix(swigCPtr, str);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string prefix() {
    string ret = TV_GlobalsPINVOKE.OdTvAttributeResolver_prefix(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setMangleAttempts(uint nAttempts) {
    TV_GlobalsPINVOKE.OdTvAttributeResolver_setMangleAttempts(swigCPtr, nAttempts);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual uint mangleAttempts() {
    uint ret = TV_GlobalsPINVOKE.OdTvAttributeResolver_mangleAttempts(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With a memory transaction open, an owning wrapper is added to the transaction and a non-owning
  /// one is returned. In that case the transaction's wrapper is the one that deletes the native
  /// object, and disposing the result frees nothing. Without a transaction, the returned wrapper
  /// owns the object. A zero pointer from native code gives null, and the pending-exception check
  /// runs only after wrapping.
  /// </summary>
  public static OdTvAttributeResolver createObject(OdTvDatabaseId sourceDb, OdTvDatabaseId destDb, OdTvAttributeResolver.ConflictResolvingMethod method) {
    Teigha.Core.MemoryTransaction autoMemTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = TV_GlobalsPINVOKE.OdTvAttributeResolver_createObject__SWIG_0(OdTvDatabaseId.getCPtr(sourceDb), OdTvDatabaseId.getCPtr(destDb), (int)method);
    OdTvAttributeResolver ret = null;
    if (IntPtr.Zero != __ret) {
      if (autoMemTr != null) {
        autoMemTr.AddObject(new OdTvAttributeResolver(__ret, true));
        ret = new OdTvAttributeResolver(__ret, false);
      }
      else {
        ret = new OdTvAttributeResolver(__ret, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like the three-argument overload, except that no resolving method is passed to native
  /// code.
  /// </summary>
  public static OdTvAttributeResolver createObject(OdTvDatabaseId sourceDb, OdTvDatabaseId destDb) {
    Teigha.Core.MemoryTransaction autoMemTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = TV_GlobalsPINVOKE.OdTvAttributeResolver_createObject__SWIG_1(OdTvDatabaseId.getCPtr(sourceDb), OdTvDatabaseId.getCPtr(destDb));
    OdTvAttributeResolver ret = null;
    if (IntPtr.Zero != __ret) {
      if (autoMemTr != null) {
        autoMemTr.AddObject(new OdTvAttributeResolver(__ret, true));
        ret = new OdTvAttributeResolver(__ret, false);
      }
      else {
        ret = new OdTvAttributeResolver(__ret, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members reach native code as their int positions, so reordering them changes the values native
  /// code receives.
  /// </summary>
  public enum ConflictResolvingMethod {
    kMangle,
    kReuse,
    kReplace
  }

}

}

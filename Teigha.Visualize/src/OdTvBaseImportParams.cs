/*
 * Holds native import settings (file path or stream buffer, profiling, progress meter, CDA options
 * and a low-memory abort hook) and maps native objects onto the matching managed subclass.
 * createObjectInternal asks native code for the object's class name through isA.
 * odrxFindCreatorDelegate then turns that name into a cached constructor delegate built with
 * emitted IL; when no managed type matches, it falls back to the base wrapper. Getters return
 * non-owning wrappers, except the stream buffer, which follows the memory-transaction ownership
 * split.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvBaseImportParams : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvBaseImportParams(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvBaseImportParams obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvBaseImportParams() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker)
        {
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvBaseImportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  private delegate OdTvBaseImportParams OdTvBaseImportParamsDynamicCreatorDelegate (IntPtr nativePtr, bool own);
  /// <summary>
  /// Cache from native class name to constructor delegate, shared by all threads. Names whose type
  /// lookup fails are never stored, so they go through reflection again on every call.
  /// </summary>
  private static System.Collections.Concurrent.ConcurrentDictionary<string, OdTvBaseImportParamsDynamicCreatorDelegate> constructorMap
    = new System.Collections.Concurrent.ConcurrentDictionary<string, OdTvBaseImportParamsDynamicCreatorDelegate>();

  /// <summary>
  /// Double-checked lookup: the lock-free TryGetValue serves cached names, and the second check
  /// inside the lock stops two threads from building the same delegate.
  /// </summary>
  private static OdTvBaseImportParams.OdTvBaseImportParamsDynamicCreatorDelegate odrxFindCreatorDelegate(string className)
  {
    OdTvBaseImportParams.OdTvBaseImportParamsDynamicCreatorDelegate delegateInstance;
    if (!constructorMap.TryGetValue(className, out delegateInstance))
    {
      lock (constructorMap)
      {
        if (constructorMap.TryGetValue(className, out delegateInstance))
          return delegateInstance;

        // A class name N resolves to the type N in this namespace inside the TV_SwigDbMgd
        // assembly, so types outside that namespace or assembly are not found.
        Type type = Type.GetType(string.Concat("Teigha.Visualize.", className, ",TV_SwigDbMgd"));
        if (type == null)
          return null;

        // The type needs a public constructor taking (IntPtr, bool), the same shape as this
        // class's pointer constructor.
        var ctorInfo = type.GetConstructor(new Type[] { typeof(IntPtr), typeof(bool) });

        // The emitted method loads both arguments, calls that constructor and casts the result.
        // Later creations of the same class then cost one delegate call instead of reflection.
        var method = new System.Reflection.Emit.DynamicMethod("CreateObject_" + className, type, new Type[] { typeof(IntPtr), typeof(bool) });
        var ilGen = method.GetILGenerator();
        ilGen.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
        ilGen.Emit(System.Reflection.Emit.OpCodes.Ldarg_1);
        ilGen.Emit(System.Reflection.Emit.OpCodes.Newobj, ctorInfo);
        ilGen.Emit(System.Reflection.Emit.OpCodes.Castclass, type);
        ilGen.Emit(System.Reflection.Emit.OpCodes.Ret);
        OdTvBaseImportParamsDynamicCreatorDelegate efficientCtor = (OdTvBaseImportParamsDynamicCreatorDelegate)method.CreateDelegate(typeof(OdTvBaseImportParams.OdTvBaseImportParamsDynamicCreatorDelegate));

        // Only this method adds entries, and it does so under the lock, so TryAdd here does not
        // meet an existing key.
        constructorMap.TryAdd(className, efficientCtor);
        return efficientCtor;
      }
    }
    else
      return delegateInstance;
  }
  /// <summary>
  /// If isA reports a name with no matching managed type, the object is still wrapped, as a plain
  /// OdTvBaseImportParams with the given ownership. The native isA call reads the pointer before
  /// any wrapper exists, so the pointer must already be valid.
  /// </summary>
  public static OdTvBaseImportParams createObjectInternal(HandleRef pointer, bool own)
  {
    OdTvBaseImportParams.OdTvBaseImportParamsDynamicCreatorDelegate concreteFactory = OdTvBaseImportParams.odrxFindCreatorDelegate(TV_GlobalsPINVOKE.OdTvBaseImportParams_isA(pointer));
    if(concreteFactory == null)
      return new OdTvBaseImportParams(pointer.Handle, own);
    return concreteFactory(pointer.Handle, own);
  }

  public OdTvBaseImportParams() : this(TV_GlobalsPINVOKE.new_OdTvBaseImportParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setFilePath(string filePath) {
    TV_GlobalsPINVOKE.OdTvBaseImportParams_setFilePath(swigCPtr, filePath);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getFilePath() {
    string ret = TV_GlobalsPINVOKE.OdTvBaseImportParams_getFilePath(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStreamBuffer(Teigha.Core.OdStreamBuf pBuffer) {
    TV_GlobalsPINVOKE.OdTvBaseImportParams_setStreamBuffer(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// With a memory transaction open, an owning wrapper goes to the transaction and a non-owning one
  /// is returned; otherwise the returned wrapper owns the stream. The helper receives the declared
  /// type OdStreamBuf together with the raw pointer.
  /// </summary>
  public Teigha.Core.OdStreamBuf getStreamBuffer() {
    Teigha.Core.MemoryTransaction autoMemTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = TV_GlobalsPINVOKE.OdTvBaseImportParams_getStreamBuffer(swigCPtr);
Teigha.Core.OdStreamBuf ret = null;
if (autoMemTr != null) {
autoMemTr.AddObject((Teigha.Core.OdStreamBuf)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdStreamBuf), __ret, true));
  ret = (Teigha.Core.OdStreamBuf)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdStreamBuf), __ret, false);
} else {
  ret = (Teigha.Core.OdStreamBuf)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdStreamBuf), __ret, true);
}
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setProfiling(OdTvFilerTimeProfiling pProfilingInfo) {
    TV_GlobalsPINVOKE.OdTvBaseImportParams_setProfiling(swigCPtr, OdTvFilerTimeProfiling.getCPtr(pProfilingInfo));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvFilerTimeProfiling getProfiling() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvBaseImportParams_getProfiling(swigCPtr);
    // The profiling object is wrapped without ownership, so disposing the result never deletes the
    // native object. A zero pointer gives null.
    OdTvFilerTimeProfiling ret = (cPtr == IntPtr.Zero) ? null : new OdTvFilerTimeProfiling(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setProgressMeter(Teigha.Core.OdDbHostAppProgressMeter pProgressMeter) {
    TV_GlobalsPINVOKE.OdTvBaseImportParams_setProgressMeter(swigCPtr, Teigha.Core.OdDbHostAppProgressMeter.getCPtr(pProgressMeter));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdDbHostAppProgressMeter getProgressMeter() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvBaseImportParams_getProgressMeter(swigCPtr);
    // Non-owning wrapper, or null for a zero pointer, so the progress meter's native object is
    // never deleted through this result.
    Teigha.Core.OdDbHostAppProgressMeter ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdDbHostAppProgressMeter(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setNeedCDATree(bool bNeed) {
    TV_GlobalsPINVOKE.OdTvBaseImportParams_setNeedCDATree(swigCPtr, bNeed);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getNeedCDATree() {
    bool ret = TV_GlobalsPINVOKE.OdTvBaseImportParams_getNeedCDATree(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setNeedCollectPropertiesInCDA(bool bSet) {
    TV_GlobalsPINVOKE.OdTvBaseImportParams_setNeedCollectPropertiesInCDA(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getNeedCollectPropertiesInCDA() {
    bool ret = TV_GlobalsPINVOKE.OdTvBaseImportParams_getNeedCollectPropertiesInCDA(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setLowMemoryImportAbort(OdTvLowMemoryImportAbort arg0) {
    TV_GlobalsPINVOKE.OdTvBaseImportParams_setLowMemoryImportAbort(swigCPtr, OdTvLowMemoryImportAbort.getCPtr(arg0));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvLowMemoryImportAbort getLowMemoryImportAbort() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvBaseImportParams_getLowMemoryImportAbort(swigCPtr);
    // Same non-owning pattern: null when no abort object is attached, and disposing the result
    // deletes nothing.
    OdTvLowMemoryImportAbort ret = (cPtr == IntPtr.Zero) ? null : new OdTvLowMemoryImportAbort(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native class name. createObjectInternal calls the same native function to choose
  /// which managed subclass to construct.
  /// </summary>
  public string isA() {
    string ret = TV_GlobalsPINVOKE.OdTvBaseImportParams_isA(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

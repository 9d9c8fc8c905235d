/*
 * Wraps a native tree node through P/Invoke calls into TV_GlobalsPINVOKE, passing the held native
 * pointer on every call. Each call checks for a pending native exception and rethrows it in
 * managed code before returning. Factory-style methods (cast, createObject, getSiblingNode,
 * select) look up the current MemoryTransaction first. When one exists, an owning wrapper is
 * registered with it and a non-owning wrapper is returned. Without one, the returned wrapper owns
 * the native object itself. Dispose and the finalizer share a per-instance lock so the native
 * delete is not run twice.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvCDATreeNode : Teigha.Core.OdRxModelTreeBaseNode {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvCDATreeNode(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvCDATreeNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvCDATreeNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer only forwards to Dispose, which suppresses further finalization once it has run.
  /// </summary>
  ~OdTvCDATreeNode() {
    Dispose();
  }

  public override void Dispose() {
    // The outer checks skip the lock in the common already-disposed case. The lock must still be
    // taken and the checks repeated inside it, so two threads cannot both call the native delete.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if((swigCPtr.Handle != IntPtr.Zero) && swigCMemOwn) {
            // Ownership is cleared before the native delete, so a re-entrant Dispose sees no
            // ownership and does nothing.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvCDATreeNode(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed even for non-owning wrappers, so later calls on this instance pass a
      // null pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    // Base cleanup runs after this class has released its pointer, whether or not this instance
    // owned the native object.
    base.Dispose();
  }

  /// <summary>
  /// Returns a wrapper of this type around whatever pointer the native cast yields for pObj.
  /// Ownership follows the transaction rule described above.
  /// </summary>
  public static OdTvCDATreeNode cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
   IntPtr __ret = TV_GlobalsPINVOKE.OdTvCDATreeNode_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
  OdTvCDATreeNode _ret = null;
  // With a transaction, two wrappers share one pointer. Only the one added to the transaction owns
  // it, so the returned wrapper can be dropped without freeing the native object.
  if(transaction != null) 
    { 
       	transaction.AddObject((OdTvCDATreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Visualize.OdTvCDATreeNode), __ret, true));
        _ret = (OdTvCDATreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Visualize.OdTvCDATreeNode), __ret, false);
    } else {
        _ret = (OdTvCDATreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Visualize.OdTvCDATreeNode), __ret, true);
    }
	// The check runs after the wrapper is built, so a native error still throws even though a
	// wrapper already exists.
	if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
	return _ret;
}

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the returned object does not
    // delete the native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), TV_GlobalsPINVOKE.OdTvCDATreeNode_desc(), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), TV_GlobalsPINVOKE.OdTvCDATreeNode_isA(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped as the base object type without ownership, whatever protocol class was
    // asked for.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxObject), TV_GlobalsPINVOKE.OdTvCDATreeNode_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native node. The transaction rule decides which wrapper owns it: with a
  /// transaction it is the transaction's copy, otherwise the returned one.
  /// </summary>
  public static OdTvCDATreeNode createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
   IntPtr __ret = TV_GlobalsPINVOKE.OdTvCDATreeNode_createObject();
  OdTvCDATreeNode _ret = null;
  if(transaction != null) 
    { 
       	transaction.AddObject((OdTvCDATreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Visualize.OdTvCDATreeNode), __ret, true));
        _ret = (OdTvCDATreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Visualize.OdTvCDATreeNode), __ret, false);
    } else {
        _ret = (OdTvCDATreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Visualize.OdTvCDATreeNode), __ret, true);
    }
	if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
	return _ret;
}

  public virtual OdTvEntityIdsArray getTvEntitiesIds() {
    // The array wrapper is non-owning, so disposing it leaves the native array untouched.
    OdTvEntityIdsArray ret = new OdTvEntityIdsArray(TV_GlobalsPINVOKE.OdTvCDATreeNode_getTvEntitiesIds(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvEntityId getTvEntityId(OdTvGsViewId viewId) {
    // Unlike the ids array, the returned id wrapper owns its native value and frees it on dispose.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvCDATreeNode_getTvEntityId(swigCPtr, OdTvGsViewId.getCPtr(viewId)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult addTvEntityId(OdTvEntityId id) {
    // The native integer status is cast directly to OdTvResult, with no range check.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCDATreeNode_addTvEntityId(swigCPtr, OdTvEntityId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// parentsPath is passed as a native array pointer alongside the view. A zero result pointer
  /// yields null rather than an empty set, so callers must test for null.
  /// </summary>
  public virtual OdTvSelectionSet select(OdTvGsViewId viewId, OdTvCDATreeNodePtrArray parentsPath) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvCDATreeNode_select__SWIG_0(swigCPtr, OdTvGsViewId.getCPtr(viewId), OdTvCDATreeNodePtrArray.getCPtr(parentsPath));    
    OdTvSelectionSet ret = null;
    if (IntPtr.Zero != cPtr) 
    {
        if(transaction != null)
        {
            // Two wrappers are built on one pointer. The transaction's wrapper owns it, and the
            // returned one does not.
            transaction.AddObject(new OdTvSelectionSet(cPtr, true));
		    ret = new OdTvSelectionSet(cPtr, false);
        } else {
            ret = new OdTvSelectionSet(cPtr, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above but without a parents path. It is routed to a separate native entry
  /// point.
  /// </summary>
  public virtual OdTvSelectionSet select(OdTvGsViewId viewId) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvCDATreeNode_select__SWIG_1(swigCPtr, OdTvGsViewId.getCPtr(viewId));    
    OdTvSelectionSet ret = null;
    if (IntPtr.Zero != cPtr) 
    {
        if(transaction != null)
        {
            transaction.AddObject(new OdTvSelectionSet(cPtr, true));
		    ret = new OdTvSelectionSet(cPtr, false);
        } else {
            ret = new OdTvSelectionSet(cPtr, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isolate and hide both act on a single view id and return the native status without
  /// interpreting it.
  /// </summary>
  public virtual OdTvResult isolate(OdTvGsViewId viewId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCDATreeNode_isolate(swigCPtr, OdTvGsViewId.getCPtr(viewId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult hide(OdTvGsViewId viewId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCDATreeNode_hide(swigCPtr, OdTvGsViewId.getCPtr(viewId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult addProperty(Teigha.Core.PropertyInfo info) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvCDATreeNode_addProperty(swigCPtr, Teigha.Core.PropertyInfo.getCPtr(info));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each setter below passes its flag straight to the native node. Its matching getter reads the
  /// value back from native code, so no state is cached in this wrapper.
  /// </summary>
  public virtual void setInvisible(bool bInvisible) {
    TV_GlobalsPINVOKE.OdTvCDATreeNode_setInvisible(swigCPtr, bInvisible);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool getInvisible() {
    bool ret = TV_GlobalsPINVOKE.OdTvCDATreeNode_getInvisible(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setExploded(bool bExploded) {
    TV_GlobalsPINVOKE.OdTvCDATreeNode_setExploded(swigCPtr, bExploded);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool getExploded() {
    bool ret = TV_GlobalsPINVOKE.OdTvCDATreeNode_getExploded(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setNeedGroup(bool bNeedGroup) {
    TV_GlobalsPINVOKE.OdTvCDATreeNode_setNeedGroup(swigCPtr, bNeedGroup);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool getNeedGroup() {
    bool ret = TV_GlobalsPINVOKE.OdTvCDATreeNode_getNeedGroup(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setAlwaysGroup(bool bShouldGroup) {
    TV_GlobalsPINVOKE.OdTvCDATreeNode_setAlwaysGroup(swigCPtr, bShouldGroup);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool getAlwaysGroup() {
    bool ret = TV_GlobalsPINVOKE.OdTvCDATreeNode_getAlwaysGroup(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The managed string is marshalled by the P/Invoke declaration. No null check is done here.
  /// </summary>
  public virtual void setNodeName(string name) {
    TV_GlobalsPINVOKE.OdTvCDATreeNode_setNodeName(swigCPtr, name);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setViewportObject(OdTvGsViewId viewportId) {
    TV_GlobalsPINVOKE.OdTvCDATreeNode_setViewportObject(swigCPtr, OdTvGsViewId.getCPtr(viewportId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual OdTvGsViewId getViewportObject() {
    // The returned view id wrapper owns its native value.
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvCDATreeNode_getViewportObject(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setSiblingNode(OdTvCDATreeNode pNode) {
    // A null pNode is sent as a zero pointer because getCPtr handles null.
    TV_GlobalsPINVOKE.OdTvCDATreeNode_setSiblingNode(swigCPtr, OdTvCDATreeNode.getCPtr(pNode));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is wrapped even if the native pointer is zero, because the transaction branch
  /// applies no zero check, unlike select.
  /// </summary>
  public virtual OdTvCDATreeNode getSiblingNode() {
   Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
   IntPtr __ret = TV_GlobalsPINVOKE.OdTvCDATreeNode_getSiblingNode(swigCPtr);
  OdTvCDATreeNode _ret = null;
  if(transaction != null) 
    { 
       	transaction.AddObject((OdTvCDATreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Visualize.OdTvCDATreeNode), __ret, true));
        _ret = (OdTvCDATreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Visualize.OdTvCDATreeNode), __ret, false);
    } else {
        _ret = (OdTvCDATreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Visualize.OdTvCDATreeNode), __ret, true);
    }
	if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
	return _ret;
}

  public virtual OdTvModelId getTvModelId() {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvCDATreeNode_getTvModelId(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setTvModelId(OdTvModelId id) {
    TV_GlobalsPINVOKE.OdTvCDATreeNode_setTvModelId(swigCPtr, OdTvModelId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than an instance, so it can be called before any wrapper exists for
  /// that pointer.
  /// </summary>
  protected static String getRealClassName(IntPtr ptr) {
    String ret = TV_GlobalsPINVOKE.OdTvCDATreeNode_getRealClassName(ptr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native pointer used by every call in this class, set in the constructor and zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// One lock per instance. It serializes only this instance's disposal, not calls from different
  /// wrappers sharing a pointer.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// Values are distinct single bits, so they can be OR-ed together. For example, kInvisible |
  /// kShouldGroup gives 0x5, and masking with 0x4 recovers kShouldGroup.
  /// </summary>
  public enum Options {
    kInvisible = 0x1,
    kExploded = 0x2,
    kShouldGroup = 0x4,
    kShouldAlwaysGroup = 0x8
  }
}

}

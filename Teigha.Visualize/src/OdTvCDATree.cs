/*
 * Wraps a native model hierarchy tree whose nodes are added by name and object type and come back
 * as OdTvCDATreeNode wrappers. Trees come from createObject or cast. Each pointer returned
 * natively is wrapped through Helpers. When a MemoryManager transaction is current, an owning
 * wrapper is registered with it and the caller gets a non-owning one; otherwise the caller's
 * wrapper owns the object. Class metadata from desc, isA and queryX is wrapped without ownership.
 * Every native call is followed by a check that rethrows a pending native exception.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;

namespace Teigha.Visualize {
public class OdTvCDATree : OdRxModelHierarchyTreeBase {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvCDATree(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvCDATree_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvCDATree obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvCDATree() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvCDATree(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static OdTvCDATree cast(OdRxObject pObj) {
    // The transaction is read before the native call, so it decides who owns the pointer the call
    // returns.
    MemoryTransaction mt0 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp0 = TV_GlobalsPINVOKE.OdTvCDATree_cast(OdRxObject.getCPtr(pObj));
    OdTvCDATree ret = null;
    // With a transaction, two wrappers share tmp0: the owning one goes to the transaction, which
    // releases it later, and the non-owning one is returned, so disposing the result does not free
    // the object.
    if(mt0 != null)
    {
     mt0.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(OdTvCDATree), tmp0, true) as OdTvCDATree);
     ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdTvCDATree), tmp0, false) as OdTvCDATree;
    } else
     ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdTvCDATree), tmp0, true) as OdTvCDATree;
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // Wrapped with ownership false, so the class descriptor is not freed when this wrapper goes
    // away.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), TV_GlobalsPINVOKE.OdTvCDATree_desc(), false) as OdRxClass;
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), TV_GlobalsPINVOKE.OdTvCDATree_isA(swigCPtr), false) as OdRxClass;
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Ownership is false here too; the returned object is not released through this wrapper.
    OdRxObject ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxObject), TV_GlobalsPINVOKE.OdTvCDATree_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false) as OdRxObject;
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same transaction handling as cast, applied to a newly created native tree.
  /// </summary>
  public static OdTvCDATree createObject() {
    MemoryTransaction mt0 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp0 = TV_GlobalsPINVOKE.OdTvCDATree_createObject();
    OdTvCDATree ret = null;
    if(mt0 != null)
    {
     mt0.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(OdTvCDATree), tmp0, true) as OdTvCDATree);
     ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdTvCDATree), tmp0, false) as OdTvCDATree;
    } else
     ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdTvCDATree), tmp0, true) as OdTvCDATree;
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvCDATreeNode addNode(out OdTvCDATreeNode pNode, string strName, HierarchyTreeObjectType type, ref OdTvResult rc) {
    // The native call returns two pointers: the node as its result, and a second one through tmp0
    // for pNode. tmp0 starts at zero, so pNode still gets a value if the call throws.
    IntPtr tmp0 = IntPtr.Zero;
    try {
      MemoryTransaction mt0 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr tmp1 = TV_GlobalsPINVOKE.OdTvCDATree_addNode__SWIG_0(swigCPtr, out tmp0, strName, (int)type, ref rc);
      OdTvCDATreeNode ret = null;
      if(mt0 != null)
      {
       mt0.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(OdTvCDATreeNode), tmp1, true) as OdTvCDATreeNode);
       ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdTvCDATreeNode), tmp1, false) as OdTvCDATreeNode;
      } else
       ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdTvCDATreeNode), tmp1, true) as OdTvCDATreeNode;
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The finally block runs even when a pending exception is rethrown, so the out parameter
      // pNode is always assigned. The transaction is fetched again because the one in the try
      // block is out of scope here.
      MemoryTransaction mt0 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(mt0 != null) mt0.AddObject(Helpers.odCreateObjectInternal<OdTvCDATreeNode>(typeof(OdTvCDATreeNode), tmp0, true) as OdTvCDATreeNode);
      // pNode owns its pointer only when no transaction exists; otherwise the wrapper handed to
      // the transaction does.
      pNode = Helpers.odCreateObjectInternal<OdTvCDATreeNode>(typeof(OdTvCDATreeNode), tmp0, mt0 == null);
    }
  }

  /// <summary>
  /// Same as the overload above but without rc, so no status is reported.
  /// </summary>
  public virtual OdTvCDATreeNode addNode(out OdTvCDATreeNode pNode, string strName, HierarchyTreeObjectType type) {
    IntPtr tmp0 = IntPtr.Zero;
    try {
      MemoryTransaction mt0 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr tmp1 = TV_GlobalsPINVOKE.OdTvCDATree_addNode__SWIG_1(swigCPtr, out tmp0, strName, (int)type);
      OdTvCDATreeNode ret = null;
      if(mt0 != null)
      {
       mt0.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(OdTvCDATreeNode), tmp1, true) as OdTvCDATreeNode);
       ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdTvCDATreeNode), tmp1, false) as OdTvCDATreeNode;
      } else
       ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdTvCDATreeNode), tmp1, true) as OdTvCDATreeNode;
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      MemoryTransaction mt0 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(mt0 != null) mt0.AddObject(Helpers.odCreateObjectInternal<OdTvCDATreeNode>(typeof(OdTvCDATreeNode), tmp0, true) as OdTvCDATreeNode);
      pNode = Helpers.odCreateObjectInternal<OdTvCDATreeNode>(typeof(OdTvCDATreeNode), tmp0, mt0 == null);
    }
  }

  public virtual OdTvResult enableViewports() {
    int ret = TV_GlobalsPINVOKE.OdTvCDATree_enableViewports(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Static and taking a raw pointer, so it needs no wrapper instance to ask the native side for
  /// the class name.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = TV_GlobalsPINVOKE.OdTvCDATree_getRealClassName(ptr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}

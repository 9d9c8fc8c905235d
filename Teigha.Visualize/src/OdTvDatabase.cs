/*
 * Wraps a native Visualize database in a managed class. Each public method hands the pointer held
 * in swigCPtr to an entry point on TV_GlobalsPINVOKE and turns the native result into a managed
 * wrapper, an enum or a primitive. The database creates, finds, removes, clears and iterates
 * models, blocks, linetypes, layers, text styles, materials, raster images, devices, visual styles
 * and backgrounds, and it also writes, exports, appends and reports statistics. After every native
 * call the method rethrows any exception the native layer left pending, and only then returns its
 * result. Iterator getters share ownership with the current MemoryTransaction when one exists,
 * while ids and other objects come back owned by their new wrapper. Dispose deletes an owned
 * native object once, guarded by a per-instance lock, and leaves swigCPtr as a zero handle that
 * later calls pass on unchanged.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;

namespace Teigha.Visualize {

/// <summary>
/// Derives from OdTvIObjectWithXdata, so the base keeps its own handle, built from the upcast
/// pointer, together with the swigCMemOwn ownership flag used below. This class keeps a second
/// handle to the same native object, typed as the database, and passes that handle to every
/// database entry point.
/// </summary>
public class OdTvDatabase : OdTvIObjectWithXdata {
  /// <summary>
  /// The HandleRef pairs the native address with this wrapper, which keeps the wrapper from being
  /// collected while a P/Invoke call that receives it is still running. Dispose replaces it with a
  /// zero handle, and getCPtr hands it out unchanged.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock used only by Dispose. An explicit Dispose and the finalizer thread can then
  /// not both pass the ownership test and delete the native database twice.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// Binds a managed wrapper to an existing native pointer and is hidden from editor completion,
  /// since callers normally receive databases from other calls rather than build them. The base
  /// receives the pointer converted by OdTvDatabase_SWIGUpcast, while this class stores the
  /// unconverted pointer, so each level addresses the same object through its own type. With
  /// cMemoryOwn true, this wrapper deletes the native database in Dispose. With false, deleting it
  /// is left to another owner.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvDatabase(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDatabase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle used when a database must be passed to a native call. A null argument
  /// yields a handle carrying IntPtr.Zero instead of throwing, so callers can forward a missing
  /// database without their own check. After Dispose the returned handle is also zero.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDatabase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose when the wrapper is collected without being disposed, so an owned native database
  /// is still deleted. Explicit disposal calls GC.SuppressFinalize, so this runs at most once per
  /// wrapper in the usual case.
  /// </summary>
  ~OdTvDatabase() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native database only when this wrapper owns it. Tracing an owned wrapper disposed
  /// explicitly: the handle is nonzero, swigCMemOwn is true, the lock is taken, the recheck passes,
  /// the flag is cleared and delete_OdTvDatabase runs, then the handle is zeroed, finalization is
  /// suppressed and base.Dispose runs. A second call finds the zero handle and goes straight to
  /// SuppressFinalize and base.Dispose. A non-owning wrapper skips the delete but still zeroes its
  /// handle.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
          lock (locker) {
              // Rechecks both conditions inside the lock, because another thread may have passed
              // the outer test and finished the delete while this one waited.
              if (swigCPtr.Handle != IntPtr.Zero  && swigCMemOwn) {
                  // The flag is cleared before the native delete. If delete_OdTvDatabase throws,
                  // the flag already reads false and no later Dispose or finalizer tries the
                  // delete again.
                  swigCMemOwn = false; 
                  TV_GlobalsPINVOKE.delete_OdTvDatabase(swigCPtr);
              }
          }
       // Clears the flag again after the lock is released, so it ends false whichever thread did
       // the delete.
       swigCMemOwn = false; 
       }
       // The handle is zeroed on the owned and non-owned paths alike. From here on, getCPtr and
       // every wrapper method pass IntPtr.Zero rather than the old address.
       swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Reached whether or not the handle was already zero, so a repeated Dispose also keeps the
    // finalizer from running.
    GC.SuppressFinalize(this);
    // The base class gets its turn after this class has finished its delete and cleared
    // swigCMemOwn. The base therefore sees the flag as false.
    base.Dispose();
  }

  /// <summary>
  /// Creates a model from a name, a model type and a save flag, and writes the native result code
  /// into rc. Because rc is a ref parameter, C# requires the caller to assign it before the call.
  /// The native pointer returned is wrapped in an OdTvModelId with ownership true, so that id
  /// wrapper is responsible for its own native copy.
  /// </summary>
  public virtual OdTvModelId createModel(string name, OdTvModel.Type type, bool bNeedSaveInFile, ref OdTvResult rc) {
    // The OdTvModel.Type enum crosses to native code as its integer value through the (int) cast.
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_createModel__SWIG_0(swigCPtr, name, (int)type, bNeedSaveInFile, ref rc), true);
    // The pending-exception check comes after the id wrapper is built. When an exception is
    // pending, the new OdTvModelId is never returned and is left to the garbage collector.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The shorter createModel overloads each call a separate native entry point that takes fewer
  /// arguments. Values for the omitted parameters are settled on the native side, not here. Without
  /// rc, failure shows only through the returned id or a pending exception.
  /// </summary>
  public virtual OdTvModelId createModel(string name, OdTvModel.Type type, bool bNeedSaveInFile) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_createModel__SWIG_1(swigCPtr, name, (int)type, bNeedSaveInFile), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits both the save flag and rc. The remaining name and type go to the third native
  /// createModel entry point.
  /// </summary>
  public virtual OdTvModelId createModel(string name, OdTvModel.Type type) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_createModel__SWIG_2(swigCPtr, name, (int)type), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-only form. The model type and save flag are not given here and are left to the native
  /// entry point.
  /// </summary>
  public virtual OdTvModelId createModel(string name) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_createModel__SWIG_3(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the model named by id. The id's native pointer comes from OdTvModelId.getCPtr, and the
  /// integer status is cast to OdTvResult.
  /// </summary>
  public virtual OdTvResult removeModel(OdTvModelId id) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_removeModel(swigCPtr, OdTvModelId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    // Casting an int to an enum never throws in C#. A native code with no named OdTvResult member
    // is returned as an unnamed enum value rather than rejected.
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Removes every model at once through a single native call that takes only the database handle.
  /// The result is converted to OdTvResult as in removeModel.
  /// </summary>
  public virtual OdTvResult clearModels() {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_clearModels(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Looks up a model by name and reports the native status in rc. The returned OdTvModelId is
  /// owned by its wrapper whatever the lookup found. The managed side does no test of its own for a
  /// missing model.
  /// </summary>
  public virtual OdTvModelId findModel(string name, ref OdTvResult rc) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_findModel__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup without a status code. Callers learn of a missing model only from the returned id
  /// itself.
  /// </summary>
  public virtual OdTvModelId findModel(string name) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_findModel__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an iterator over the models, with ownership depending on the current
  /// MemoryTransaction. With a transaction, two wrappers share one native pointer: an owning one is
  /// handed to the transaction and a non-owning one is returned. The native iterator then lives
  /// until the transaction releases it, and disposing the returned wrapper does not free it.
  /// Without a transaction, the returned wrapper owns the iterator. A zero pointer gives null and
  /// registers nothing.
  /// </summary>
  public virtual OdTvModelsIterator getModelsIterator(ref OdTvResult rc) {
    // The transaction is read before the native call, so the ownership choice follows the
    // transaction that was current when the method started.
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getModelsIterator__SWIG_0(swigCPtr, ref rc);
    OdTvModelsIterator ret = null;
    // A zero native pointer skips both wrapper constructions, and the method returns null after
    // the exception check.
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        // The transaction's copy holds ownership, so the native iterator is freed when the
        // transaction disposes its objects, not when the caller drops the iterator.
        mTrans.AddObject(new OdTvModelsIterator(cPtr, true));
        // The returned wrapper is built with ownership false. Disposing it or letting it be
        // collected leaves the native iterator to the transaction.
        ret = new OdTvModelsIterator(cPtr, false);
      } else {
        // Without a transaction the caller's wrapper is the only owner, and disposing it frees the
        // native iterator.
        ret = new OdTvModelsIterator(cPtr, true);
      }
    }
    // By the time this check runs, an owning wrapper may already be registered with the
    // transaction. A thrown exception therefore leaves that wrapper with the transaction, while
    // the non-owning one is discarded.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership handling as the overload above, without reporting a status code.
  /// </summary>
  public virtual OdTvModelsIterator getModelsIterator() {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getModelsIterator__SWIG_1(swigCPtr);
    OdTvModelsIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvModelsIterator(cPtr, true));
        ret = new OdTvModelsIterator(cPtr, false);
      } else {
        ret = new OdTvModelsIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a named block and returns an owned OdTvBlockId, with the native status written into
  /// rc.
  /// </summary>
  public virtual OdTvBlockId createBlock(string name, ref OdTvResult rc) {
    OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvDatabase_createBlock__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Block creation without a status code. Failure surfaces only through the returned id or a
  /// pending exception.
  /// </summary>
  public virtual OdTvBlockId createBlock(string name) {
    OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvDatabase_createBlock__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the block referenced by id and returns the native status as OdTvResult.
  /// </summary>
  public virtual OdTvResult removeBlock(OdTvBlockId id) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_removeBlock(swigCPtr, OdTvBlockId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Removes all blocks from the database in one native call.
  /// </summary>
  public virtual OdTvResult clearBlocks() {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_clearBlocks(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Finds a block by name and reports the native status in rc.
  /// </summary>
  public virtual OdTvBlockId findBlock(string name, ref OdTvResult rc) {
    OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvDatabase_findBlock__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name lookup for blocks without a status code.
  /// </summary>
  public virtual OdTvBlockId findBlock(string name) {
    OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvDatabase_findBlock__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Iterator over blocks. A current MemoryTransaction owns the native iterator and the caller
  /// receives a non-owning wrapper; with no transaction the caller's wrapper owns it; a zero
  /// pointer yields null.
  /// </summary>
  public virtual OdTvBlocksIterator getBlocksIterator(ref OdTvResult rc) {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getBlocksIterator__SWIG_0(swigCPtr, ref rc);
    OdTvBlocksIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvBlocksIterator(cPtr, true));
        ret = new OdTvBlocksIterator(cPtr, false);
      } else {
        ret = new OdTvBlocksIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Block iterator without a status code, following the same three ownership cases as the overload
  /// above.
  /// </summary>
  public virtual OdTvBlocksIterator getBlocksIterator() {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getBlocksIterator__SWIG_1(swigCPtr);
    OdTvBlocksIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvBlocksIterator(cPtr, true));
        ret = new OdTvBlocksIterator(cPtr, false);
      } else {
        ret = new OdTvBlocksIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a linetype from an OdTvLinetypeElementArray, passing the array's native pointer from
  /// its getCPtr.
  /// </summary>
  public virtual OdTvLinetypeId createLinetype(string name, OdTvLinetypeElementArray elements, ref OdTvResult rc) {
    OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvDatabase_createLinetype__SWIG_0(swigCPtr, name, OdTvLinetypeElementArray.getCPtr(elements), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Array-based linetype creation without rc.
  /// </summary>
  public virtual OdTvLinetypeId createLinetype(string name, OdTvLinetypeElementArray elements) {
    OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvDatabase_createLinetype__SWIG_1(swigCPtr, name, OdTvLinetypeElementArray.getCPtr(elements)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pointer-and-count form of linetype creation. nElements is passed to native code unchanged, and
  /// the managed side makes no check that it matches what elements points to.
  /// </summary>
  public virtual OdTvLinetypeId createLinetype(string name, int nElements, OdTvLinetypeElementPtr elements, ref OdTvResult rc) {
    OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvDatabase_createLinetype__SWIG_2(swigCPtr, name, nElements, OdTvLinetypeElementPtr.getCPtr(elements), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pointer-and-count linetype creation without a status code. The count is again forwarded
  /// unchecked.
  /// </summary>
  public virtual OdTvLinetypeId createLinetype(string name, int nElements, OdTvLinetypeElementPtr elements) {
    OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvDatabase_createLinetype__SWIG_3(swigCPtr, name, nElements, OdTvLinetypeElementPtr.getCPtr(elements)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes one linetype by id and returns the status as OdTvResult.
  /// </summary>
  public virtual OdTvResult removeLinetype(OdTvLinetypeId id) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_removeLinetype(swigCPtr, OdTvLinetypeId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Clears all linetypes with one native call.
  /// </summary>
  public virtual OdTvResult clearLinetypes() {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_clearLinetypes(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Looks up a linetype by name, with the native status written into rc.
  /// </summary>
  public virtual OdTvLinetypeId findLinetype(string name, ref OdTvResult rc) {
    OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvDatabase_findLinetype__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Linetype lookup without a status code.
  /// </summary>
  public virtual OdTvLinetypeId findLinetype(string name) {
    OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvDatabase_findLinetype__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Linetype iterator. Ownership goes to the current MemoryTransaction if one exists, otherwise to
  /// the returned wrapper; a zero pointer gives null.
  /// </summary>
  public virtual OdTvLinetypesIterator getLinetypesIterator(ref OdTvResult rc) {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getLinetypesIterator__SWIG_0(swigCPtr, ref rc);
    OdTvLinetypesIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvLinetypesIterator(cPtr, true));
        ret = new OdTvLinetypesIterator(cPtr, false);
      } else {
        ret = new OdTvLinetypesIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Linetype iterator without rc, with the same ownership rules.
  /// </summary>
  public virtual OdTvLinetypesIterator getLinetypesIterator() {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getLinetypesIterator__SWIG_1(swigCPtr);
    OdTvLinetypesIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvLinetypesIterator(cPtr, true));
        ret = new OdTvLinetypesIterator(cPtr, false);
      } else {
        ret = new OdTvLinetypesIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a named layer and returns an owned OdTvLayerId, with the status written into rc.
  /// </summary>
  public virtual OdTvLayerId createLayer(string name, ref OdTvResult rc) {
    OdTvLayerId ret = new OdTvLayerId(TV_GlobalsPINVOKE.OdTvDatabase_createLayer__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Layer creation without a status code.
  /// </summary>
  public virtual OdTvLayerId createLayer(string name) {
    OdTvLayerId ret = new OdTvLayerId(TV_GlobalsPINVOKE.OdTvDatabase_createLayer__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the layer referenced by id.
  /// </summary>
  public virtual OdTvResult removeLayer(OdTvLayerId id) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_removeLayer(swigCPtr, OdTvLayerId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Clears all layers in one native call.
  /// </summary>
  public virtual OdTvResult clearLayers() {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_clearLayers(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Finds a layer by name and reports the native status through rc.
  /// </summary>
  public virtual OdTvLayerId findLayer(string name, ref OdTvResult rc) {
    OdTvLayerId ret = new OdTvLayerId(TV_GlobalsPINVOKE.OdTvDatabase_findLayer__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Layer lookup without a status code.
  /// </summary>
  public virtual OdTvLayerId findLayer(string name) {
    OdTvLayerId ret = new OdTvLayerId(TV_GlobalsPINVOKE.OdTvDatabase_findLayer__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Layer iterator, following the same transaction-based ownership split as the model iterator.
  /// </summary>
  public virtual OdTvLayersIterator getLayersIterator(ref OdTvResult rc) {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getLayersIterator__SWIG_0(swigCPtr, ref rc);
    OdTvLayersIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvLayersIterator(cPtr, true));
        ret = new OdTvLayersIterator(cPtr, false);
      } else {
        ret = new OdTvLayersIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Layer iterator without rc. The zero-pointer case still returns null.
  /// </summary>
  public virtual OdTvLayersIterator getLayersIterator() {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getLayersIterator__SWIG_1(swigCPtr);
    OdTvLayersIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvLayersIterator(cPtr, true));
        ret = new OdTvLayersIterator(cPtr, false);
      } else {
        ret = new OdTvLayersIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a named text style and returns an owned OdTvTextStyleId.
  /// </summary>
  public virtual OdTvTextStyleId createTextStyle(string name, ref OdTvResult rc) {
    OdTvTextStyleId ret = new OdTvTextStyleId(TV_GlobalsPINVOKE.OdTvDatabase_createTextStyle__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Text style creation without a status code.
  /// </summary>
  public virtual OdTvTextStyleId createTextStyle(string name) {
    OdTvTextStyleId ret = new OdTvTextStyleId(TV_GlobalsPINVOKE.OdTvDatabase_createTextStyle__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the text style referenced by id.
  /// </summary>
  public virtual OdTvResult removeTextStyle(OdTvTextStyleId id) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_removeTextStyle(swigCPtr, OdTvTextStyleId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Clears all text styles.
  /// </summary>
  public virtual OdTvResult clearTextStyles() {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_clearTextStyles(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Looks up a text style by name, with the status written into rc.
  /// </summary>
  public virtual OdTvTextStyleId findTextStyle(string name, ref OdTvResult rc) {
    OdTvTextStyleId ret = new OdTvTextStyleId(TV_GlobalsPINVOKE.OdTvDatabase_findTextStyle__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Text style lookup without a status code.
  /// </summary>
  public virtual OdTvTextStyleId findTextStyle(string name) {
    OdTvTextStyleId ret = new OdTvTextStyleId(TV_GlobalsPINVOKE.OdTvDatabase_findTextStyle__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Text style iterator. Ownership follows the current MemoryTransaction as in getModelsIterator.
  /// </summary>
  public virtual OdTvTextStylesIterator getTextStylesIterator(ref OdTvResult rc) {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getTextStylesIterator__SWIG_0(swigCPtr, ref rc);
    OdTvTextStylesIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvTextStylesIterator(cPtr, true));
        ret = new OdTvTextStylesIterator(cPtr, false);
      } else {
        ret = new OdTvTextStylesIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Text style iterator without rc.
  /// </summary>
  public virtual OdTvTextStylesIterator getTextStylesIterator() {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getTextStylesIterator__SWIG_1(swigCPtr);
    OdTvTextStylesIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvTextStylesIterator(cPtr, true));
        ret = new OdTvTextStylesIterator(cPtr, false);
      } else {
        ret = new OdTvTextStylesIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a named material and returns an owned OdTvMaterialId.
  /// </summary>
  public virtual OdTvMaterialId createMaterial(string name, ref OdTvResult rc) {
    OdTvMaterialId ret = new OdTvMaterialId(TV_GlobalsPINVOKE.OdTvDatabase_createMaterial__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Material creation without a status code.
  /// </summary>
  public virtual OdTvMaterialId createMaterial(string name) {
    OdTvMaterialId ret = new OdTvMaterialId(TV_GlobalsPINVOKE.OdTvDatabase_createMaterial__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the material referenced by id.
  /// </summary>
  public virtual OdTvResult removeMaterial(OdTvMaterialId id) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_removeMaterial(swigCPtr, OdTvMaterialId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Clears all materials in one native call.
  /// </summary>
  public virtual OdTvResult clearMaterials() {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_clearMaterials(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Finds a material by name, with the native status written into rc.
  /// </summary>
  public virtual OdTvMaterialId findMaterial(string name, ref OdTvResult rc) {
    OdTvMaterialId ret = new OdTvMaterialId(TV_GlobalsPINVOKE.OdTvDatabase_findMaterial__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-only material lookup without a status code.
  /// </summary>
  public virtual OdTvMaterialId findMaterial(string name) {
    OdTvMaterialId ret = new OdTvMaterialId(TV_GlobalsPINVOKE.OdTvDatabase_findMaterial__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lookup that hands both a comparator and a name to native code. The comparator's native pointer
  /// comes from OdTvMaterialComparator.getCPtr, and the managed side applies no matching of its
  /// own.
  /// </summary>
  public virtual OdTvMaterialId findMaterial(OdTvMaterialComparator pCmp, string name, ref OdTvResult rc) {
    OdTvMaterialId ret = new OdTvMaterialId(TV_GlobalsPINVOKE.OdTvDatabase_findMaterial__SWIG_2(swigCPtr, OdTvMaterialComparator.getCPtr(pCmp), name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Comparator-and-name lookup without a status code.
  /// </summary>
  public virtual OdTvMaterialId findMaterial(OdTvMaterialComparator pCmp, string name) {
    OdTvMaterialId ret = new OdTvMaterialId(TV_GlobalsPINVOKE.OdTvDatabase_findMaterial__SWIG_3(swigCPtr, OdTvMaterialComparator.getCPtr(pCmp), name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Comparator-only lookup. No name is passed, so the result depends on pCmp alone as the native
  /// side applies it.
  /// </summary>
  public virtual OdTvMaterialId findMaterial(OdTvMaterialComparator pCmp) {
    OdTvMaterialId ret = new OdTvMaterialId(TV_GlobalsPINVOKE.OdTvDatabase_findMaterial__SWIG_4(swigCPtr, OdTvMaterialComparator.getCPtr(pCmp)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Material iterator. The native iterator is owned by the current MemoryTransaction when one
  /// exists, otherwise by the returned wrapper.
  /// </summary>
  public virtual OdTvMaterialsIterator getMaterialsIterator(ref OdTvResult rc) {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getMaterialsIterator__SWIG_0(swigCPtr, ref rc);
    OdTvMaterialsIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvMaterialsIterator(cPtr, true));
        ret = new OdTvMaterialsIterator(cPtr, false);
      } else {
        ret = new OdTvMaterialsIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Material iterator without rc, with the same ownership rules.
  /// </summary>
  public virtual OdTvMaterialsIterator getMaterialsIterator() {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getMaterialsIterator__SWIG_1(swigCPtr);
    OdTvMaterialsIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvMaterialsIterator(cPtr, true));
        ret = new OdTvMaterialsIterator(cPtr, false);
      } else {
        ret = new OdTvMaterialsIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a raster image from a file path and forwards bLoad as given. Whether loading happens
  /// at once is decided natively, and the managed side does not read the file.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, string pathName, bool bLoad, ref OdTvResult rc) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_0(swigCPtr, name, pathName, bLoad, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Path-based raster creation without a status code.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, string pathName, bool bLoad) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_1(swigCPtr, name, pathName, bLoad), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Path-based form without bLoad or rc. The third native entry point supplies the rest.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, string pathName) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_2(swigCPtr, name, pathName), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a raster image from pixel data in the given format. width and height are unsigned, so
  /// negative sizes cannot be expressed. The pixel bytes pass through
  /// Teigha.Core.Helpers.MarshalbyteFixedArray before crossing to native code. The format enum
  /// travels as its integer value, and iAlignment is forwarded unchanged.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, OdTvRasterImage.Format format, uint width, uint height, byte[] data, uint iAlignment, ref OdTvResult rc) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_3(swigCPtr, name, (int)format, width, height, Teigha.Core.Helpers.MarshalbyteFixedArray(data), iAlignment, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Format-based pixel form without rc.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, OdTvRasterImage.Format format, uint width, uint height, byte[] data, uint iAlignment) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_4(swigCPtr, name, (int)format, width, height, Teigha.Core.Helpers.MarshalbyteFixedArray(data), iAlignment), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Format-based pixel form that also omits iAlignment, leaving the alignment to the native entry
  /// point.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, OdTvRasterImage.Format format, uint width, uint height, byte[] data) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_5(swigCPtr, name, (int)format, width, height, Teigha.Core.Helpers.MarshalbyteFixedArray(data)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Palette-based raster creation. Palette bytes and pixel bytes each go through
  /// MarshalbyteFixedArray separately, and both the palette format and bpi cross as integers.
  /// paletteSize, width and height are forwarded without checks against the array lengths.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, OdTvRasterImage.Format paletteformat, uint paletteSize, byte[] paletteData, OdTvRasterImage.BitPerIndex bpi, uint width, uint height, byte[] data, uint iAlignment, ref OdTvResult rc) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_6(swigCPtr, name, (int)paletteformat, paletteSize, Teigha.Core.Helpers.MarshalbyteFixedArray(paletteData), (int)bpi, width, height, Teigha.Core.Helpers.MarshalbyteFixedArray(data), iAlignment, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Palette-based form without a status code.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, OdTvRasterImage.Format paletteformat, uint paletteSize, byte[] paletteData, OdTvRasterImage.BitPerIndex bpi, uint width, uint height, byte[] data, uint iAlignment) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_7(swigCPtr, name, (int)paletteformat, paletteSize, Teigha.Core.Helpers.MarshalbyteFixedArray(paletteData), (int)bpi, width, height, Teigha.Core.Helpers.MarshalbyteFixedArray(data), iAlignment), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Palette-based form without iAlignment or rc.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, OdTvRasterImage.Format paletteformat, uint paletteSize, byte[] paletteData, OdTvRasterImage.BitPerIndex bpi, uint width, uint height, byte[] data) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_8(swigCPtr, name, (int)paletteformat, paletteSize, Teigha.Core.Helpers.MarshalbyteFixedArray(paletteData), (int)bpi, width, height, Teigha.Core.Helpers.MarshalbyteFixedArray(data)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pixel form with no format argument and an explicit bInverted flag, forwarded together with
  /// iAlignment.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, uint width, uint height, byte[] data, bool bInverted, uint iAlignment, ref OdTvResult rc) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_9(swigCPtr, name, width, height, Teigha.Core.Helpers.MarshalbyteFixedArray(data), bInverted, iAlignment, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as above without rc.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, uint width, uint height, byte[] data, bool bInverted, uint iAlignment) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_10(swigCPtr, name, width, height, Teigha.Core.Helpers.MarshalbyteFixedArray(data), bInverted, iAlignment), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as above without iAlignment. The native entry point decides the alignment.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, uint width, uint height, byte[] data, bool bInverted) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_11(swigCPtr, name, width, height, Teigha.Core.Helpers.MarshalbyteFixedArray(data), bInverted), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shortest pixel form: only the name, the size and the data are passed.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, uint width, uint height, byte[] data) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_12(swigCPtr, name, width, height, Teigha.Core.Helpers.MarshalbyteFixedArray(data)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the raster image referenced by id.
  /// </summary>
  public virtual OdTvResult removeRasterImage(OdTvRasterImageId id) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_removeRasterImage(swigCPtr, OdTvRasterImageId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Clears all raster images.
  /// </summary>
  public virtual OdTvResult clearRasterImages() {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_clearRasterImages(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Finds a raster image by name, reporting the status in rc.
  /// </summary>
  public virtual OdTvRasterImageId findRasterImage(string name, ref OdTvResult rc) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_findRasterImage__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raster image lookup without a status code.
  /// </summary>
  public virtual OdTvRasterImageId findRasterImage(string name) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_findRasterImage__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raster image iterator, with ownership split through the current MemoryTransaction as in the
  /// other iterator getters.
  /// </summary>
  public virtual OdTvRasterImagesIterator getRasterImagesIterator(ref OdTvResult rc) {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getRasterImagesIterator__SWIG_0(swigCPtr, ref rc);
    OdTvRasterImagesIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvRasterImagesIterator(cPtr, true));
        ret = new OdTvRasterImagesIterator(cPtr, false);
      } else {
        ret = new OdTvRasterImagesIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raster image iterator without rc.
  /// </summary>
  public virtual OdTvRasterImagesIterator getRasterImagesIterator() {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getRasterImagesIterator__SWIG_1(swigCPtr);
    OdTvRasterImagesIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvRasterImagesIterator(cPtr, true));
        ret = new OdTvRasterImagesIterator(cPtr, false);
      } else {
        ret = new OdTvRasterImagesIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a device bound to a native window handle. wnd_handle is passed as a raw IntPtr with no
  /// check here, and the rectangle goes as the pointer from OdTvDCRect.getCPtr. The device enum
  /// crosses as an int, and strVectorizerName is marshalled as a string.
  /// </summary>
  public virtual OdTvGsDeviceId createDevice(string name, IntPtr wnd_handle, OdTvDCRect wndRect, OdTvGsDevice.Name device, string strVectorizerName, ref OdTvResult rc) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDevice__SWIG_0(swigCPtr, name, wnd_handle, OdTvDCRect.getCPtr(wndRect), (int)device, strVectorizerName, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Window-handle device creation without a status code.
  /// </summary>
  public virtual OdTvGsDeviceId createDevice(string name, IntPtr wnd_handle, OdTvDCRect wndRect, OdTvGsDevice.Name device, string strVectorizerName) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDevice__SWIG_1(swigCPtr, name, wnd_handle, OdTvDCRect.getCPtr(wndRect), (int)device, strVectorizerName), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Window-handle form without a vectorizer name. The fourth argument, the device enum, is the
  /// last one passed.
  /// </summary>
  public virtual OdTvGsDeviceId createDevice(string name, IntPtr wnd_handle, OdTvDCRect wndRect, OdTvGsDevice.Name device) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDevice__SWIG_2(swigCPtr, name, wnd_handle, OdTvDCRect.getCPtr(wndRect), (int)device), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like createDevice, but binds to a window context pointer rather than a window handle. Both are
  /// plain IntPtr values that the managed side forwards unchecked.
  /// </summary>
  public virtual OdTvGsDeviceId createDeviceWithContext(string name, IntPtr wnd_context, OdTvDCRect wndRect, OdTvGsDevice.Name device, string strVectorizerName, ref OdTvResult rc) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDeviceWithContext__SWIG_0(swigCPtr, name, wnd_context, OdTvDCRect.getCPtr(wndRect), (int)device, strVectorizerName, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Context-based device creation without rc.
  /// </summary>
  public virtual OdTvGsDeviceId createDeviceWithContext(string name, IntPtr wnd_context, OdTvDCRect wndRect, OdTvGsDevice.Name device, string strVectorizerName) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDeviceWithContext__SWIG_1(swigCPtr, name, wnd_context, OdTvDCRect.getCPtr(wndRect), (int)device, strVectorizerName), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Context-based form without a vectorizer name.
  /// </summary>
  public virtual OdTvGsDeviceId createDeviceWithContext(string name, IntPtr wnd_context, OdTvDCRect wndRect, OdTvGsDevice.Name device) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDeviceWithContext__SWIG_2(swigCPtr, name, wnd_context, OdTvDCRect.getCPtr(wndRect), (int)device), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a device from a name alone, with no window, rectangle or device type supplied here.
  /// </summary>
  public virtual OdTvGsDeviceId createDevice(string name, ref OdTvResult rc) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDevice__SWIG_3(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-only device creation without a status code.
  /// </summary>
  public virtual OdTvGsDeviceId createDevice(string name) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDevice__SWIG_4(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an off-screen bitmap device sized by x and y. The signed ints are forwarded without
  /// range checks.
  /// </summary>
  public virtual OdTvGsDeviceId createBitmapDevice(string name, int x, int y, OdTvGsDevice.Name device, string strVectorizerName, ref OdTvResult rc) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createBitmapDevice__SWIG_0(swigCPtr, name, x, y, (int)device, strVectorizerName, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bitmap device creation without rc.
  /// </summary>
  public virtual OdTvGsDeviceId createBitmapDevice(string name, int x, int y, OdTvGsDevice.Name device, string strVectorizerName) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createBitmapDevice__SWIG_1(swigCPtr, name, x, y, (int)device, strVectorizerName), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bitmap device creation without a vectorizer name.
  /// </summary>
  public virtual OdTvGsDeviceId createBitmapDevice(string name, int x, int y, OdTvGsDevice.Name device) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createBitmapDevice__SWIG_2(swigCPtr, name, x, y, (int)device), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bitmap device from a name only. The size and device type are left to the native entry point.
  /// </summary>
  public virtual OdTvGsDeviceId createBitmapDevice(string name, ref OdTvResult rc) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createBitmapDevice__SWIG_3(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-only bitmap device without a status code.
  /// </summary>
  public virtual OdTvGsDeviceId createBitmapDevice(string name) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createBitmapDevice__SWIG_4(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the device referenced by id.
  /// </summary>
  public virtual OdTvResult removeDevice(OdTvGsDeviceId id) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_removeDevice(swigCPtr, OdTvGsDeviceId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Clears all devices in one native call.
  /// </summary>
  public virtual OdTvResult clearDevices() {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_clearDevices(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Device iterator, with ownership going to the current MemoryTransaction when one exists.
  /// </summary>
  public virtual OdTvDevicesIterator getDevicesIterator(ref OdTvResult rc) {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getDevicesIterator__SWIG_0(swigCPtr, ref rc);
    OdTvDevicesIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvDevicesIterator(cPtr, true));
        ret = new OdTvDevicesIterator(cPtr, false);
      } else {
        ret = new OdTvDevicesIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Device iterator without rc.
  /// </summary>
  public virtual OdTvDevicesIterator getDevicesIterator() {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getDevicesIterator__SWIG_1(swigCPtr);
    OdTvDevicesIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvDevicesIterator(cPtr, true));
        ret = new OdTvDevicesIterator(cPtr, false);
      } else {
        ret = new OdTvDevicesIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a visual style from a name and the id of an existing visual style, passed as the
  /// pointer from OdTvVisualStyleId.getCPtr.
  /// </summary>
  public virtual OdTvVisualStyleId createVisualStyle(string name, OdTvVisualStyleId vsId, ref OdTvResult rc) {
    OdTvVisualStyleId ret = new OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvDatabase_createVisualStyle__SWIG_0(swigCPtr, name, OdTvVisualStyleId.getCPtr(vsId), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Visual style creation from a name and a vsId, without a status code.
  /// </summary>
  public virtual OdTvVisualStyleId createVisualStyle(string name, OdTvVisualStyleId vsId) {
    OdTvVisualStyleId ret = new OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvDatabase_createVisualStyle__SWIG_1(swigCPtr, name, OdTvVisualStyleId.getCPtr(vsId)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Visual style creation from a name only, with rc.
  /// </summary>
  public virtual OdTvVisualStyleId createVisualStyle(string name, ref OdTvResult rc) {
    OdTvVisualStyleId ret = new OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvDatabase_createVisualStyle__SWIG_2(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-only visual style creation without rc.
  /// </summary>
  public virtual OdTvVisualStyleId createVisualStyle(string name) {
    OdTvVisualStyleId ret = new OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvDatabase_createVisualStyle__SWIG_3(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the visual style referenced by id.
  /// </summary>
  public virtual OdTvResult removeVisualStyle(OdTvVisualStyleId id) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_removeVisualStyle(swigCPtr, OdTvVisualStyleId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Clears all visual styles.
  /// </summary>
  public virtual OdTvResult clearVisualStyles() {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_clearVisualStyles(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Finds a visual style by name, with the status written into rc.
  /// </summary>
  public virtual OdTvVisualStyleId findVisualStyle(string name, ref OdTvResult rc) {
    OdTvVisualStyleId ret = new OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvDatabase_findVisualStyle__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Visual style lookup without a status code.
  /// </summary>
  public virtual OdTvVisualStyleId findVisualStyle(string name) {
    OdTvVisualStyleId ret = new OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvDatabase_findVisualStyle__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Visual style iterator, with the same transaction-based ownership as the other iterators.
  /// </summary>
  public virtual OdTvVisualStylesIterator getVisualStylesIterator(ref OdTvResult rc) {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getVisualStylesIterator__SWIG_0(swigCPtr, ref rc);
    OdTvVisualStylesIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvVisualStylesIterator(cPtr, true));
        ret = new OdTvVisualStylesIterator(cPtr, false);
      } else {
        ret = new OdTvVisualStylesIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Visual style iterator without rc.
  /// </summary>
  public virtual OdTvVisualStylesIterator getVisualStylesIterator() {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getVisualStylesIterator__SWIG_1(swigCPtr);
    OdTvVisualStylesIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvVisualStylesIterator(cPtr, true));
        ret = new OdTvVisualStylesIterator(cPtr, false);
      } else {
        ret = new OdTvVisualStylesIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a view background of the given kind. The BackgroundTypes value crosses as its integer
  /// value.
  /// </summary>
  public virtual OdTvGsViewBackgroundId createBackground(string name, OdTvGsViewBackgroundId.BackgroundTypes bgType, ref OdTvResult rc) {
    OdTvGsViewBackgroundId ret = new OdTvGsViewBackgroundId(TV_GlobalsPINVOKE.OdTvDatabase_createBackground__SWIG_0(swigCPtr, name, (int)bgType, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Background creation without a status code.
  /// </summary>
  public virtual OdTvGsViewBackgroundId createBackground(string name, OdTvGsViewBackgroundId.BackgroundTypes bgType) {
    OdTvGsViewBackgroundId ret = new OdTvGsViewBackgroundId(TV_GlobalsPINVOKE.OdTvDatabase_createBackground__SWIG_1(swigCPtr, name, (int)bgType), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the background referenced by id.
  /// </summary>
  public virtual OdTvResult removeBackground(OdTvGsViewBackgroundId id) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_removeBackground(swigCPtr, OdTvGsViewBackgroundId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Clears all backgrounds.
  /// </summary>
  public virtual OdTvResult clearBackgrounds() {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_clearBackgrounds(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Finds a background by name, reporting the status in rc.
  /// </summary>
  public virtual OdTvGsViewBackgroundId findBackground(string name, ref OdTvResult rc) {
    OdTvGsViewBackgroundId ret = new OdTvGsViewBackgroundId(TV_GlobalsPINVOKE.OdTvDatabase_findBackground__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Background lookup without a status code.
  /// </summary>
  public virtual OdTvGsViewBackgroundId findBackground(string name) {
    OdTvGsViewBackgroundId ret = new OdTvGsViewBackgroundId(TV_GlobalsPINVOKE.OdTvDatabase_findBackground__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Background iterator, with ownership split through the current MemoryTransaction.
  /// </summary>
  public virtual OdTvGsViewBackgroundsIterator getBackgroundsIterator(ref OdTvResult rc) {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getBackgroundsIterator__SWIG_0(swigCPtr, ref rc);
    OdTvGsViewBackgroundsIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvGsViewBackgroundsIterator(cPtr, true));
        ret = new OdTvGsViewBackgroundsIterator(cPtr, false);
      } else {
        ret = new OdTvGsViewBackgroundsIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Background iterator without rc.
  /// </summary>
  public virtual OdTvGsViewBackgroundsIterator getBackgroundsIterator() {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getBackgroundsIterator__SWIG_1(swigCPtr);
    OdTvGsViewBackgroundsIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvGsViewBackgroundsIterator(cPtr, true));
        ret = new OdTvGsViewBackgroundsIterator(cPtr, false);
      } else {
        ret = new OdTvGsViewBackgroundsIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the VSF version as a new OdTvVSFVersion wrapper that owns its native object, with the
  /// status in rc.
  /// </summary>
  public virtual OdTvVSFVersion getVSFVersion(ref OdTvResult rc) {
    OdTvVSFVersion ret = new OdTvVSFVersion(TV_GlobalsPINVOKE.OdTvDatabase_getVSFVersion__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Version query without a status code.
  /// </summary>
  public virtual OdTvVSFVersion getVSFVersion() {
    OdTvVSFVersion ret = new OdTvVSFVersion(TV_GlobalsPINVOKE.OdTvDatabase_getVSFVersion__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands an options object to the database by its native pointer. This class keeps no managed
  /// reference to options afterwards.
  /// </summary>
  public virtual OdTvResult setVSFExportOptions(OdTvVSFExportOptions options) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_setVSFExportOptions(swigCPtr, OdTvVSFExportOptions.getCPtr(options));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the current VSF export options as a new owned wrapper. Changing the returned object
  /// does not call setVSFExportOptions.
  /// </summary>
  public virtual OdTvVSFExportOptions getVSFExportOptions(ref OdTvResult rc) {
    OdTvVSFExportOptions ret = new OdTvVSFExportOptions(TV_GlobalsPINVOKE.OdTvDatabase_getVSFExportOptions__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Export options query without rc.
  /// </summary>
  public virtual OdTvVSFExportOptions getVSFExportOptions() {
    OdTvVSFExportOptions ret = new OdTvVSFExportOptions(TV_GlobalsPINVOKE.OdTvDatabase_getVSFExportOptions__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the database to a named file with the given export options and returns the native
  /// status as OdTvResult.
  /// </summary>
  public virtual OdTvResult writeFile(string filename, OdTvVSFExportOptions pOptions) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_writeFile__SWIG_0(swigCPtr, filename, OdTvVSFExportOptions.getCPtr(pOptions));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// File write without an options argument.
  /// </summary>
  public virtual OdTvResult writeFile(string filename) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_writeFile__SWIG_1(swigCPtr, filename);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Writes into an OdStreamBuf rather than a file, passing the stream's native pointer from its
  /// getCPtr.
  /// </summary>
  public virtual OdTvResult write(Teigha.Core.OdStreamBuf buff, OdTvVSFExportOptions pOptions) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_write__SWIG_0(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(buff), OdTvVSFExportOptions.getCPtr(pOptions));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Stream write without options.
  /// </summary>
  public virtual OdTvResult write(Teigha.Core.OdStreamBuf buff) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_write__SWIG_1(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(buff));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Exports through a parameter object whose native pointer is forwarded as-is. Which format is
  /// produced is determined by pParams on the native side.
  /// </summary>
  public virtual OdTvResult exportTo(OdTvBaseExportParams pParams) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_exportTo(swigCPtr, OdTvBaseExportParams.getCPtr(pParams));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the database's file name as a string marshalled by P/Invoke, with the status in rc.
  /// </summary>
  public virtual string getFilename(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvDatabase_getFilename__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// File name query without a status code.
  /// </summary>
  public virtual string getFilename() {
    string ret = TV_GlobalsPINVOKE.OdTvDatabase_getFilename__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native internal database as a raw IntPtr. No wrapper is built and no ownership is
  /// taken, so nothing here frees it, and a zero result is returned unchanged.
  /// </summary>
  public virtual IntPtr getInternalDatabase(ref OdTvResult rc) {
    IntPtr ret = TV_GlobalsPINVOKE.OdTvDatabase_getInternalDatabase__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw internal database pointer without rc.
  /// </summary>
  public virtual IntPtr getInternalDatabase() {
    IntPtr ret = TV_GlobalsPINVOKE.OdTvDatabase_getInternalDatabase__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a named CDA tree storage built from pTree and returns an owned OdTvCDATreeStorageId.
  /// </summary>
  public virtual OdTvCDATreeStorageId addCDATreeStorage(string name, OdTvCDATree pTree, ref OdTvResult rc) {
    OdTvCDATreeStorageId ret = new OdTvCDATreeStorageId(TV_GlobalsPINVOKE.OdTvDatabase_addCDATreeStorage__SWIG_0(swigCPtr, name, OdTvCDATree.getCPtr(pTree), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CDA tree storage creation without a status code.
  /// </summary>
  public virtual OdTvCDATreeStorageId addCDATreeStorage(string name, OdTvCDATree pTree) {
    OdTvCDATreeStorageId ret = new OdTvCDATreeStorageId(TV_GlobalsPINVOKE.OdTvDatabase_addCDATreeStorage__SWIG_1(swigCPtr, name, OdTvCDATree.getCPtr(pTree)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CDA tree storage iterator, with ownership split through the current MemoryTransaction like the
  /// other iterator getters.
  /// </summary>
  public virtual OdTvCDATreeStoragesIterator getCDATreeStoragesIterator(ref OdTvResult rc) {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getCDATreeStoragesIterator__SWIG_0(swigCPtr, ref rc);
    OdTvCDATreeStoragesIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvCDATreeStoragesIterator(cPtr, true));
        ret = new OdTvCDATreeStoragesIterator(cPtr, false);
      } else {
        ret = new OdTvCDATreeStoragesIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CDA tree storage iterator without rc.
  /// </summary>
  public virtual OdTvCDATreeStoragesIterator getCDATreeStoragesIterator() {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabase_getCDATreeStoragesIterator__SWIG_1(swigCPtr);
    OdTvCDATreeStoragesIterator ret = null;
    if (global::System.IntPtr.Zero != cPtr) {
      if (null != mTrans) {
        mTrans.AddObject(new OdTvCDATreeStoragesIterator(cPtr, true));
        ret = new OdTvCDATreeStoragesIterator(cPtr, false);
      } else {
        ret = new OdTvCDATreeStoragesIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Registers an application name and reports through bAlreadyExist whether it was already
  /// present. As an out parameter, it is assigned on every return path of the native call's
  /// marshalling.
  /// </summary>
  public virtual OdTvRegAppId registerAppName(string appName, out bool bAlreadyExist, ref OdTvResult rc) {
    OdTvRegAppId ret = new OdTvRegAppId(TV_GlobalsPINVOKE.OdTvDatabase_registerAppName__SWIG_0(swigCPtr, appName, out bAlreadyExist, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Application name registration without a status code. bAlreadyExist is still set.
  /// </summary>
  public virtual OdTvRegAppId registerAppName(string appName, out bool bAlreadyExist) {
    OdTvRegAppId ret = new OdTvRegAppId(TV_GlobalsPINVOKE.OdTvDatabase_registerAppName__SWIG_1(swigCPtr, appName, out bAlreadyExist), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps a 64-bit object handle to a HandledObjectType, converting the native int by cast. Unknown
  /// codes pass through unnamed rather than throwing.
  /// </summary>
  public virtual HandledObjectType getObjectTypeByHandle(ulong h, ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_getObjectTypeByHandle__SWIG_0(swigCPtr, h, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (HandledObjectType)ret;
  }

  /// <summary>
  /// Handle-to-type query without rc.
  /// </summary>
  public virtual HandledObjectType getObjectTypeByHandle(ulong h) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_getObjectTypeByHandle__SWIG_1(swigCPtr, h);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (HandledObjectType)ret;
  }

  /// <summary>
  /// Appends content described by pParams and returns the resulting OdTvModelId, owned by its
  /// wrapper, with the status in rc.
  /// </summary>
  public virtual OdTvModelId append(OdTvBaseImportParams pParams, ref OdTvResult rc) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_append__SWIG_0(swigCPtr, OdTvBaseImportParams.getCPtr(pParams), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Append without a status code.
  /// </summary>
  public virtual OdTvModelId append(OdTvBaseImportParams pParams) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_append__SWIG_1(swigCPtr, OdTvBaseImportParams.getCPtr(pParams)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds partial-view indexes, forwarding bUpdateExisting as given.
  /// </summary>
  public virtual OdTvResult addPartialViewIndexes(bool bUpdateExisting) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_addPartialViewIndexes__SWIG_0(swigCPtr, bUpdateExisting);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Partial-view index creation without the update flag. The native entry point chooses how
  /// existing indexes are treated.
  /// </summary>
  public virtual OdTvResult addPartialViewIndexes() {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_addPartialViewIndexes__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reports whether partial-view indexes are present, forwarding bCheckExtents, with the status in
  /// rc.
  /// </summary>
  public virtual bool hasPartialViewIndexes(bool bCheckExtents, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvDatabase_hasPartialViewIndexes__SWIG_0(swigCPtr, bCheckExtents, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Presence check without rc.
  /// </summary>
  public virtual bool hasPartialViewIndexes(bool bCheckExtents) {
    bool ret = TV_GlobalsPINVOKE.OdTvDatabase_hasPartialViewIndexes__SWIG_1(swigCPtr, bCheckExtents);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Presence check with neither the extents flag nor rc.
  /// </summary>
  public virtual bool hasPartialViewIndexes() {
    bool ret = TV_GlobalsPINVOKE.OdTvDatabase_hasPartialViewIndexes__SWIG_2(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owned OdTvDatabaseStatistic wrapper, with the status in rc.
  /// </summary>
  public virtual OdTvDatabaseStatistic getStatistic(ref OdTvResult rc) {
    OdTvDatabaseStatistic ret = new OdTvDatabaseStatistic(TV_GlobalsPINVOKE.OdTvDatabase_getStatistic__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Statistics query without a status code.
  /// </summary>
  public virtual OdTvDatabaseStatistic getStatistic() {
    OdTvDatabaseStatistic ret = new OdTvDatabaseStatistic(TV_GlobalsPINVOKE.OdTvDatabase_getStatistic__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// beginPartialImport, writeObjectPartial and endPartialImport each forward independently, and
  /// this class keeps no state between them. Any required order is enforced only on the native
  /// side. This call passes the target file name.
  /// </summary>
  public virtual OdTvResult beginPartialImport(string filename) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_beginPartialImport(swigCPtr, filename);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Passes one entity id to the partial import session.
  /// </summary>
  public virtual OdTvResult writeObjectPartial(OdTvEntityId id) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_writeObjectPartial(swigCPtr, OdTvEntityId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Ends the partial import session through its own native call.
  /// </summary>
  public virtual OdTvResult endPartialImport() {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_endPartialImport(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Turns off internal notifications through a single native call. This class offers no method
  /// that turns them back on.
  /// </summary>
  public virtual OdTvResult disableInternalNotifications() {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_disableInternalNotifications(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Finds an entity by the 64-bit handle it had in its source database and returns an owned
  /// OdTvEntityId, with the status in rc.
  /// </summary>
  public virtual OdTvEntityId findEntity(ulong originalDatabaseHandle, ref OdTvResult rc) {
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvDatabase_findEntity__SWIG_0(swigCPtr, originalDatabaseHandle, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Entity lookup by source handle without a status code.
  /// </summary>
  public virtual OdTvEntityId findEntity(ulong originalDatabaseHandle) {
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvDatabase_findEntity__SWIG_1(swigCPtr, originalDatabaseHandle), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the progress meter to native code by its getCPtr pointer. This method stores no managed
  /// reference to pProgressMeter, so keeping that object alive is up to the caller.
  /// </summary>
  public virtual OdTvResult setProgressMeter(Teigha.Core.OdDbHostAppProgressMeter pProgressMeter) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_setProgressMeter(swigCPtr, Teigha.Core.OdDbHostAppProgressMeter.getCPtr(pProgressMeter));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Sets the code page, passing the OdCodePageId enum as its integer value.
  /// </summary>
  public virtual OdTvResult setCodePage(Teigha.Core.OdCodePageId cp) {
    int ret = TV_GlobalsPINVOKE.OdTvDatabase_setCodePage(swigCPtr, (int)cp);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }
}

}

/*
 * Wraps a native filer object that loads or generates Visualize databases, appends models to
 * existing databases, and reads and writes native properties of the source data. Every method
 * forwards its arguments through TV_GlobalsPINVOKE using swigCPtr as the native this pointer.
 * After each call it checks SWIGPendingException, so an error raised on the native side is
 * rethrown here as a managed exception. Returned native pointers are wrapped in managed objects.
 * Some wrappers own their native object, some do not, and some hand ownership to the current
 * MemoryTransaction when one is open.
 */
namespace Teigha.Visualize {
using System;
using System.Runtime.InteropServices;

public class OdTvVisualizeFiler : global::System.IDisposable {
  /// <summary>
  /// Native pointer for this instance. It becomes IntPtr.Zero after Dispose, which makes later
  /// Dispose calls do nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on Dispose. It is cleared before the
  /// native delete so that the object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Per-instance lock that Dispose uses so that concurrent Dispose calls and the finalizer cannot
  /// both delete the native object.
  /// </summary>
  private Object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvVisualizeFiler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvVisualizeFiler obj) {
    // A null wrapper maps to a zero HandleRef, so passing null to a native call sends a null
    // pointer rather than throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvVisualizeFiler() {
    // The finalizer runs the same Dispose path, so an owned native object is released even if the
    // caller never disposed the wrapper.
    Dispose();
  }

  public virtual void Dispose() {
    // Fast checks without the lock skip the locking work for non-owning or already released
    // wrappers. Both conditions are then checked again under the lock, because another thread may
    // have released the object in between.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvVisualizeFiler(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed whether or not the object was owned, so the wrapper no longer refers
      // to native memory after Dispose.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Suppressing finalization after an explicit Dispose keeps the finalizer from running the
    // release path a second time.
    GC.SuppressFinalize(this);
  }

  public virtual Teigha.Core.OdRxDictionary properties() {
    // The transaction is read before the native call. If a transaction is current, it receives an
    // owning wrapper, and the caller gets a second, non-owning wrapper over the same pointer. The
    // native dictionary then lives as long as the transaction, not as long as the returned object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvVisualizeFiler_properties(swigCPtr);
    Teigha.Core.OdRxDictionary ret = null;
    if (mt != null) {
      mt.AddObject((Teigha.Core.OdRxDictionary)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxDictionary), cPtr, true));
      ret = (Teigha.Core.OdRxDictionary)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxDictionary), cPtr, false);
    } else 
      ret = (Teigha.Core.OdRxDictionary)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxDictionary), cPtr, true);

    // The pending-exception check comes after wrapping. If the native side failed, the wrapper has
    // already been created, and registered when a transaction is open, before the exception is
    // thrown.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Loads from a file path. The native side writes its status into rc, and pProfileRes is passed
  /// as a null pointer when it is null. The returned id wrapper is created as owning.
  /// </summary>
  public virtual OdTvDatabaseId loadFrom(string filePath, OdTvFilerTimeProfiling pProfileRes, ref OdTvResult rc) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_loadFrom__SWIG_0(swigCPtr, filePath, OdTvFilerTimeProfiling.getCPtr(pProfileRes), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the file-path overload but without a status out-value, so failures show only through a
  /// pending exception or the returned id.
  /// </summary>
  public virtual OdTvDatabaseId loadFrom(string filePath, OdTvFilerTimeProfiling pProfileRes) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_loadFrom__SWIG_1(swigCPtr, filePath, OdTvFilerTimeProfiling.getCPtr(pProfileRes)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// File-path load with neither profiling nor status reporting.
  /// </summary>
  public virtual OdTvDatabaseId loadFrom(string filePath) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_loadFrom__SWIG_2(swigCPtr, filePath), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Loads from an already opened stream buffer instead of a path, reporting status through rc.
  /// </summary>
  public virtual OdTvDatabaseId loadFrom(Teigha.Core.OdStreamBuf pBuffer, OdTvFilerTimeProfiling pProfileRes, ref OdTvResult rc) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_loadFrom__SWIG_3(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer), OdTvFilerTimeProfiling.getCPtr(pProfileRes), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stream-buffer load without a status value.
  /// </summary>
  public virtual OdTvDatabaseId loadFrom(Teigha.Core.OdStreamBuf pBuffer, OdTvFilerTimeProfiling pProfileRes) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_loadFrom__SWIG_4(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer), OdTvFilerTimeProfiling.getCPtr(pProfileRes)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stream-buffer load with only the buffer.
  /// </summary>
  public virtual OdTvDatabaseId loadFrom(Teigha.Core.OdStreamBuf pBuffer) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_loadFrom__SWIG_5(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Loads from an existing native database object given as an OdRxObject, reporting status through
  /// rc. A null pDatabase is sent as a null pointer.
  /// </summary>
  public virtual OdTvDatabaseId loadFrom(Teigha.Core.OdRxObject pDatabase, OdTvFilerTimeProfiling pProfileRes, ref OdTvResult rc) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_loadFrom__SWIG_6(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pDatabase), OdTvFilerTimeProfiling.getCPtr(pProfileRes), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Database-object load without a status value.
  /// </summary>
  public virtual OdTvDatabaseId loadFrom(Teigha.Core.OdRxObject pDatabase, OdTvFilerTimeProfiling pProfileRes) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_loadFrom__SWIG_7(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pDatabase), OdTvFilerTimeProfiling.getCPtr(pProfileRes)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Database-object load with only the object.
  /// </summary>
  public virtual OdTvDatabaseId loadFrom(Teigha.Core.OdRxObject pDatabase) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_loadFrom__SWIG_8(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pDatabase)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a database without reading a source path, stream or database object. The result is
  /// wrapped as an owning OdTvDatabaseId.
  /// </summary>
  public virtual OdTvDatabaseId generate(OdTvFilerTimeProfiling pProfileRes) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_generate__SWIG_0(swigCPtr, OdTvFilerTimeProfiling.getCPtr(pProfileRes)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Generate with no profiling object.
  /// </summary>
  public virtual OdTvDatabaseId generate() {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_generate__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Imports a file into the database named by databaseId and returns the id of the resulting model
  /// as an owning OdTvModelId. The status is written to rc.
  /// </summary>
  public virtual OdTvModelId appendFrom(OdTvDatabaseId databaseId, string filePath, OdTvFilerTimeProfiling pProfileRes, ref OdTvResult rc) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_appendFrom__SWIG_0(swigCPtr, OdTvDatabaseId.getCPtr(databaseId), filePath, OdTvFilerTimeProfiling.getCPtr(pProfileRes), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// File append without a status value.
  /// </summary>
  public virtual OdTvModelId appendFrom(OdTvDatabaseId databaseId, string filePath, OdTvFilerTimeProfiling pProfileRes) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_appendFrom__SWIG_1(swigCPtr, OdTvDatabaseId.getCPtr(databaseId), filePath, OdTvFilerTimeProfiling.getCPtr(pProfileRes)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// File append with only the target database and path.
  /// </summary>
  public virtual OdTvModelId appendFrom(OdTvDatabaseId databaseId, string filePath) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_appendFrom__SWIG_2(swigCPtr, OdTvDatabaseId.getCPtr(databaseId), filePath), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Appends from a stream buffer into databaseId, reporting status through rc.
  /// </summary>
  public virtual OdTvModelId appendFrom(OdTvDatabaseId databaseId, Teigha.Core.OdStreamBuf pBuffer, OdTvFilerTimeProfiling pProfileRes, ref OdTvResult rc) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_appendFrom__SWIG_3(swigCPtr, OdTvDatabaseId.getCPtr(databaseId), Teigha.Core.OdStreamBuf.getCPtr(pBuffer), OdTvFilerTimeProfiling.getCPtr(pProfileRes), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stream append without a status value.
  /// </summary>
  public virtual OdTvModelId appendFrom(OdTvDatabaseId databaseId, Teigha.Core.OdStreamBuf pBuffer, OdTvFilerTimeProfiling pProfileRes) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_appendFrom__SWIG_4(swigCPtr, OdTvDatabaseId.getCPtr(databaseId), Teigha.Core.OdStreamBuf.getCPtr(pBuffer), OdTvFilerTimeProfiling.getCPtr(pProfileRes)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stream append with only the target database and buffer.
  /// </summary>
  public virtual OdTvModelId appendFrom(OdTvDatabaseId databaseId, Teigha.Core.OdStreamBuf pBuffer) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_appendFrom__SWIG_5(swigCPtr, OdTvDatabaseId.getCPtr(databaseId), Teigha.Core.OdStreamBuf.getCPtr(pBuffer)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Appends from an existing native database object into databaseId, reporting status through rc.
  /// </summary>
  public virtual OdTvModelId appendFrom(OdTvDatabaseId databaseId, Teigha.Core.OdRxObject pDatabase, OdTvFilerTimeProfiling pProfileRes, ref OdTvResult rc) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_appendFrom__SWIG_6(swigCPtr, OdTvDatabaseId.getCPtr(databaseId), Teigha.Core.OdRxObject.getCPtr(pDatabase), OdTvFilerTimeProfiling.getCPtr(pProfileRes), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Database-object append without a status value.
  /// </summary>
  public virtual OdTvModelId appendFrom(OdTvDatabaseId databaseId, Teigha.Core.OdRxObject pDatabase, OdTvFilerTimeProfiling pProfileRes) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_appendFrom__SWIG_7(swigCPtr, OdTvDatabaseId.getCPtr(databaseId), Teigha.Core.OdRxObject.getCPtr(pDatabase), OdTvFilerTimeProfiling.getCPtr(pProfileRes)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Database-object append with only the target and source.
  /// </summary>
  public virtual OdTvModelId appendFrom(OdTvDatabaseId databaseId, Teigha.Core.OdRxObject pDatabase) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvVisualizeFiler_appendFrom__SWIG_8(swigCPtr, OdTvDatabaseId.getCPtr(databaseId), Teigha.Core.OdRxObject.getCPtr(pDatabase)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports what the native side returns for native-property support. Nothing on the managed side
  /// gates the property calls below on this result.
  /// </summary>
  public virtual bool hasNativePropertiesSupport() {
    bool ret = TV_GlobalsPINVOKE.OdTvVisualizeFiler_hasNativePropertiesSupport(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result arrives as an int and is cast to OdTvResult. Values outside the enum's named
  /// members pass through unchanged, because C# enum casts do not validate.
  /// </summary>
  public virtual OdTvResult startActionsWithNativeProperties(string sFilePath, bool bPartial) {
    int ret = TV_GlobalsPINVOKE.OdTvVisualizeFiler_startActionsWithNativeProperties(swigCPtr, sFilePath, bPartial);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The filer keeps no managed field for property sessions, so whether a session is open is
  /// decided entirely by the native object.
  /// </summary>
  public virtual bool isActionsWithNativePropertiesStarted(string sFilePath) {
    bool ret = TV_GlobalsPINVOKE.OdTvVisualizeFiler_isActionsWithNativePropertiesStarted(swigCPtr, sFilePath);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native status as OdTvResult, the same way as the start call.
  /// </summary>
  public virtual OdTvResult endActionsWithNativeProperties() {
    int ret = TV_GlobalsPINVOKE.OdTvVisualizeFiler_endActionsWithNativeProperties(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Wraps the iterator as non-owning and does not register it with any MemoryTransaction. The
  /// wrapper will never free the native iterator. The dbHandle is passed through as a raw 64-bit
  /// value.
  /// </summary>
  public virtual Teigha.Core.OdRxMemberIterator getNativePropertiesIterator(ulong dbHandle, ref OdTvResult rc) {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvVisualizeFiler_getNativePropertiesIterator__SWIG_0(swigCPtr, dbHandle, ref rc);
    Teigha.Core.OdRxMemberIterator ret = Teigha.Core.Helpers.odCreateObjectInternal<Teigha.Core.OdRxMemberIterator>(typeof(Teigha.Core.OdRxMemberIterator), cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the previous overload without the status out-value.
  /// </summary>
  public virtual Teigha.Core.OdRxMemberIterator getNativePropertiesIterator(ulong dbHandle) {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvVisualizeFiler_getNativePropertiesIterator__SWIG_1(swigCPtr, dbHandle);
    Teigha.Core.OdRxMemberIterator ret = Teigha.Core.Helpers.odCreateObjectInternal<Teigha.Core.OdRxMemberIterator>(typeof(Teigha.Core.OdRxMemberIterator), cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxValue getNativePropertyValue(ulong dbHandle, Teigha.Core.OdRxProperty pProperty, bool bReadOnly, ref OdTvResult rc) {
    // The value wrapper is created with ownership false, so disposing it does not release the
    // native value.
    Teigha.Core.OdRxValue ret = new Teigha.Core.OdRxValue(TV_GlobalsPINVOKE.OdTvVisualizeFiler_getNativePropertyValue__SWIG_0(swigCPtr, dbHandle, Teigha.Core.OdRxProperty.getCPtr(pProperty), bReadOnly, ref rc), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Property read without a status value. bReadOnly is forwarded unchanged.
  /// </summary>
  public virtual Teigha.Core.OdRxValue getNativePropertyValue(ulong dbHandle, Teigha.Core.OdRxProperty pProperty, bool bReadOnly) {
    Teigha.Core.OdRxValue ret = new Teigha.Core.OdRxValue(TV_GlobalsPINVOKE.OdTvVisualizeFiler_getNativePropertyValue__SWIG_1(swigCPtr, dbHandle, Teigha.Core.OdRxProperty.getCPtr(pProperty), bReadOnly), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Property read with only the handle and property.
  /// </summary>
  public virtual Teigha.Core.OdRxValue getNativePropertyValue(ulong dbHandle, Teigha.Core.OdRxProperty pProperty) {
    Teigha.Core.OdRxValue ret = new Teigha.Core.OdRxValue(TV_GlobalsPINVOKE.OdTvVisualizeFiler_getNativePropertyValue__SWIG_2(swigCPtr, dbHandle, Teigha.Core.OdRxProperty.getCPtr(pProperty)), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike getNativePropertiesIterator, this result takes part in memory transactions. If one is
  /// current, it gets the owning wrapper and the caller a non-owning one over the same pointer.
  /// Otherwise the caller's wrapper owns the iterator.
  /// </summary>
  public virtual Teigha.Core.OdRxValueIterator getNativeCollectionPropertyIterator(ulong dbHandle, Teigha.Core.OdRxCollectionProperty pCollectionProperty, bool bReadOnly, ref OdTvResult rc) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvVisualizeFiler_getNativeCollectionPropertyIterator__SWIG_0(swigCPtr, dbHandle, Teigha.Core.OdRxCollectionProperty.getCPtr(pCollectionProperty), bReadOnly, ref rc);
    Teigha.Core.OdRxValueIterator ret = null;
    if (mt != null) {
      mt.AddObject((Teigha.Core.OdRxValueIterator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxValueIterator), cPtr, true));
      ret = (Teigha.Core.OdRxValueIterator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxValueIterator), cPtr, false);
    } else 
      ret = (Teigha.Core.OdRxValueIterator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxValueIterator), cPtr, true);

    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership handling as the overload with rc, without the status value.
  /// </summary>
  public virtual Teigha.Core.OdRxValueIterator getNativeCollectionPropertyIterator(ulong dbHandle, Teigha.Core.OdRxCollectionProperty pCollectionProperty, bool bReadOnly) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvVisualizeFiler_getNativeCollectionPropertyIterator__SWIG_1(swigCPtr, dbHandle, Teigha.Core.OdRxCollectionProperty.getCPtr(pCollectionProperty), bReadOnly);
    Teigha.Core.OdRxValueIterator ret = null;
    if (mt != null) {
      mt.AddObject((Teigha.Core.OdRxValueIterator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxValueIterator), cPtr, true));
      ret = (Teigha.Core.OdRxValueIterator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxValueIterator), cPtr, false);
    } else 
      ret = (Teigha.Core.OdRxValueIterator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxValueIterator), cPtr, true);

    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership handling, forwarding only the handle and collection property.
  /// </summary>
  public virtual Teigha.Core.OdRxValueIterator getNativeCollectionPropertyIterator(ulong dbHandle, Teigha.Core.OdRxCollectionProperty pCollectionProperty) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvVisualizeFiler_getNativeCollectionPropertyIterator__SWIG_2(swigCPtr, dbHandle, Teigha.Core.OdRxCollectionProperty.getCPtr(pCollectionProperty));
    Teigha.Core.OdRxValueIterator ret = null;
    if (mt != null) {
      mt.AddObject((Teigha.Core.OdRxValueIterator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxValueIterator), cPtr, true));
      ret = (Teigha.Core.OdRxValueIterator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxValueIterator), cPtr, false);
    } else 
      ret = (Teigha.Core.OdRxValueIterator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxValueIterator), cPtr, true);

    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setNativePropertyValue(ulong dbHandle, out Teigha.Core.OdRxProperty pProperty, Teigha.Core.OdRxValue value) {
    // Starts at zero so that the finally block has a defined pointer to wrap even when the native
    // call throws before writing one.
    IntPtr pProperty_pop = IntPtr.Zero;
    try {
      int ret = TV_GlobalsPINVOKE.OdTvVisualizeFiler_setNativePropertyValue(swigCPtr, dbHandle, out pProperty_pop, Teigha.Core.OdRxValue.getCPtr(value));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    } finally {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if (mt != null){
        mt.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<Teigha.Core.OdRxProperty>(typeof(Teigha.Core.OdRxProperty), pProperty_pop, true));
      }
      pProperty = Teigha.Core.Helpers.odCreateObjectInternal<Teigha.Core.OdRxProperty>(typeof(Teigha.Core.OdRxProperty), pProperty_pop, mt == null);
    }
  }

  public virtual Teigha.Core.OdRxObject getNativeDatabase(ref OdTvResult rc) {
    // Wrapped as non-owning, so the returned database object is never released through this
    // wrapper.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxObject), TV_GlobalsPINVOKE.OdTvVisualizeFiler_getNativeDatabase__SWIG_0(swigCPtr, ref rc), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject getNativeDatabase() {
    // Same as the previous overload without the status out-value.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxObject), TV_GlobalsPINVOKE.OdTvVisualizeFiler_getNativeDatabase__SWIG_1(swigCPtr), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and keyed by a raw pointer, so it can ask the native side for the concrete class name
  /// of any pointer without needing a wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = TV_GlobalsPINVOKE.OdTvVisualizeFiler_getRealClassName(ptr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxDictionary vb_properties() {
      // Forwards to properties, so it uses the same transaction-based ownership.
      return properties();
  }

}

}

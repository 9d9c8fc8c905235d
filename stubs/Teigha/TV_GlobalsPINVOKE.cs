// Stand-in for the native entry points of the CAD visualisation SDK behind Teigha.Visualize.
// The native side is a table of objects: new_X hands out a fresh handle, delete_X drops it, a
// setter or field _set stores its value for that handle and the matching getter or _get reads it
// back, create/find keep named objects per owner, a filer module holds one filer, and a call that
// loads, generates or appends returns a fresh object (a load gives an empty database). Rendering
// and file import are not rebuilt: every other call returns the default of its type. Wrapper enums
// passed by ref are generic (R), since they are declared in the wrapper, which references this
// assembly.
namespace Teigha.Visualize {
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

public static class TV_GlobalsPINVOKE {
  public static class SWIGPendingException {
    public static bool Pending { get { return false; } }

    public static Exception Retrieve() {
      return null;
    }
  }

  private static readonly Dictionary<IntPtr, Dictionary<string, object>> objects = new Dictionary<IntPtr, Dictionary<string, object>>();
  private static readonly Dictionary<IntPtr, int> deletes = new Dictionary<IntPtr, int>();
  private static long lastHandle;

  /// <summary>
  /// How many times the object behind a handle was deleted.
  /// </summary>
  public static int Deletes(IntPtr handle) {
    lock (objects) {
      int count;
      return deletes.TryGetValue(handle, out count) ? count : 0;
    }
  }

  internal static IntPtr New() {
    IntPtr handle = new IntPtr(Interlocked.Increment(ref lastHandle));
    lock (objects)
      objects[handle] = new Dictionary<string, object>();
    return handle;
  }

  internal static void Delete(HandleRef self) {
    lock (objects) {
      objects.Remove(self.Handle);
      deletes[self.Handle] = Deletes(self.Handle) + 1;
    }
  }

  private static void Set(HandleRef self, string key, object value) {
    if (value is HandleRef)
      value = ((HandleRef)value).Handle;
    lock (objects) {
      Dictionary<string, object> state;
      if (!objects.TryGetValue(self.Handle, out state))
        objects[self.Handle] = state = new Dictionary<string, object>();
      state[key] = value;
    }
  }

  private static T Get<T>(HandleRef self, string key) {
    lock (objects) {
      Dictionary<string, object> state;
      object value;
      return objects.TryGetValue(self.Handle, out state) && state.TryGetValue(key, out value) && value is T ? (T)value : default(T);
    }
  }

  private static IntPtr Create(HandleRef owner, string kind, string name) {
    IntPtr handle = New();
    Set(owner, kind + ":" + name, handle);
    return handle;
  }

  private static IntPtr Held(HandleRef owner, string key) {
    IntPtr handle = Get<IntPtr>(owner, key);
    if (handle == IntPtr.Zero)
      Set(owner, key, handle = New());
    return handle;
  }

  public static IntPtr MarshalOdTvDCPointArray(OdTvDCPoint[] pts) => default(IntPtr);
  public static void delete_OdRxValueTypeDesc_VISUALIZE(HandleRef self) => Delete(self);
  public static IntPtr new_OdRxValueTypeDesc_VISUALIZE() => New();
  public static void delete_OdTvAnimation(HandleRef self) => Delete(self);
  public static bool OdTvAnimation_isReady(HandleRef self) => default(bool);
  public static bool OdTvAnimation_isRunning(HandleRef self) => default(bool);
  public static void OdTvAnimation_reset(HandleRef self) { }
  public static bool OdTvAnimation_start(HandleRef self) => default(bool);
  public static bool OdTvAnimation_step(HandleRef self) => default(bool);
  public static void delete_OdTvAttributeResolver(HandleRef self) => Delete(self);
  public static IntPtr OdTvAttributeResolver_createObject__SWIG_0(HandleRef sourceDb, HandleRef destDb, int method) => New();
  public static IntPtr OdTvAttributeResolver_createObject__SWIG_1(HandleRef sourceDb, HandleRef destDb) => New();
  public static IntPtr OdTvAttributeResolver_destinationDatabase(HandleRef self) => default(IntPtr);
  public static uint OdTvAttributeResolver_mangleAttempts(HandleRef self) => Get<uint>(self, "MangleAttempts");
  public static string OdTvAttributeResolver_prefix(HandleRef self) => Get<string>(self, "Prefix");
  public static int OdTvAttributeResolver_resolvingMethod(HandleRef self) => default(int);
  public static void OdTvAttributeResolver_setMangleAttempts(HandleRef self, uint nAttempts) => Set(self, "MangleAttempts", nAttempts);
  public static void OdTvAttributeResolver_setPrefix(HandleRef self, string str) => Set(self, "Prefix", str);
  public static IntPtr OdTvAttributeResolver_sourceDatabase(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvAttributeResolver_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvBaseAppendParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvBaseAppendParams() => New();
  public static IntPtr OdTvBaseAppendParams_getTransform(HandleRef self) => Get<IntPtr>(self, "Transform");
  public static void OdTvBaseAppendParams_setTransform(HandleRef self, IntPtr matrix) => Set(self, "Transform", matrix);
  public static void delete_OdTvBaseExportParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvBaseExportParams() => New();
  public static string OdTvBaseExportParams_getFilePath(HandleRef self) => Get<string>(self, "FilePath");
  public static void OdTvBaseExportParams_setFilePath(HandleRef self, string filePath) => Set(self, "FilePath", filePath);
  public static void delete_OdTvBaseImportParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvBaseImportParams() => New();
  public static string OdTvBaseImportParams_getFilePath(HandleRef self) => Get<string>(self, "FilePath");
  public static IntPtr OdTvBaseImportParams_getLowMemoryImportAbort(HandleRef self) => Get<IntPtr>(self, "LowMemoryImportAbort");
  public static bool OdTvBaseImportParams_getNeedCDATree(HandleRef self) => Get<bool>(self, "NeedCDATree");
  public static bool OdTvBaseImportParams_getNeedCollectPropertiesInCDA(HandleRef self) => Get<bool>(self, "NeedCollectPropertiesInCDA");
  public static IntPtr OdTvBaseImportParams_getProfiling(HandleRef self) => Get<IntPtr>(self, "Profiling");
  public static IntPtr OdTvBaseImportParams_getProgressMeter(HandleRef self) => Get<IntPtr>(self, "ProgressMeter");
  public static IntPtr OdTvBaseImportParams_getStreamBuffer(HandleRef self) => Get<IntPtr>(self, "StreamBuffer");
  public static string OdTvBaseImportParams_isA(HandleRef pointer) => default(string);
  public static void OdTvBaseImportParams_setFilePath(HandleRef self, string filePath) => Set(self, "FilePath", filePath);
  public static void OdTvBaseImportParams_setLowMemoryImportAbort(HandleRef self, HandleRef arg0) => Set(self, "LowMemoryImportAbort", arg0);
  public static void OdTvBaseImportParams_setNeedCDATree(HandleRef self, bool bNeed) => Set(self, "NeedCDATree", bNeed);
  public static void OdTvBaseImportParams_setNeedCollectPropertiesInCDA(HandleRef self, bool bSet) => Set(self, "NeedCollectPropertiesInCDA", bSet);
  public static void OdTvBaseImportParams_setProfiling(HandleRef self, HandleRef pProfilingInfo) => Set(self, "Profiling", pProfilingInfo);
  public static void OdTvBaseImportParams_setProgressMeter(HandleRef self, HandleRef pProgressMeter) => Set(self, "ProgressMeter", pProgressMeter);
  public static void OdTvBaseImportParams_setStreamBuffer(HandleRef self, HandleRef pBuffer) => Set(self, "StreamBuffer", pBuffer);
  public static void delete_OdTvBaseIObjectPtr(HandleRef self) => Delete(self);
  public static bool OdTvBaseIObjectPtr_isNull(HandleRef self) => default(bool);
  public static void delete_OdTvBimAppendParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvBimAppendParams() => New();
  public static IntPtr OdTvBimAppendParams_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvBimImportParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvBimImportParams() => New();
  public static uint OdTvBimImportParams_getBackground(HandleRef self) => Get<uint>(self, "Background");
  public static bool OdTvBimImportParams_getClearEmptyObjects(HandleRef self) => Get<bool>(self, "ClearEmptyObjects");
  public static IntPtr OdTvBimImportParams_getDCRect(HandleRef self) => Get<IntPtr>(self, "DCRect");
  public static IntPtr OdTvBimImportParams_getFeedbackForChooseCallback(HandleRef self) => Get<IntPtr>(self, "FeedbackForChooseCallback");
  public static IntPtr OdTvBimImportParams_getFeedbackForWarningCallback(HandleRef self) => Get<IntPtr>(self, "FeedbackForWarningCallback");
  public static bool OdTvBimImportParams_getIgnoreEdgesColors(HandleRef self) => Get<bool>(self, "IgnoreEdgesColors");
  public static bool OdTvBimImportParams_getObjectNaming(HandleRef self) => Get<bool>(self, "ObjectNaming");
  public static bool OdTvBimImportParams_getStoreSourceObjects(HandleRef self) => Get<bool>(self, "StoreSourceObjects");
  public static bool OdTvBimImportParams_getThinLines(HandleRef self) => Get<bool>(self, "ThinLines");
  public static bool OdTvBimImportParams_getUseMTforViewsImport(HandleRef self) => Get<bool>(self, "UseMTforViewsImport");
  public static bool OdTvBimImportParams_getUseSilhouettes(HandleRef self) => Get<bool>(self, "UseSilhouettes");
  public static ulong OdTvBimImportParams_getViewsImportThreads(HandleRef self) => Get<ulong>(self, "ViewsImportThreads");
  public static void OdTvBimImportParams_setBackground(HandleRef self, uint background) => Set(self, "Background", background);
  public static void OdTvBimImportParams_setClearEmptyObjects(HandleRef self, bool bSet) => Set(self, "ClearEmptyObjects", bSet);
  public static void OdTvBimImportParams_setDCRect(HandleRef self, HandleRef rect) => Set(self, "DCRect", rect);
  public static void OdTvBimImportParams_setFeedbackForChooseCallback(HandleRef self, IntPtr pCallback) => Set(self, "FeedbackForChooseCallback", pCallback);
  public static void OdTvBimImportParams_setFeedbackForWarningCallback(HandleRef self, IntPtr pCallback) => Set(self, "FeedbackForWarningCallback", pCallback);
  public static void OdTvBimImportParams_setIgnoreEdgesColors(HandleRef self, bool bSet) => Set(self, "IgnoreEdgesColors", bSet);
  public static void OdTvBimImportParams_setObjectNaming(HandleRef self, bool bSet) => Set(self, "ObjectNaming", bSet);
  public static void OdTvBimImportParams_setStoreSourceObjects(HandleRef self, bool bSet) => Set(self, "StoreSourceObjects", bSet);
  public static void OdTvBimImportParams_setThinLines(HandleRef self, bool bSet) => Set(self, "ThinLines", bSet);
  public static void OdTvBimImportParams_setUseMTforViewsImport(HandleRef self, bool bSet) => Set(self, "UseMTforViewsImport", bSet);
  public static void OdTvBimImportParams_setUseSilhouettes(HandleRef self, bool bSet) => Set(self, "UseSilhouettes", bSet);
  public static void OdTvBimImportParams_setViewsImportThreads(HandleRef self, ulong nViewsImportThreads) => Set(self, "ViewsImportThreads", nViewsImportThreads);
  public static IntPtr OdTvBimImportParams_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvBoxData(HandleRef self) => Delete(self);
  public static IntPtr OdTvBoxData_getBaseNormal__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "BaseNormal");
  public static IntPtr OdTvBoxData_getBaseNormal__SWIG_1(HandleRef self) => Get<IntPtr>(self, "BaseNormal");
  public static IntPtr OdTvBoxData_getCenterPoint__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "CenterPoint");
  public static IntPtr OdTvBoxData_getCenterPoint__SWIG_1(HandleRef self) => Get<IntPtr>(self, "CenterPoint");
  public static double OdTvBoxData_getHeight__SWIG_0<R>(HandleRef self, ref R rc) => Get<double>(self, "Height");
  public static double OdTvBoxData_getHeight__SWIG_1(HandleRef self) => Get<double>(self, "Height");
  public static double OdTvBoxData_getLength__SWIG_0<R>(HandleRef self, ref R rc) => Get<double>(self, "Length");
  public static double OdTvBoxData_getLength__SWIG_1(HandleRef self) => Get<double>(self, "Length");
  public static IntPtr OdTvBoxData_getLengthDirection__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "LengthDirection");
  public static IntPtr OdTvBoxData_getLengthDirection__SWIG_1(HandleRef self) => Get<IntPtr>(self, "LengthDirection");
  public static int OdTvBoxData_getParam(HandleRef self, HandleRef centerPt, out double dLength, out double dWidth, out double dHeight, HandleRef baseNormal, HandleRef lengthDir) { dLength = default(double); dWidth = default(double); dHeight = default(double); return default(int); }
  public static double OdTvBoxData_getWidth__SWIG_0<R>(HandleRef self, ref R rc) => Get<double>(self, "Width");
  public static double OdTvBoxData_getWidth__SWIG_1(HandleRef self) => Get<double>(self, "Width");
  public static int OdTvBoxData_setBaseNormal(HandleRef self, HandleRef baseNormal) { Set(self, "BaseNormal", baseNormal); return default(int); }
  public static int OdTvBoxData_setCenterPoint(HandleRef self, HandleRef point) { Set(self, "CenterPoint", point); return default(int); }
  public static int OdTvBoxData_setHeight(HandleRef self, double dHeight) { Set(self, "Height", dHeight); return default(int); }
  public static int OdTvBoxData_setLength(HandleRef self, double dLength) { Set(self, "Length", dLength); return default(int); }
  public static int OdTvBoxData_setLengthDirection(HandleRef self, HandleRef lengthDir) { Set(self, "LengthDirection", lengthDir); return default(int); }
  public static int OdTvBoxData_setParam__SWIG_0(HandleRef self, HandleRef centerPt, double dLength, double dWidth, double dHeight, HandleRef baseNormal, HandleRef lengthDir) => default(int);
  public static int OdTvBoxData_setParam__SWIG_1(HandleRef self, HandleRef centerPt, double dLength, double dWidth, double dHeight, HandleRef baseNormal) => default(int);
  public static int OdTvBoxData_setParam__SWIG_2(HandleRef self, HandleRef centerPt, double dLength, double dWidth, double dHeight) => default(int);
  public static int OdTvBoxData_setWidth(HandleRef self, double dWidth) { Set(self, "Width", dWidth); return default(int); }
  public static IntPtr OdTvBoxData_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvBrepData(HandleRef self) => Delete(self);
  public static IntPtr OdTvBrepData_getCacheStatistic<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static bool OdTvBrepData_getCachingEnabled__SWIG_0<R>(HandleRef self, ref R rc) => default(bool);
  public static bool OdTvBrepData_getCachingEnabled__SWIG_1(HandleRef self) => default(bool);
  public static double OdTvBrepData_getFacetRes__SWIG_0<R>(HandleRef self, ref R rc) => Get<double>(self, "FacetRes");
  public static double OdTvBrepData_getFacetRes__SWIG_1(HandleRef self) => Get<double>(self, "FacetRes");
  public static int OdTvBrepData_setEnableCaching(HandleRef self, bool bEnable) => default(int);
  public static int OdTvBrepData_setFacetRes(HandleRef self, double dFacetRes) { Set(self, "FacetRes", dFacetRes); return default(int); }
  public static IntPtr OdTvBrepData_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvByteUserData(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvByteUserData__SWIG_0() => New();
  public static IntPtr new_OdTvByteUserData__SWIG_1(IntPtr pData, uint iSize, int ownership, bool bSave) => New();
  public static IntPtr new_OdTvByteUserData__SWIG_2(IntPtr pData, uint iSize, int ownership) => New();
  public static IntPtr new_OdTvByteUserData__SWIG_3(IntPtr pData, uint iSize) => New();
  public static IntPtr OdTvByteUserData_getData(HandleRef self) => default(IntPtr);
  public static bool OdTvByteUserData_getNeedSave(HandleRef self) => default(bool);
  public static uint OdTvByteUserData_getSize(HandleRef self) => default(uint);
  public static IntPtr OdTvByteUserData_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvCDATree(HandleRef self) => Delete(self);
  public static IntPtr OdTvCDATree_addNode__SWIG_0<R>(HandleRef self, out IntPtr tmp0, string strName, int type, ref R rc) { tmp0 = default(IntPtr); return default(IntPtr); }
  public static IntPtr OdTvCDATree_addNode__SWIG_1(HandleRef self, out IntPtr tmp0, string strName, int type) { tmp0 = default(IntPtr); return default(IntPtr); }
  public static IntPtr OdTvCDATree_cast(HandleRef pObj) => default(IntPtr);
  public static IntPtr OdTvCDATree_createObject() => New();
  public static IntPtr OdTvCDATree_desc() => default(IntPtr);
  public static int OdTvCDATree_enableViewports(HandleRef self) => default(int);
  public static string OdTvCDATree_getRealClassName(IntPtr ptr) => default(string);
  public static IntPtr OdTvCDATree_isA(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvCDATree_queryX(HandleRef self, HandleRef protocolClass) => default(IntPtr);
  public static IntPtr OdTvCDATree_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvCDATreeNode(HandleRef self) => Delete(self);
  public static int OdTvCDATreeNode_addProperty(HandleRef self, HandleRef info) => default(int);
  public static int OdTvCDATreeNode_addTvEntityId(HandleRef self, HandleRef id) => default(int);
  public static IntPtr OdTvCDATreeNode_cast(HandleRef pObj) => default(IntPtr);
  public static IntPtr OdTvCDATreeNode_createObject() => New();
  public static IntPtr OdTvCDATreeNode_desc() => default(IntPtr);
  public static bool OdTvCDATreeNode_getAlwaysGroup(HandleRef self) => Get<bool>(self, "AlwaysGroup");
  public static bool OdTvCDATreeNode_getExploded(HandleRef self) => Get<bool>(self, "Exploded");
  public static bool OdTvCDATreeNode_getInvisible(HandleRef self) => Get<bool>(self, "Invisible");
  public static bool OdTvCDATreeNode_getNeedGroup(HandleRef self) => Get<bool>(self, "NeedGroup");
  public static string OdTvCDATreeNode_getRealClassName(IntPtr ptr) => default(string);
  public static IntPtr OdTvCDATreeNode_getSiblingNode(HandleRef self) => Get<IntPtr>(self, "SiblingNode");
  public static IntPtr OdTvCDATreeNode_getTvEntitiesIds(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvCDATreeNode_getTvEntityId(HandleRef self, HandleRef viewId) => default(IntPtr);
  public static IntPtr OdTvCDATreeNode_getTvModelId(HandleRef self) => Get<IntPtr>(self, "TvModelId");
  public static IntPtr OdTvCDATreeNode_getViewportObject(HandleRef self) => Get<IntPtr>(self, "ViewportObject");
  public static int OdTvCDATreeNode_hide(HandleRef self, HandleRef viewId) => default(int);
  public static IntPtr OdTvCDATreeNode_isA(HandleRef self) => default(IntPtr);
  public static int OdTvCDATreeNode_isolate(HandleRef self, HandleRef viewId) => default(int);
  public static IntPtr OdTvCDATreeNode_queryX(HandleRef self, HandleRef protocolClass) => default(IntPtr);
  public static IntPtr OdTvCDATreeNode_select__SWIG_0(HandleRef self, HandleRef viewId, HandleRef parentsPath) => default(IntPtr);
  public static IntPtr OdTvCDATreeNode_select__SWIG_1(HandleRef self, HandleRef viewId) => default(IntPtr);
  public static void OdTvCDATreeNode_setAlwaysGroup(HandleRef self, bool bShouldGroup) => Set(self, "AlwaysGroup", bShouldGroup);
  public static void OdTvCDATreeNode_setExploded(HandleRef self, bool bExploded) => Set(self, "Exploded", bExploded);
  public static void OdTvCDATreeNode_setInvisible(HandleRef self, bool bInvisible) => Set(self, "Invisible", bInvisible);
  public static void OdTvCDATreeNode_setNeedGroup(HandleRef self, bool bNeedGroup) => Set(self, "NeedGroup", bNeedGroup);
  public static void OdTvCDATreeNode_setNodeName(HandleRef self, string name) { }
  public static void OdTvCDATreeNode_setSiblingNode(HandleRef self, HandleRef pNode) => Set(self, "SiblingNode", pNode);
  public static void OdTvCDATreeNode_setTvModelId(HandleRef self, HandleRef id) => Set(self, "TvModelId", id);
  public static void OdTvCDATreeNode_setViewportObject(HandleRef self, HandleRef viewportId) => Set(self, "ViewportObject", viewportId);
  public static IntPtr OdTvCDATreeNode_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvDatabase(HandleRef self) => Delete(self);
  public static IntPtr OdTvDatabase_addCDATreeStorage__SWIG_0<R>(HandleRef self, string name, HandleRef pTree, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_addCDATreeStorage__SWIG_1(HandleRef self, string name, HandleRef pTree) => default(IntPtr);
  public static int OdTvDatabase_addPartialViewIndexes__SWIG_0(HandleRef self, bool bUpdateExisting) => default(int);
  public static int OdTvDatabase_addPartialViewIndexes__SWIG_1(HandleRef self) => default(int);
  public static IntPtr OdTvDatabase_append__SWIG_0<R>(HandleRef self, HandleRef pParams, ref R rc) => New();
  public static IntPtr OdTvDatabase_append__SWIG_1(HandleRef self, HandleRef pParams) => New();
  public static int OdTvDatabase_beginPartialImport(HandleRef self, string filename) => default(int);
  public static int OdTvDatabase_clearBackgrounds(HandleRef self) => default(int);
  public static int OdTvDatabase_clearBlocks(HandleRef self) => default(int);
  public static int OdTvDatabase_clearDevices(HandleRef self) => default(int);
  public static int OdTvDatabase_clearLayers(HandleRef self) => default(int);
  public static int OdTvDatabase_clearLinetypes(HandleRef self) => default(int);
  public static int OdTvDatabase_clearMaterials(HandleRef self) => default(int);
  public static int OdTvDatabase_clearModels(HandleRef self) => default(int);
  public static int OdTvDatabase_clearRasterImages(HandleRef self) => default(int);
  public static int OdTvDatabase_clearTextStyles(HandleRef self) => default(int);
  public static int OdTvDatabase_clearVisualStyles(HandleRef self) => default(int);
  public static IntPtr OdTvDatabase_createBackground__SWIG_0<R>(HandleRef self, string name, int bgType, ref R rc) => Create(self, "Background", name);
  public static IntPtr OdTvDatabase_createBackground__SWIG_1(HandleRef self, string name, int bgType) => Create(self, "Background", name);
  public static IntPtr OdTvDatabase_createBitmapDevice__SWIG_0<R>(HandleRef self, string name, int x, int y, int device, string strVectorizerName, ref R rc) => New();
  public static IntPtr OdTvDatabase_createBitmapDevice__SWIG_1(HandleRef self, string name, int x, int y, int device, string strVectorizerName) => New();
  public static IntPtr OdTvDatabase_createBitmapDevice__SWIG_2(HandleRef self, string name, int x, int y, int device) => New();
  public static IntPtr OdTvDatabase_createBitmapDevice__SWIG_3<R>(HandleRef self, string name, ref R rc) => New();
  public static IntPtr OdTvDatabase_createBitmapDevice__SWIG_4(HandleRef self, string name) => New();
  public static IntPtr OdTvDatabase_createBlock__SWIG_0<R>(HandleRef self, string name, ref R rc) => Create(self, "Block", name);
  public static IntPtr OdTvDatabase_createBlock__SWIG_1(HandleRef self, string name) => Create(self, "Block", name);
  public static IntPtr OdTvDatabase_createDevice__SWIG_0<R>(HandleRef self, string name, IntPtr wnd_handle, HandleRef wndRect, int device, string strVectorizerName, ref R rc) => New();
  public static IntPtr OdTvDatabase_createDevice__SWIG_1(HandleRef self, string name, IntPtr wnd_handle, HandleRef wndRect, int device, string strVectorizerName) => New();
  public static IntPtr OdTvDatabase_createDevice__SWIG_2(HandleRef self, string name, IntPtr wnd_handle, HandleRef wndRect, int device) => New();
  public static IntPtr OdTvDatabase_createDevice__SWIG_3<R>(HandleRef self, string name, ref R rc) => New();
  public static IntPtr OdTvDatabase_createDevice__SWIG_4(HandleRef self, string name) => New();
  public static IntPtr OdTvDatabase_createDeviceWithContext__SWIG_0<R>(HandleRef self, string name, IntPtr wnd_context, HandleRef wndRect, int device, string strVectorizerName, ref R rc) => New();
  public static IntPtr OdTvDatabase_createDeviceWithContext__SWIG_1(HandleRef self, string name, IntPtr wnd_context, HandleRef wndRect, int device, string strVectorizerName) => New();
  public static IntPtr OdTvDatabase_createDeviceWithContext__SWIG_2(HandleRef self, string name, IntPtr wnd_context, HandleRef wndRect, int device) => New();
  public static IntPtr OdTvDatabase_createLayer__SWIG_0<R>(HandleRef self, string name, ref R rc) => Create(self, "Layer", name);
  public static IntPtr OdTvDatabase_createLayer__SWIG_1(HandleRef self, string name) => Create(self, "Layer", name);
  public static IntPtr OdTvDatabase_createLinetype__SWIG_0<R>(HandleRef self, string name, HandleRef elements, ref R rc) => Create(self, "Linetype", name);
  public static IntPtr OdTvDatabase_createLinetype__SWIG_1(HandleRef self, string name, HandleRef elements) => Create(self, "Linetype", name);
  public static IntPtr OdTvDatabase_createLinetype__SWIG_2<R>(HandleRef self, string name, int nElements, HandleRef elements, ref R rc) => Create(self, "Linetype", name);
  public static IntPtr OdTvDatabase_createLinetype__SWIG_3(HandleRef self, string name, int nElements, HandleRef elements) => Create(self, "Linetype", name);
  public static IntPtr OdTvDatabase_createMaterial__SWIG_0<R>(HandleRef self, string name, ref R rc) => Create(self, "Material", name);
  public static IntPtr OdTvDatabase_createMaterial__SWIG_1(HandleRef self, string name) => Create(self, "Material", name);
  public static IntPtr OdTvDatabase_createModel__SWIG_0<R>(HandleRef self, string name, int type, bool bNeedSaveInFile, ref R rc) => Create(self, "Model", name);
  public static IntPtr OdTvDatabase_createModel__SWIG_1(HandleRef self, string name, int type, bool bNeedSaveInFile) => Create(self, "Model", name);
  public static IntPtr OdTvDatabase_createModel__SWIG_2(HandleRef self, string name, int type) => Create(self, "Model", name);
  public static IntPtr OdTvDatabase_createModel__SWIG_3(HandleRef self, string name) => Create(self, "Model", name);
  public static IntPtr OdTvDatabase_createRasterImage__SWIG_0<R>(HandleRef self, string name, string pathName, bool bLoad, ref R rc) => Create(self, "RasterImage", name);
  public static IntPtr OdTvDatabase_createRasterImage__SWIG_1(HandleRef self, string name, string pathName, bool bLoad) => Create(self, "RasterImage", name);
  public static IntPtr OdTvDatabase_createRasterImage__SWIG_10(HandleRef self, string name, uint width, uint height, IntPtr data, bool bInverted, uint iAlignment) => Create(self, "RasterImage", name);
  public static IntPtr OdTvDatabase_createRasterImage__SWIG_11(HandleRef self, string name, uint width, uint height, IntPtr data, bool bInverted) => Create(self, "RasterImage", name);
  public static IntPtr OdTvDatabase_createRasterImage__SWIG_12(HandleRef self, string name, uint width, uint height, IntPtr data) => Create(self, "RasterImage", name);
  public static IntPtr OdTvDatabase_createRasterImage__SWIG_2(HandleRef self, string name, string pathName) => Create(self, "RasterImage", name);
  public static IntPtr OdTvDatabase_createRasterImage__SWIG_3<R>(HandleRef self, string name, int format, uint width, uint height, IntPtr data, uint iAlignment, ref R rc) => Create(self, "RasterImage", name);
  public static IntPtr OdTvDatabase_createRasterImage__SWIG_4(HandleRef self, string name, int format, uint width, uint height, IntPtr data, uint iAlignment) => Create(self, "RasterImage", name);
  public static IntPtr OdTvDatabase_createRasterImage__SWIG_5(HandleRef self, string name, int format, uint width, uint height, IntPtr data) => Create(self, "RasterImage", name);
  public static IntPtr OdTvDatabase_createRasterImage__SWIG_6<R>(HandleRef self, string name, int paletteformat, uint paletteSize, IntPtr paletteData, int bpi, uint width, uint height, IntPtr data, uint iAlignment, ref R rc) => Create(self, "RasterImage", name);
  public static IntPtr OdTvDatabase_createRasterImage__SWIG_7(HandleRef self, string name, int paletteformat, uint paletteSize, IntPtr paletteData, int bpi, uint width, uint height, IntPtr data, uint iAlignment) => Create(self, "RasterImage", name);
  public static IntPtr OdTvDatabase_createRasterImage__SWIG_8(HandleRef self, string name, int paletteformat, uint paletteSize, IntPtr paletteData, int bpi, uint width, uint height, IntPtr data) => Create(self, "RasterImage", name);
  public static IntPtr OdTvDatabase_createRasterImage__SWIG_9<R>(HandleRef self, string name, uint width, uint height, IntPtr data, bool bInverted, uint iAlignment, ref R rc) => Create(self, "RasterImage", name);
  public static IntPtr OdTvDatabase_createTextStyle__SWIG_0<R>(HandleRef self, string name, ref R rc) => Create(self, "TextStyle", name);
  public static IntPtr OdTvDatabase_createTextStyle__SWIG_1(HandleRef self, string name) => Create(self, "TextStyle", name);
  public static IntPtr OdTvDatabase_createVisualStyle__SWIG_0<R>(HandleRef self, string name, HandleRef vsId, ref R rc) => Create(self, "VisualStyle", name);
  public static IntPtr OdTvDatabase_createVisualStyle__SWIG_1(HandleRef self, string name, HandleRef vsId) => Create(self, "VisualStyle", name);
  public static IntPtr OdTvDatabase_createVisualStyle__SWIG_2<R>(HandleRef self, string name, ref R rc) => Create(self, "VisualStyle", name);
  public static IntPtr OdTvDatabase_createVisualStyle__SWIG_3(HandleRef self, string name) => Create(self, "VisualStyle", name);
  public static int OdTvDatabase_disableInternalNotifications(HandleRef self) => default(int);
  public static int OdTvDatabase_endPartialImport(HandleRef self) => default(int);
  public static int OdTvDatabase_exportTo(HandleRef self, HandleRef pParams) => default(int);
  public static IntPtr OdTvDatabase_findBackground__SWIG_0<R>(HandleRef self, string name, ref R rc) => Get<IntPtr>(self, "Background:" + name);
  public static IntPtr OdTvDatabase_findBackground__SWIG_1(HandleRef self, string name) => Get<IntPtr>(self, "Background:" + name);
  public static IntPtr OdTvDatabase_findBlock__SWIG_0<R>(HandleRef self, string name, ref R rc) => Get<IntPtr>(self, "Block:" + name);
  public static IntPtr OdTvDatabase_findBlock__SWIG_1(HandleRef self, string name) => Get<IntPtr>(self, "Block:" + name);
  public static IntPtr OdTvDatabase_findEntity__SWIG_0<R>(HandleRef self, ulong originalDatabaseHandle, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_findEntity__SWIG_1(HandleRef self, ulong originalDatabaseHandle) => default(IntPtr);
  public static IntPtr OdTvDatabase_findLayer__SWIG_0<R>(HandleRef self, string name, ref R rc) => Get<IntPtr>(self, "Layer:" + name);
  public static IntPtr OdTvDatabase_findLayer__SWIG_1(HandleRef self, string name) => Get<IntPtr>(self, "Layer:" + name);
  public static IntPtr OdTvDatabase_findLinetype__SWIG_0<R>(HandleRef self, string name, ref R rc) => Get<IntPtr>(self, "Linetype:" + name);
  public static IntPtr OdTvDatabase_findLinetype__SWIG_1(HandleRef self, string name) => Get<IntPtr>(self, "Linetype:" + name);
  public static IntPtr OdTvDatabase_findMaterial__SWIG_0<R>(HandleRef self, string name, ref R rc) => Get<IntPtr>(self, "Material:" + name);
  public static IntPtr OdTvDatabase_findMaterial__SWIG_1(HandleRef self, string name) => Get<IntPtr>(self, "Material:" + name);
  public static IntPtr OdTvDatabase_findMaterial__SWIG_2<R>(HandleRef self, HandleRef pCmp, string name, ref R rc) => Get<IntPtr>(self, "Material:" + name);
  public static IntPtr OdTvDatabase_findMaterial__SWIG_3(HandleRef self, HandleRef pCmp, string name) => Get<IntPtr>(self, "Material:" + name);
  public static IntPtr OdTvDatabase_findMaterial__SWIG_4(HandleRef self, HandleRef pCmp) => default(IntPtr);
  public static IntPtr OdTvDatabase_findModel__SWIG_0<R>(HandleRef self, string name, ref R rc) => Get<IntPtr>(self, "Model:" + name);
  public static IntPtr OdTvDatabase_findModel__SWIG_1(HandleRef self, string name) => Get<IntPtr>(self, "Model:" + name);
  public static IntPtr OdTvDatabase_findRasterImage__SWIG_0<R>(HandleRef self, string name, ref R rc) => Get<IntPtr>(self, "RasterImage:" + name);
  public static IntPtr OdTvDatabase_findRasterImage__SWIG_1(HandleRef self, string name) => Get<IntPtr>(self, "RasterImage:" + name);
  public static IntPtr OdTvDatabase_findTextStyle__SWIG_0<R>(HandleRef self, string name, ref R rc) => Get<IntPtr>(self, "TextStyle:" + name);
  public static IntPtr OdTvDatabase_findTextStyle__SWIG_1(HandleRef self, string name) => Get<IntPtr>(self, "TextStyle:" + name);
  public static IntPtr OdTvDatabase_findVisualStyle__SWIG_0<R>(HandleRef self, string name, ref R rc) => Get<IntPtr>(self, "VisualStyle:" + name);
  public static IntPtr OdTvDatabase_findVisualStyle__SWIG_1(HandleRef self, string name) => Get<IntPtr>(self, "VisualStyle:" + name);
  public static IntPtr OdTvDatabase_getBackgroundsIterator__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_getBackgroundsIterator__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvDatabase_getBlocksIterator__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_getBlocksIterator__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvDatabase_getCDATreeStoragesIterator__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_getCDATreeStoragesIterator__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvDatabase_getDevicesIterator__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_getDevicesIterator__SWIG_1(HandleRef self) => default(IntPtr);
  public static string OdTvDatabase_getFilename__SWIG_0<R>(HandleRef self, ref R rc) => default(string);
  public static string OdTvDatabase_getFilename__SWIG_1(HandleRef self) => default(string);
  public static IntPtr OdTvDatabase_getInternalDatabase__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_getInternalDatabase__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvDatabase_getLayersIterator__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_getLayersIterator__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvDatabase_getLinetypesIterator__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_getLinetypesIterator__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvDatabase_getMaterialsIterator__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_getMaterialsIterator__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvDatabase_getModelsIterator__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_getModelsIterator__SWIG_1(HandleRef self) => default(IntPtr);
  public static int OdTvDatabase_getObjectTypeByHandle__SWIG_0<R>(HandleRef self, ulong h, ref R rc) => default(int);
  public static int OdTvDatabase_getObjectTypeByHandle__SWIG_1(HandleRef self, ulong h) => default(int);
  public static IntPtr OdTvDatabase_getRasterImagesIterator__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_getRasterImagesIterator__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvDatabase_getStatistic__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_getStatistic__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvDatabase_getTextStylesIterator__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_getTextStylesIterator__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvDatabase_getVisualStylesIterator__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_getVisualStylesIterator__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvDatabase_getVSFExportOptions__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "VSFExportOptions");
  public static IntPtr OdTvDatabase_getVSFExportOptions__SWIG_1(HandleRef self) => Get<IntPtr>(self, "VSFExportOptions");
  public static IntPtr OdTvDatabase_getVSFVersion__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvDatabase_getVSFVersion__SWIG_1(HandleRef self) => default(IntPtr);
  public static bool OdTvDatabase_hasPartialViewIndexes__SWIG_0<R>(HandleRef self, bool bCheckExtents, ref R rc) => default(bool);
  public static bool OdTvDatabase_hasPartialViewIndexes__SWIG_1(HandleRef self, bool bCheckExtents) => default(bool);
  public static bool OdTvDatabase_hasPartialViewIndexes__SWIG_2(HandleRef self) => default(bool);
  public static IntPtr OdTvDatabase_registerAppName__SWIG_0<R>(HandleRef self, string appName, out bool bAlreadyExist, ref R rc) { bAlreadyExist = default(bool); return default(IntPtr); }
  public static IntPtr OdTvDatabase_registerAppName__SWIG_1(HandleRef self, string appName, out bool bAlreadyExist) { bAlreadyExist = default(bool); return default(IntPtr); }
  public static int OdTvDatabase_removeBackground(HandleRef self, HandleRef id) => default(int);
  public static int OdTvDatabase_removeBlock(HandleRef self, HandleRef id) => default(int);
  public static int OdTvDatabase_removeDevice(HandleRef self, HandleRef id) => default(int);
  public static int OdTvDatabase_removeLayer(HandleRef self, HandleRef id) => default(int);
  public static int OdTvDatabase_removeLinetype(HandleRef self, HandleRef id) => default(int);
  public static int OdTvDatabase_removeMaterial(HandleRef self, HandleRef id) => default(int);
  public static int OdTvDatabase_removeModel(HandleRef self, HandleRef id) => default(int);
  public static int OdTvDatabase_removeRasterImage(HandleRef self, HandleRef id) => default(int);
  public static int OdTvDatabase_removeTextStyle(HandleRef self, HandleRef id) => default(int);
  public static int OdTvDatabase_removeVisualStyle(HandleRef self, HandleRef id) => default(int);
  public static int OdTvDatabase_setCodePage(HandleRef self, int cp) => default(int);
  public static int OdTvDatabase_setProgressMeter(HandleRef self, HandleRef pProgressMeter) => default(int);
  public static int OdTvDatabase_setVSFExportOptions(HandleRef self, HandleRef options) { Set(self, "VSFExportOptions", options); return default(int); }
  public static IntPtr OdTvDatabase_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static int OdTvDatabase_write__SWIG_0(HandleRef self, HandleRef buff, HandleRef pOptions) => default(int);
  public static int OdTvDatabase_write__SWIG_1(HandleRef self, HandleRef buff) => default(int);
  public static int OdTvDatabase_writeFile__SWIG_0(HandleRef self, string filename, HandleRef pOptions) => default(int);
  public static int OdTvDatabase_writeFile__SWIG_1(HandleRef self, string filename) => default(int);
  public static int OdTvDatabase_writeObjectPartial(HandleRef self, HandleRef id) => default(int);
  public static void delete_OdTvDgnImportParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvDgnImportParams() => New();
  public static bool OdTvDgnImportParams_getClearEmptyObjects(HandleRef self) => Get<bool>(self, "ClearEmptyObjects");
  public static IntPtr OdTvDgnImportParams_getDCRect(HandleRef self) => Get<IntPtr>(self, "DCRect");
  public static IntPtr OdTvDgnImportParams_getFeedbackForChooseCallback(HandleRef self) => Get<IntPtr>(self, "FeedbackForChooseCallback");
  public static bool OdTvDgnImportParams_getObjectNaming(HandleRef self) => Get<bool>(self, "ObjectNaming");
  public static bool OdTvDgnImportParams_getStoreSourceObjects(HandleRef self) => Get<bool>(self, "StoreSourceObjects");
  public static bool OdTvDgnImportParams_getUseIsolinesFor3DObjects(HandleRef self) => Get<bool>(self, "UseIsolinesFor3DObjects");
  public static void OdTvDgnImportParams_setClearEmptyObjects(HandleRef self, bool bSet) => Set(self, "ClearEmptyObjects", bSet);
  public static void OdTvDgnImportParams_setDCRect(HandleRef self, HandleRef rect) => Set(self, "DCRect", rect);
  public static void OdTvDgnImportParams_setFeedbackForChooseCallback(HandleRef self, IntPtr pCallback) => Set(self, "FeedbackForChooseCallback", pCallback);
  public static void OdTvDgnImportParams_setObjectNaming(HandleRef self, bool bSet) => Set(self, "ObjectNaming", bSet);
  public static void OdTvDgnImportParams_setStoreSourceObjects(HandleRef self, bool bSet) => Set(self, "StoreSourceObjects", bSet);
  public static void OdTvDgnImportParams_setUseIsolinesFor3DObjects(HandleRef self, bool bSet) => Set(self, "UseIsolinesFor3DObjects", bSet);
  public static IntPtr OdTvDgnImportParams_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvDragger(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvDragger(HandleRef tvDeviceId, HandleRef tvDraggersModelId) => New();
  public static uint OdTvDragger_activate(HandleRef self) => default(uint);
  public static bool OdTvDragger_canFinish(HandleRef self) => default(bool);
  public static uint OdTvDragger_drag(HandleRef self, int x, int y) => default(uint);
  public static void OdTvDragger_drawInvalidate(HandleRef self) { }
  public static IntPtr OdTvDragger_finish(HandleRef self, HandleRef rc) => default(IntPtr);
  public static int OdTvDragger_getInvalidationTime(HandleRef self) => Get<int>(self, "InvalidationTime");
  public static string OdTvDragger_getRealClassName(IntPtr ptr) => default(string);
  public static int OdTvDragger_getState(HandleRef self) => default(int);
  public static bool OdTvDragger_hasPrevious(HandleRef self) => default(bool);
  public static bool OdTvDragger_needFreeDrag(HandleRef self) => default(bool);
  public static bool OdTvDragger_needText(HandleRef self) => default(bool);
  public static uint OdTvDragger_nextpoint(HandleRef self, int x, int y) => default(uint);
  public static uint OdTvDragger_nextpointup(HandleRef self, int x, int y) => default(uint);
  public static void OdTvDragger_notifyAboutViewChange(HandleRef self, uint notify) { }
  public static uint OdTvDragger_processBackspace(HandleRef self) => default(uint);
  public static uint OdTvDragger_processDelete(HandleRef self) => default(uint);
  public static uint OdTvDragger_processEnter(HandleRef self) => default(uint);
  public static uint OdTvDragger_processEscape(HandleRef self) => default(uint);
  public static uint OdTvDragger_processMouseRightBtn(HandleRef self, int x, int y) => default(uint);
  public static uint OdTvDragger_processText(HandleRef self, string text) => default(uint);
  public static void OdTvDragger_setInvalidationTime(HandleRef self, int time) => Set(self, "InvalidationTime", time);
  public static uint OdTvDragger_start(HandleRef self, HandleRef pPrevDragger, HandleRef pExtendedView) => default(uint);
  public static void delete_OdTvDwfAppendParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvDwfAppendParams() => New();
  public static IntPtr OdTvDwfAppendParams_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvDwfImportParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvDwfImportParams() => New();
  public static uint OdTvDwfImportParams_getBackground(HandleRef self) => Get<uint>(self, "Background");
  public static bool OdTvDwfImportParams_getClearEmptyObjects(HandleRef self) => Get<bool>(self, "ClearEmptyObjects");
  public static bool OdTvDwfImportParams_getConvertIndexedToRGB(HandleRef self) => Get<bool>(self, "ConvertIndexedToRGB");
  public static IntPtr OdTvDwfImportParams_getDCRect(HandleRef self) => Get<IntPtr>(self, "DCRect");
  public static IntPtr OdTvDwfImportParams_getFeedbackForChooseCallback(HandleRef self) => Get<IntPtr>(self, "FeedbackForChooseCallback");
  public static bool OdTvDwfImportParams_getObjectNaming(HandleRef self) => Get<bool>(self, "ObjectNaming");
  public static uint[] OdTvDwfImportParams_getPalette(HandleRef self) => Get<uint[]>(self, "Palette");
  public static bool OdTvDwfImportParams_getStoreSourceObjects(HandleRef self) => Get<bool>(self, "StoreSourceObjects");
  public static void OdTvDwfImportParams_setBackground(HandleRef self, uint background) => Set(self, "Background", background);
  public static void OdTvDwfImportParams_setClearEmptyObjects(HandleRef self, bool bSet) => Set(self, "ClearEmptyObjects", bSet);
  public static void OdTvDwfImportParams_setConvertIndexedToRGB(HandleRef self, bool bNeedConvertIndexedtoRGB) => Set(self, "ConvertIndexedToRGB", bNeedConvertIndexedtoRGB);
  public static void OdTvDwfImportParams_setDCRect(HandleRef self, HandleRef rect) => Set(self, "DCRect", rect);
  public static void OdTvDwfImportParams_setFeedbackForChooseCallback(HandleRef self, IntPtr pCallback) => Set(self, "FeedbackForChooseCallback", pCallback);
  public static void OdTvDwfImportParams_setObjectNaming(HandleRef self, bool bSet) => Set(self, "ObjectNaming", bSet);
  public static void OdTvDwfImportParams_setPalette(HandleRef self, uint[] pPalette) => Set(self, "Palette", pPalette);
  public static void OdTvDwfImportParams_setStoreSourceObjects(HandleRef self, bool bSet) => Set(self, "StoreSourceObjects", bSet);
  public static IntPtr OdTvDwfImportParams_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvDwgAppendParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvDwgAppendParams() => New();
  public static IntPtr OdTvDwgAppendParams_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvDwgDbData(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvDwgDbData() => New();
  public static ushort OdTvDwgDbData_m_iMeasurement_get(HandleRef self) => Get<ushort>(self, "m_iMeasurement");
  public static void OdTvDwgDbData_m_iMeasurement_set(HandleRef self, ushort value) => Set(self, "m_iMeasurement", value);
  public static ushort OdTvDwgDbData_m_insUnits_get(HandleRef self) => Get<ushort>(self, "m_insUnits");
  public static void OdTvDwgDbData_m_insUnits_set(HandleRef self, ushort value) => Set(self, "m_insUnits", value);
  public static ushort OdTvDwgDbData_m_prop_get(HandleRef self) => Get<ushort>(self, "m_prop");
  public static void OdTvDwgDbData_m_prop_set(HandleRef self, ushort value) => Set(self, "m_prop", value);
  public static void OdTvDwgDbData_read(HandleRef self, HandleRef strm) { }
  public static void OdTvDwgDbData_write(HandleRef self, HandleRef strm) { }
  public static void delete_OdTvDwgExportParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvDwgExportParams() => New();
  public static bool OdTvDwgExportParams_getConvertNurbsToSpline(HandleRef self) => Get<bool>(self, "ConvertNurbsToSpline");
  public static IntPtr OdTvDwgExportParams_getDevice(HandleRef self) => Get<IntPtr>(self, "Device");
  public static IntPtr OdTvDwgExportParams_getModel(HandleRef self) => Get<IntPtr>(self, "Model");
  public static IntPtr OdTvDwgExportParams_getView(HandleRef self) => Get<IntPtr>(self, "View");
  public static void OdTvDwgExportParams_setConvertNurbsToSpline(HandleRef self, bool bValue) => Set(self, "ConvertNurbsToSpline", bValue);
  public static void OdTvDwgExportParams_setDevice(HandleRef self, HandleRef deviceId) => Set(self, "Device", deviceId);
  public static void OdTvDwgExportParams_setModel(HandleRef self, HandleRef modelId) => Set(self, "Model", modelId);
  public static void OdTvDwgExportParams_setView(HandleRef self, HandleRef viewId) => Set(self, "View", viewId);
  public static IntPtr OdTvDwgExportParams_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvDwgImportParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvDwgImportParams() => New();
  public static uint OdTvDwgImportParams_getBackground(HandleRef self) => Get<uint>(self, "Background");
  public static bool OdTvDwgImportParams_getClearEmptyObjects(HandleRef self) => Get<bool>(self, "ClearEmptyObjects");
  public static bool OdTvDwgImportParams_getConvertIndexedToRGB(HandleRef self) => Get<bool>(self, "ConvertIndexedToRGB");
  public static ushort OdTvDwgImportParams_getCountOfThreads(HandleRef self) => Get<ushort>(self, "CountOfThreads");
  public static IntPtr OdTvDwgImportParams_getDCRect(HandleRef self) => Get<IntPtr>(self, "DCRect");
  public static bool OdTvDwgImportParams_getDisableFontSubstitution(HandleRef self) => Get<bool>(self, "DisableFontSubstitution");
  public static double OdTvDwgImportParams_getFacetRes(HandleRef self) => Get<double>(self, "FacetRes");
  public static IntPtr OdTvDwgImportParams_getFeedbackForChooseCallback(HandleRef self) => Get<IntPtr>(self, "FeedbackForChooseCallback");
  public static bool OdTvDwgImportParams_getImportBrepAsBrep(HandleRef self) => Get<bool>(self, "ImportBrepAsBrep");
  public static bool OdTvDwgImportParams_getMultithreading(HandleRef self) => Get<bool>(self, "Multithreading");
  public static bool OdTvDwgImportParams_getObjectNaming(HandleRef self) => Get<bool>(self, "ObjectNaming");
  public static bool OdTvDwgImportParams_getOpenSourcePartial(HandleRef self) => Get<bool>(self, "OpenSourcePartial");
  public static IntPtr OdTvDwgImportParams_getPalette(HandleRef self) => Get<IntPtr>(self, "Palette");
  public static bool OdTvDwgImportParams_getStoreSourceObjects(HandleRef self) => Get<bool>(self, "StoreSourceObjects");
  public static bool OdTvDwgImportParams_getUseAdvancedTess(HandleRef self) => Get<bool>(self, "UseAdvancedTess");
  public static void OdTvDwgImportParams_setBackground(HandleRef self, uint background) => Set(self, "Background", background);
  public static void OdTvDwgImportParams_setClearEmptyObjects(HandleRef self, bool bSet) => Set(self, "ClearEmptyObjects", bSet);
  public static void OdTvDwgImportParams_setConvertIndexedToRGB(HandleRef self, bool bNeedConvertIndexedtoRGB) => Set(self, "ConvertIndexedToRGB", bNeedConvertIndexedtoRGB);
  public static void OdTvDwgImportParams_setCountOfThreads(HandleRef self, ushort nThreads) => Set(self, "CountOfThreads", nThreads);
  public static void OdTvDwgImportParams_setDCRect(HandleRef self, HandleRef rect) => Set(self, "DCRect", rect);
  public static void OdTvDwgImportParams_setDisableFontSubstitution(HandleRef self, bool bSet) => Set(self, "DisableFontSubstitution", bSet);
  public static void OdTvDwgImportParams_setFacetRes(HandleRef self, double dFacetRes) => Set(self, "FacetRes", dFacetRes);
  public static void OdTvDwgImportParams_setFeedbackForChooseCallback(HandleRef self, IntPtr pCallback) => Set(self, "FeedbackForChooseCallback", pCallback);
  public static void OdTvDwgImportParams_setImportBrepAsBrep(HandleRef self, bool bImportBrepAsBrep) => Set(self, "ImportBrepAsBrep", bImportBrepAsBrep);
  public static void OdTvDwgImportParams_setMultithreading(HandleRef self, bool bSet) => Set(self, "Multithreading", bSet);
  public static void OdTvDwgImportParams_setObjectNaming(HandleRef self, bool bSet) => Set(self, "ObjectNaming", bSet);
  public static void OdTvDwgImportParams_setOpenSourcePartial(HandleRef self, bool bPartial) => Set(self, "OpenSourcePartial", bPartial);
  public static void OdTvDwgImportParams_setPalette(HandleRef self, uint[] pPalette) => Set(self, "Palette", pPalette);
  public static void OdTvDwgImportParams_setStoreSourceObjects(HandleRef self, bool bSet) => Set(self, "StoreSourceObjects", bSet);
  public static void OdTvDwgImportParams_setUseAdvancedTess(HandleRef self, bool bSet) => Set(self, "UseAdvancedTess", bSet);
  public static IntPtr OdTvDwgImportParams_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvDwgLayoutData(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvDwgLayoutData() => New();
  public static double OdTvDwgLayoutData_m_dBottomMargin_get(HandleRef self) => Get<double>(self, "m_dBottomMargin");
  public static void OdTvDwgLayoutData_m_dBottomMargin_set(HandleRef self, double value) => Set(self, "m_dBottomMargin", value);
  public static double OdTvDwgLayoutData_m_dCustomScaleDenominator_get(HandleRef self) => Get<double>(self, "m_dCustomScaleDenominator");
  public static void OdTvDwgLayoutData_m_dCustomScaleDenominator_set(HandleRef self, double value) => Set(self, "m_dCustomScaleDenominator", value);
  public static double OdTvDwgLayoutData_m_dCustomScaleNumerator_get(HandleRef self) => Get<double>(self, "m_dCustomScaleNumerator");
  public static void OdTvDwgLayoutData_m_dCustomScaleNumerator_set(HandleRef self, double value) => Set(self, "m_dCustomScaleNumerator", value);
  public static double OdTvDwgLayoutData_m_dLeftMargin_get(HandleRef self) => Get<double>(self, "m_dLeftMargin");
  public static void OdTvDwgLayoutData_m_dLeftMargin_set(HandleRef self, double value) => Set(self, "m_dLeftMargin", value);
  public static double OdTvDwgLayoutData_m_dOffsetX_get(HandleRef self) => Get<double>(self, "m_dOffsetX");
  public static void OdTvDwgLayoutData_m_dOffsetX_set(HandleRef self, double value) => Set(self, "m_dOffsetX", value);
  public static double OdTvDwgLayoutData_m_dOffsetY_get(HandleRef self) => Get<double>(self, "m_dOffsetY");
  public static void OdTvDwgLayoutData_m_dOffsetY_set(HandleRef self, double value) => Set(self, "m_dOffsetY", value);
  public static double OdTvDwgLayoutData_m_dPrinterHeight_get(HandleRef self) => Get<double>(self, "m_dPrinterHeight");
  public static void OdTvDwgLayoutData_m_dPrinterHeight_set(HandleRef self, double value) => Set(self, "m_dPrinterHeight", value);
  public static double OdTvDwgLayoutData_m_dPrinterWidth_get(HandleRef self) => Get<double>(self, "m_dPrinterWidth");
  public static void OdTvDwgLayoutData_m_dPrinterWidth_set(HandleRef self, double value) => Set(self, "m_dPrinterWidth", value);
  public static double OdTvDwgLayoutData_m_dRightMargin_get(HandleRef self) => Get<double>(self, "m_dRightMargin");
  public static void OdTvDwgLayoutData_m_dRightMargin_set(HandleRef self, double value) => Set(self, "m_dRightMargin", value);
  public static double OdTvDwgLayoutData_m_dStdScale_get(HandleRef self) => Get<double>(self, "m_dStdScale");
  public static void OdTvDwgLayoutData_m_dStdScale_set(HandleRef self, double value) => Set(self, "m_dStdScale", value);
  public static double OdTvDwgLayoutData_m_dTopMargin_get(HandleRef self) => Get<double>(self, "m_dTopMargin");
  public static void OdTvDwgLayoutData_m_dTopMargin_set(HandleRef self, double value) => Set(self, "m_dTopMargin", value);
  public static double OdTvDwgLayoutData_m_dXmax_get(HandleRef self) => Get<double>(self, "m_dXmax");
  public static void OdTvDwgLayoutData_m_dXmax_set(HandleRef self, double value) => Set(self, "m_dXmax", value);
  public static double OdTvDwgLayoutData_m_dXmin_get(HandleRef self) => Get<double>(self, "m_dXmin");
  public static void OdTvDwgLayoutData_m_dXmin_set(HandleRef self, double value) => Set(self, "m_dXmin", value);
  public static double OdTvDwgLayoutData_m_dYmax_get(HandleRef self) => Get<double>(self, "m_dYmax");
  public static void OdTvDwgLayoutData_m_dYmax_set(HandleRef self, double value) => Set(self, "m_dYmax", value);
  public static double OdTvDwgLayoutData_m_dYmin_get(HandleRef self) => Get<double>(self, "m_dYmin");
  public static void OdTvDwgLayoutData_m_dYmin_set(HandleRef self, double value) => Set(self, "m_dYmin", value);
  public static ushort OdTvDwgLayoutData_m_iPaperUnits_get(HandleRef self) => Get<ushort>(self, "m_iPaperUnits");
  public static void OdTvDwgLayoutData_m_iPaperUnits_set(HandleRef self, ushort value) => Set(self, "m_iPaperUnits", value);
  public static IntPtr OdTvDwgLayoutData_m_paperImageOrigin_get(HandleRef self) => Get<IntPtr>(self, "m_paperImageOrigin");
  public static void OdTvDwgLayoutData_m_paperImageOrigin_set(HandleRef self, HandleRef value) => Set(self, "m_paperImageOrigin", value);
  public static ushort OdTvDwgLayoutData_m_PlotLayoutFlags_get(HandleRef self) => Get<ushort>(self, "m_PlotLayoutFlags");
  public static void OdTvDwgLayoutData_m_PlotLayoutFlags_set(HandleRef self, ushort value) => Set(self, "m_PlotLayoutFlags", value);
  public static short OdTvDwgLayoutData_m_plotRot_get(HandleRef self) => Get<short>(self, "m_plotRot");
  public static void OdTvDwgLayoutData_m_plotRot_set(HandleRef self, short value) => Set(self, "m_plotRot", value);
  public static short OdTvDwgLayoutData_m_plotType_get(HandleRef self) => Get<short>(self, "m_plotType");
  public static void OdTvDwgLayoutData_m_plotType_set(HandleRef self, short value) => Set(self, "m_plotType", value);
  public static short OdTvDwgLayoutData_m_shadePlot_get(HandleRef self) => Get<short>(self, "m_shadePlot");
  public static void OdTvDwgLayoutData_m_shadePlot_set(HandleRef self, short value) => Set(self, "m_shadePlot", value);
  public static string OdTvDwgLayoutData_m_strCurStyleSheet_get(HandleRef self) => Get<string>(self, "m_strCurStyleSheet");
  public static void OdTvDwgLayoutData_m_strCurStyleSheet_set(HandleRef self, string value) => Set(self, "m_strCurStyleSheet", value);
  public static string OdTvDwgLayoutData_m_strPaperName_get(HandleRef self) => Get<string>(self, "m_strPaperName");
  public static void OdTvDwgLayoutData_m_strPaperName_set(HandleRef self, string value) => Set(self, "m_strPaperName", value);
  public static void OdTvDwgLayoutData_read(HandleRef self, HandleRef strm) { }
  public static void OdTvDwgLayoutData_write(HandleRef self, HandleRef strm) { }
  public static void delete_OdTvDwgViewData(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvDwgViewData() => New();
  public static bool OdTvDwgViewData_m_bPlotHidden_get(HandleRef self) => Get<bool>(self, "m_bPlotHidden");
  public static void OdTvDwgViewData_m_bPlotHidden_set(HandleRef self, bool value) => Set(self, "m_bPlotHidden", value);
  public static short OdTvDwgViewData_m_shadePlot_get(HandleRef self) => Get<short>(self, "m_shadePlot");
  public static void OdTvDwgViewData_m_shadePlot_set(HandleRef self, short value) => Set(self, "m_shadePlot", value);
  public static IntPtr OdTvDwgViewData_m_target_get(HandleRef self) => Get<IntPtr>(self, "m_target");
  public static void OdTvDwgViewData_m_target_set(HandleRef self, HandleRef value) => Set(self, "m_target", value);
  public static int OdTvDwgViewData_m_type_get(HandleRef self) => Get<int>(self, "m_type");
  public static void OdTvDwgViewData_m_type_set(HandleRef self, int value) => Set(self, "m_type", value);
  public static void OdTvDwgViewData_read(HandleRef self, HandleRef strm) { }
  public static void OdTvDwgViewData_write(HandleRef self, HandleRef strm) { }
  public static void delete_OdTvFilerTimeProfiling(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvFilerTimeProfiling() => New();
  public static void OdTvFilerTimeProfiling_director_connect(HandleRef self, Delegate swigDelegate0, Delegate swigDelegate1, Delegate swigDelegate2, Delegate swigDelegate3, Delegate swigDelegate4, Delegate swigDelegate5, Delegate swigDelegate6, Delegate swigDelegate7, Delegate swigDelegate8, Delegate swigDelegate9) { }
  public static long OdTvFilerTimeProfiling_getCDATreeCreationTime(HandleRef self) => Get<long>(self, "CDATreeCreationTime");
  public static long OdTvFilerTimeProfiling_getImportTime(HandleRef self) => Get<long>(self, "ImportTime");
  public static long OdTvFilerTimeProfiling_getMiscTime(HandleRef self) => Get<long>(self, "MiscTime");
  public static long OdTvFilerTimeProfiling_getMiscTimeSwigExplicitOdTvFilerTimeProfiling(HandleRef self) => Get<long>(self, "MiscTimeSwigExplicitOdTvFilerTimeProfiling");
  public static long OdTvFilerTimeProfiling_getTvTime(HandleRef self) => Get<long>(self, "TvTime");
  public static long OdTvFilerTimeProfiling_getVectorizingTime(HandleRef self) => Get<long>(self, "VectorizingTime");
  public static void OdTvFilerTimeProfiling_setCDATreeCreationTime(HandleRef self, long time) => Set(self, "CDATreeCreationTime", time);
  public static void OdTvFilerTimeProfiling_setImportTime(HandleRef self, long time) => Set(self, "ImportTime", time);
  public static void OdTvFilerTimeProfiling_setMiscTime(HandleRef self, long time) => Set(self, "MiscTime", time);
  public static void OdTvFilerTimeProfiling_setMiscTimeSwigExplicitOdTvFilerTimeProfiling(HandleRef self, long time) => Set(self, "MiscTimeSwigExplicitOdTvFilerTimeProfiling", time);
  public static void OdTvFilerTimeProfiling_setTvTime(HandleRef self, long time) => Set(self, "TvTime", time);
  public static void OdTvFilerTimeProfiling_setVectorizingTime(HandleRef self, long time) => Set(self, "VectorizingTime", time);
  public static void delete_OdTvGridData(HandleRef self) => Delete(self);
  public static int OdTvGridData_get<R>(HandleRef self, HandleRef origin, HandleRef firstPoint, HandleRef secondPoint, out int firstCount, out int secondCount, ref R type) { firstCount = default(int); secondCount = default(int); return default(int); }
  public static sbyte OdTvGridData_getCrossesSize__SWIG_0<R>(HandleRef self, ref R rc) => Get<sbyte>(self, "CrossesSize");
  public static sbyte OdTvGridData_getCrossesSize__SWIG_1(HandleRef self) => Get<sbyte>(self, "CrossesSize");
  public static int OdTvGridData_getFirstCount__SWIG_0<R>(HandleRef self, ref R rc) => Get<int>(self, "FirstCount");
  public static int OdTvGridData_getFirstCount__SWIG_1(HandleRef self) => Get<int>(self, "FirstCount");
  public static IntPtr OdTvGridData_getFirstPoint__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "FirstPoint");
  public static IntPtr OdTvGridData_getFirstPoint__SWIG_1(HandleRef self) => Get<IntPtr>(self, "FirstPoint");
  public static double OdTvGridData_getMinDrawCellArea__SWIG_0<R>(HandleRef self, ref R rc) => Get<double>(self, "MinDrawCellArea");
  public static double OdTvGridData_getMinDrawCellArea__SWIG_1(HandleRef self) => Get<double>(self, "MinDrawCellArea");
  public static int OdTvGridData_getMinorGridParams(HandleRef self, out bool isEnable, HandleRef minorColor, out int xDivide, out int yDivide) { isEnable = default(bool); xDivide = default(int); yDivide = default(int); return default(int); }
  public static IntPtr OdTvGridData_getOrigin__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "Origin");
  public static IntPtr OdTvGridData_getOrigin__SWIG_1(HandleRef self) => Get<IntPtr>(self, "Origin");
  public static int OdTvGridData_getSecondCount__SWIG_0<R>(HandleRef self, ref R rc) => Get<int>(self, "SecondCount");
  public static int OdTvGridData_getSecondCount__SWIG_1(HandleRef self) => Get<int>(self, "SecondCount");
  public static IntPtr OdTvGridData_getSecondPoint__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "SecondPoint");
  public static IntPtr OdTvGridData_getSecondPoint__SWIG_1(HandleRef self) => Get<IntPtr>(self, "SecondPoint");
  public static int OdTvGridData_getStyle__SWIG_0<R>(HandleRef self, ref R rc) => Get<int>(self, "Style");
  public static int OdTvGridData_getStyle__SWIG_1(HandleRef self) => Get<int>(self, "Style");
  public static int OdTvGridData_getType__SWIG_0<R>(HandleRef self, ref R rc) => Get<int>(self, "Type");
  public static int OdTvGridData_getType__SWIG_1(HandleRef self) => Get<int>(self, "Type");
  public static int OdTvGridData_set(HandleRef self, HandleRef origin, HandleRef firstPoint, HandleRef secondPoint, int firstCount, int secondCount, int type) => default(int);
  public static int OdTvGridData_setCrossesSize(HandleRef self, sbyte size) { Set(self, "CrossesSize", size); return default(int); }
  public static int OdTvGridData_setFirstCount(HandleRef self, int firstCount) { Set(self, "FirstCount", firstCount); return default(int); }
  public static int OdTvGridData_setFirstPoint(HandleRef self, HandleRef firstPoint) { Set(self, "FirstPoint", firstPoint); return default(int); }
  public static int OdTvGridData_setMinDrawCellArea(HandleRef self, double cellAreaRate) { Set(self, "MinDrawCellArea", cellAreaRate); return default(int); }
  public static int OdTvGridData_setMinorGridParams__SWIG_0(HandleRef self, bool isEnable, HandleRef minorColor, int xDivide, int yDivide) => default(int);
  public static int OdTvGridData_setMinorGridParams__SWIG_1(HandleRef self, bool isEnable, HandleRef minorColor, int xDivide) => default(int);
  public static int OdTvGridData_setMinorGridParams__SWIG_2(HandleRef self, bool isEnable, HandleRef minorColor) => default(int);
  public static int OdTvGridData_setOrigin(HandleRef self, HandleRef origin) { Set(self, "Origin", origin); return default(int); }
  public static int OdTvGridData_setSecondCount(HandleRef self, int secondCount) { Set(self, "SecondCount", secondCount); return default(int); }
  public static int OdTvGridData_setSecondPoint(HandleRef self, HandleRef secondPoint) { Set(self, "SecondPoint", secondPoint); return default(int); }
  public static int OdTvGridData_setStyle(HandleRef self, int type) { Set(self, "Style", type); return default(int); }
  public static int OdTvGridData_setType(HandleRef self, int type) { Set(self, "Type", type); return default(int); }
  public static IntPtr OdTvGridData_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvGroundShadow(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvGroundShadow() => New();
  public static bool OdTvGroundShadow_add(HandleRef self, HandleRef modelId, HandleRef viewId, int groundPlane, double shadowOpacityEffect) => default(bool);
  public static bool OdTvGroundShadow_isAdded(HandleRef self) => default(bool);
  public static bool OdTvGroundShadow_isViewAllowGroundShadow(HandleRef self, HandleRef viewId) => default(bool);
  public static void delete_OdTvGroundShadow_Options(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvGroundShadow_Options() => New();
  public static IntPtr OdTvGroundShadow_options__SWIG_0(HandleRef self) => default(IntPtr);
  public static double OdTvGroundShadow_Options_m_diagMult_get(HandleRef self) => Get<double>(self, "m_diagMult");
  public static void OdTvGroundShadow_Options_m_diagMult_set(HandleRef self, double value) => Set(self, "m_diagMult", value);
  public static double OdTvGroundShadow_Options_m_groundOffset_get(HandleRef self) => Get<double>(self, "m_groundOffset");
  public static void OdTvGroundShadow_Options_m_groundOffset_set(HandleRef self, double value) => Set(self, "m_groundOffset", value);
  public static double OdTvGroundShadow_Options_m_lightIntensity_get(HandleRef self) => Get<double>(self, "m_lightIntensity");
  public static void OdTvGroundShadow_Options_m_lightIntensity_set(HandleRef self, double value) => Set(self, "m_lightIntensity", value);
  public static int OdTvGroundShadow_Options_m_lightType_get(HandleRef self) => Get<int>(self, "m_lightType");
  public static void OdTvGroundShadow_Options_m_lightType_set(HandleRef self, int value) => Set(self, "m_lightType", value);
  public static double OdTvGroundShadow_Options_m_ligthOffset_get(HandleRef self) => Get<double>(self, "m_ligthOffset");
  public static void OdTvGroundShadow_Options_m_ligthOffset_set(HandleRef self, double value) => Set(self, "m_ligthOffset", value);
  public static void OdTvGroundShadow_remove(HandleRef self) { }
  public static void delete_OdTvGsView(HandleRef self) => Delete(self);
  public static int OdTvGsView_addCuttingPlane(HandleRef self, HandleRef plane) => default(int);
  public static bool OdTvGsView_addModel__SWIG_0<R>(HandleRef self, HandleRef sceneModelId, ref R rc) => default(bool);
  public static bool OdTvGsView_addModel__SWIG_1(HandleRef self, HandleRef sceneModelId) => default(bool);
  public static int OdTvGsView_addSibling(HandleRef self, HandleRef id) => default(int);
  public static int OdTvGsView_addViewportObject(HandleRef self, HandleRef id, HandleRef viewportInfo) => default(int);
  public static int OdTvGsView_beginInteractivity(HandleRef self, double frameRateInHz) => default(int);
  public static int OdTvGsView_collide__SWIG_0(HandleRef self, HandleRef modelId, out IntPtr pcollidedWho, out IntPtr pcollidedWithWhom, int level, bool bIntersectionOnly, double tolerance) { pcollidedWho = default(IntPtr); pcollidedWithWhom = default(IntPtr); return default(int); }
  public static int OdTvGsView_collide__SWIG_1(HandleRef self, HandleRef modelId, out IntPtr pcollidedWho, out IntPtr pcollidedWithWhom, int level, bool bIntersectionOnly) { pcollidedWho = default(IntPtr); pcollidedWithWhom = default(IntPtr); return default(int); }
  public static IntPtr OdTvGsView_collide__SWIG_10(HandleRef self, HandleRef inputSet, HandleRef collisionWithSet, out IntPtr pcollidedFromInput, int level, bool bIntersectionOnly, double tolerance) { pcollidedFromInput = default(IntPtr); return default(IntPtr); }
  public static IntPtr OdTvGsView_collide__SWIG_11(HandleRef self, HandleRef inputSet, HandleRef collisionWithSet, out IntPtr pcollidedFromInput, int level, bool bIntersectionOnly) { pcollidedFromInput = default(IntPtr); return default(IntPtr); }
  public static IntPtr OdTvGsView_collide__SWIG_12(HandleRef self, HandleRef inputSet, HandleRef collisionWithSet, out IntPtr pcollidedFromInput, int level) { pcollidedFromInput = default(IntPtr); return default(IntPtr); }
  public static IntPtr OdTvGsView_collide__SWIG_13(HandleRef self, HandleRef inputSet, HandleRef collisionWithSet, out IntPtr pcollidedFromInput) { pcollidedFromInput = default(IntPtr); return default(IntPtr); }
  public static int OdTvGsView_collide__SWIG_14(HandleRef self, HandleRef modelId, HandleRef result, HandleRef options) => default(int);
  public static int OdTvGsView_collide__SWIG_15(HandleRef self, HandleRef modelId, HandleRef result) => default(int);
  public static int OdTvGsView_collide__SWIG_16(HandleRef self, HandleRef inputSet, HandleRef collisionWithSet, HandleRef result, HandleRef options) => default(int);
  public static int OdTvGsView_collide__SWIG_17(HandleRef self, HandleRef inputSet, HandleRef collisionWithSet, HandleRef result) => default(int);
  public static int OdTvGsView_collide__SWIG_18(HandleRef self, HandleRef inputSet, HandleRef modelId, HandleRef result, HandleRef options) => default(int);
  public static int OdTvGsView_collide__SWIG_19(HandleRef self, HandleRef inputSet, HandleRef modelId, HandleRef result) => default(int);
  public static int OdTvGsView_collide__SWIG_2(HandleRef self, HandleRef modelId, out IntPtr pcollidedWho, out IntPtr pcollidedWithWhom, int level) { pcollidedWho = default(IntPtr); pcollidedWithWhom = default(IntPtr); return default(int); }
  public static int OdTvGsView_collide__SWIG_3(HandleRef self, HandleRef modelId, out IntPtr pcollidedWho, out IntPtr pcollidedWithWhom) { pcollidedWho = default(IntPtr); pcollidedWithWhom = default(IntPtr); return default(int); }
  public static IntPtr OdTvGsView_collide__SWIG_4<R>(HandleRef self, HandleRef inputSet, HandleRef modelId, out IntPtr pcollidedFromInput, int level, bool bIntersectionOnly, double tolerance, ref R rc) { pcollidedFromInput = default(IntPtr); return default(IntPtr); }
  public static IntPtr OdTvGsView_collide__SWIG_5(HandleRef self, HandleRef inputSet, HandleRef modelId, out IntPtr pcollidedFromInput, int level, bool bIntersectionOnly, double tolerance) { pcollidedFromInput = default(IntPtr); return default(IntPtr); }
  public static IntPtr OdTvGsView_collide__SWIG_6(HandleRef self, HandleRef inputSet, HandleRef modelId, out IntPtr pcollidedFromInput, int level, bool bIntersectionOnly) { pcollidedFromInput = default(IntPtr); return default(IntPtr); }
  public static IntPtr OdTvGsView_collide__SWIG_7(HandleRef self, HandleRef inputSet, HandleRef modelId, out IntPtr pcollidedFromInput, int level) { pcollidedFromInput = default(IntPtr); return default(IntPtr); }
  public static IntPtr OdTvGsView_collide__SWIG_8(HandleRef self, HandleRef inputSet, HandleRef modelId, out IntPtr pcollidedFromInput) { pcollidedFromInput = default(IntPtr); return default(IntPtr); }
  public static IntPtr OdTvGsView_collide__SWIG_9<R>(HandleRef self, HandleRef inputSet, HandleRef collisionWithSet, out IntPtr pcollidedFromInput, int level, bool bIntersectionOnly, double tolerance, ref R rc) { pcollidedFromInput = default(IntPtr); return default(IntPtr); }
  public static IntPtr OdTvGsView_defaultLightingColor__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "DefaultLightingColor");
  public static IntPtr OdTvGsView_defaultLightingColor__SWIG_1(HandleRef self) => Get<IntPtr>(self, "DefaultLightingColor");
  public static bool OdTvGsView_defaultLightingEnabled__SWIG_0<R>(HandleRef self, ref R rc) => default(bool);
  public static bool OdTvGsView_defaultLightingEnabled__SWIG_1(HandleRef self) => default(bool);
  public static double OdTvGsView_defaultLightingIntensity__SWIG_0<R>(HandleRef self, ref R rc) => Get<double>(self, "DefaultLightingIntensity");
  public static double OdTvGsView_defaultLightingIntensity__SWIG_1(HandleRef self) => Get<double>(self, "DefaultLightingIntensity");
  public static int OdTvGsView_defaultLightingType__SWIG_0<R>(HandleRef self, ref R rc) => default(int);
  public static int OdTvGsView_defaultLightingType__SWIG_1(HandleRef self) => default(int);
  public static IntPtr OdTvGsView_device__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_device__SWIG_1(HandleRef self) => default(IntPtr);
  public static int OdTvGsView_dolly__SWIG_0(HandleRef self, HandleRef dollyVector) => default(int);
  public static int OdTvGsView_dolly__SWIG_1(HandleRef self, double xDolly, double yDolly, double zDolly) => default(int);
  public static int OdTvGsView_enableDefaultLighting__SWIG_0(HandleRef self, bool bEnable, int lightType) => default(int);
  public static int OdTvGsView_enableDefaultLighting__SWIG_1(HandleRef self, bool bEnable) => default(int);
  public static int OdTvGsView_endInteractivity(HandleRef self) => default(int);
  public static int OdTvGsView_eraseAllModels(HandleRef self) => default(int);
  public static bool OdTvGsView_eraseModel__SWIG_0<R>(HandleRef self, HandleRef sceneModelId, ref R rc) => default(bool);
  public static bool OdTvGsView_eraseModel__SWIG_1(HandleRef self, HandleRef sceneModelId) => default(bool);
  public static IntPtr OdTvGsView_eyeToWorldMatrix__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_eyeToWorldMatrix__SWIG_1(HandleRef self) => default(IntPtr);
  public static double OdTvGsView_fieldHeight__SWIG_0<R>(HandleRef self, ref R rc) => default(double);
  public static double OdTvGsView_fieldHeight__SWIG_1(HandleRef self) => default(double);
  public static double OdTvGsView_fieldWidth__SWIG_0<R>(HandleRef self, ref R rc) => default(double);
  public static double OdTvGsView_fieldWidth__SWIG_1(HandleRef self) => default(double);
  public static bool OdTvGsView_get2dMode__SWIG_0<R>(HandleRef self, ref R rc) => Get<bool>(self, "2dMode");
  public static bool OdTvGsView_get2dMode__SWIG_1(HandleRef self) => Get<bool>(self, "2dMode");
  public static bool OdTvGsView_getActive__SWIG_0<R>(HandleRef self, ref R rc) => Get<bool>(self, "Active");
  public static bool OdTvGsView_getActive__SWIG_1(HandleRef self) => Get<bool>(self, "Active");
  public static IntPtr OdTvGsView_getAmbientLightColor__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "AmbientLightColor");
  public static IntPtr OdTvGsView_getAmbientLightColor__SWIG_1(HandleRef self) => Get<IntPtr>(self, "AmbientLightColor");
  public static uint OdTvGsView_getAntiAliasingOverrule__SWIG_0<R>(HandleRef self, ref R rc) => Get<uint>(self, "AntiAliasingOverrule");
  public static uint OdTvGsView_getAntiAliasingOverrule__SWIG_1(HandleRef self) => Get<uint>(self, "AntiAliasingOverrule");
  public static bool OdTvGsView_getBackClip__SWIG_0<R>(HandleRef self, out double backClip, ref R rc) { backClip = default(double); return default(bool); }
  public static bool OdTvGsView_getBackClip__SWIG_1(HandleRef self, out double backClip) { backClip = default(double); return default(bool); }
  public static IntPtr OdTvGsView_getBackground__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "Background");
  public static IntPtr OdTvGsView_getBackground__SWIG_1(HandleRef self) => Get<IntPtr>(self, "Background");
  public static int OdTvGsView_getBorderProperties(HandleRef self, out uint color, out uint width) { color = default(uint); width = default(uint); return default(int); }
  public static bool OdTvGsView_getBorderVisibility__SWIG_0<R>(HandleRef self, ref R rc) => Get<bool>(self, "BorderVisibility");
  public static bool OdTvGsView_getBorderVisibility__SWIG_1(HandleRef self) => Get<bool>(self, "BorderVisibility");
  public static int OdTvGsView_getClipRegion(HandleRef self, IntPtr counts, HandleRef vertices, out bool bWCS) { bWCS = default(bool); return default(int); }
  public static int OdTvGsView_getCuttingPlane(HandleRef self, uint idPlane, HandleRef plane) => default(int);
  public static bool OdTvGsView_getCuttingPlaneFillEnabled__SWIG_0<R>(HandleRef self, out uint color, ref R rc) { color = default(uint); return default(bool); }
  public static bool OdTvGsView_getCuttingPlaneFillEnabled__SWIG_1(HandleRef self, out uint color) { color = default(uint); return default(bool); }
  public static bool OdTvGsView_getCuttingPlaneFillPatternEnabled__SWIG_0<R, S>(HandleRef self, ref R fillStyle, out uint color, ref S rc) { color = default(uint); return default(bool); }
  public static bool OdTvGsView_getCuttingPlaneFillPatternEnabled__SWIG_1<R>(HandleRef self, ref R fillStyle, out uint color) { color = default(uint); return default(bool); }
  public static bool OdTvGsView_getFrontClip__SWIG_0<R>(HandleRef self, out double frontClip, ref R rc) { frontClip = default(double); return default(bool); }
  public static bool OdTvGsView_getFrontClip__SWIG_1(HandleRef self, out double frontClip) { frontClip = default(double); return default(bool); }
  public static IntPtr OdTvGsView_getHiddenLayers__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_getHiddenLayers__SWIG_1(HandleRef self) => default(IntPtr);
  public static double OdTvGsView_getInteractivityFrameRate__SWIG_0<R>(HandleRef self, ref R rc) => default(double);
  public static double OdTvGsView_getInteractivityFrameRate__SWIG_1(HandleRef self) => default(double);
  public static bool OdTvGsView_getLastViewExtents__SWIG_0<R>(HandleRef self, HandleRef extents, ref R rc) => default(bool);
  public static bool OdTvGsView_getLastViewExtents__SWIG_1(HandleRef self, HandleRef extents) => default(bool);
  public static int OdTvGsView_getLineWeightMode__SWIG_0<R>(HandleRef self, ref R rc) => Get<int>(self, "LineWeightMode");
  public static int OdTvGsView_getLineWeightMode__SWIG_1(HandleRef self) => Get<int>(self, "LineWeightMode");
  public static double OdTvGsView_getLineWeightScale__SWIG_0<R>(HandleRef self, ref R rc) => Get<double>(self, "LineWeightScale");
  public static double OdTvGsView_getLineWeightScale__SWIG_1(HandleRef self) => Get<double>(self, "LineWeightScale");
  public static string OdTvGsView_getName__SWIG_0<R>(HandleRef self, ref R rc) => Get<string>(self, "Name");
  public static string OdTvGsView_getName__SWIG_1(HandleRef self) => Get<string>(self, "Name");
  public static bool OdTvGsView_getNeedSaveInFile__SWIG_0<R>(HandleRef self, ref R rc) => default(bool);
  public static bool OdTvGsView_getNeedSaveInFile__SWIG_1(HandleRef self) => default(bool);
  public static int OdTvGsView_getNumPixelsInUnitSquare__SWIG_0(HandleRef self, HandleRef point, HandleRef pixelDensity, bool bUsePerspective) => default(int);
  public static int OdTvGsView_getNumPixelsInUnitSquare__SWIG_1(HandleRef self, HandleRef point, HandleRef pixelDensity) => default(int);
  public static IntPtr OdTvGsView_getSiblingOwner__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_getSiblingOwner__SWIG_1(HandleRef self) => default(IntPtr);
  public static int OdTvGsView_getSnapShot__SWIG_0(HandleRef self, string imagePath, HandleRef region) => default(int);
  public static IntPtr OdTvGsView_getSnapShot__SWIG_1<R>(HandleRef self, HandleRef region, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_getSnapShot__SWIG_2(HandleRef self, HandleRef region) => default(IntPtr);
  public static int OdTvGsView_getViewport__SWIG_0(HandleRef self, HandleRef lowerLeft, HandleRef upperRight) => default(int);
  public static int OdTvGsView_getViewport__SWIG_1(HandleRef self, HandleRef screenRect) => default(int);
  public static IntPtr OdTvGsView_getViewportObjectOwner__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_getViewportObjectOwner__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvGsView_getVisualStyle__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "VisualStyle");
  public static IntPtr OdTvGsView_getVisualStyle__SWIG_1(HandleRef self) => Get<IntPtr>(self, "VisualStyle");
  public static int OdTvGsView_hideLayer(HandleRef self, HandleRef id) => default(int);
  public static int OdTvGsView_highlight__SWIG_0(HandleRef self, HandleRef id, HandleRef path, bool bDoIt) => default(int);
  public static int OdTvGsView_highlight__SWIG_1(HandleRef self, HandleRef id, HandleRef path) => default(int);
  public static bool OdTvGsView_isInInteractivity__SWIG_0<R>(HandleRef self, ref R rc) => default(bool);
  public static bool OdTvGsView_isInInteractivity__SWIG_1(HandleRef self) => default(bool);
  public static bool OdTvGsView_isLayerHidden__SWIG_0<R>(HandleRef self, HandleRef id, ref R rc) => default(bool);
  public static bool OdTvGsView_isLayerHidden__SWIG_1(HandleRef self, HandleRef id) => default(bool);
  public static bool OdTvGsView_isPerspective__SWIG_0<R>(HandleRef self, ref R rc) => default(bool);
  public static bool OdTvGsView_isPerspective__SWIG_1(HandleRef self) => default(bool);
  public static bool OdTvGsView_isPointVisibleInView__SWIG_0<R>(HandleRef self, HandleRef pt, ref R rc) => default(bool);
  public static bool OdTvGsView_isPointVisibleInView__SWIG_1(HandleRef self, HandleRef pt) => default(bool);
  public static double OdTvGsView_lensLength__SWIG_0<R>(HandleRef self, ref R rc) => Get<double>(self, "LensLength");
  public static double OdTvGsView_lensLength__SWIG_1(HandleRef self) => Get<double>(self, "LensLength");
  public static int OdTvGsView_mode__SWIG_0<R>(HandleRef self, ref R rc) => Get<int>(self, "Mode");
  public static int OdTvGsView_mode__SWIG_1(HandleRef self) => Get<int>(self, "Mode");
  public static IntPtr OdTvGsView_modelAt__SWIG_0<R>(HandleRef self, int modelIndex, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_modelAt__SWIG_1(HandleRef self, int modelIndex) => default(IntPtr);
  public static uint OdTvGsView_numCuttingPlanes__SWIG_0<R>(HandleRef self, ref R rc) => default(uint);
  public static uint OdTvGsView_numCuttingPlanes__SWIG_1(HandleRef self) => default(uint);
  public static int OdTvGsView_numModels__SWIG_0<R>(HandleRef self, ref R rc) => default(int);
  public static int OdTvGsView_numModels__SWIG_1(HandleRef self) => default(int);
  public static int OdTvGsView_orbit(HandleRef self, double xOrbit, double yOrbit) => default(int);
  public static int OdTvGsView_pan(HandleRef self, double xPan, double yPan) => default(int);
  public static bool OdTvGsView_pointInView__SWIG_0<R>(HandleRef self, HandleRef screenPoint, ref R rc) => default(bool);
  public static bool OdTvGsView_pointInView__SWIG_1(HandleRef self, HandleRef screenPoint) => default(bool);
  public static IntPtr OdTvGsView_position__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_position__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvGsView_projectionMatrix__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_projectionMatrix__SWIG_1(HandleRef self) => default(IntPtr);
  public static int OdTvGsView_regen(HandleRef self) => default(int);
  public static int OdTvGsView_removeClipRegion(HandleRef self) => default(int);
  public static int OdTvGsView_removeCuttingPlane(HandleRef self, uint idPlane) => default(int);
  public static int OdTvGsView_removeCuttingPlanes(HandleRef self) => default(int);
  public static int OdTvGsView_removeSibling(HandleRef self, HandleRef id) => default(int);
  public static int OdTvGsView_roll(HandleRef self, double rollAngle) => default(int);
  public static IntPtr OdTvGsView_screenMatrix__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_screenMatrix__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvGsView_select__SWIG_0<R>(HandleRef self, IntPtr dCPoint, HandleRef options, HandleRef modelId, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_select__SWIG_1(HandleRef self, IntPtr dCPoint, HandleRef options, HandleRef modelId) => default(IntPtr);
  public static int OdTvGsView_set2dMode(HandleRef self, bool b2dEnable) { Set(self, "2dMode", b2dEnable); return default(int); }
  public static int OdTvGsView_setActive(HandleRef self, bool bIsActive) { Set(self, "Active", bIsActive); return default(int); }
  public static int OdTvGsView_setAmbientLightColor(HandleRef self, HandleRef color) { Set(self, "AmbientLightColor", color); return default(int); }
  public static int OdTvGsView_setAntiAliasingOverrule(HandleRef self, uint overrule) { Set(self, "AntiAliasingOverrule", overrule); return default(int); }
  public static int OdTvGsView_setBackClip__SWIG_0(HandleRef self, bool bEnable, double backClip) => default(int);
  public static int OdTvGsView_setBackClip__SWIG_1(HandleRef self, bool bEnable) => default(int);
  public static int OdTvGsView_setBackground(HandleRef self, HandleRef backgroundId) { Set(self, "Background", backgroundId); return default(int); }
  public static int OdTvGsView_setBorderProperties(HandleRef self, uint color, uint width) => default(int);
  public static int OdTvGsView_setBorderVisibility(HandleRef self, bool bVisible) { Set(self, "BorderVisibility", bVisible); return default(int); }
  public static int OdTvGsView_setClipRegion__SWIG_0(HandleRef self, uint numContours, HandleRef numVertices, HandleRef vertices, bool bWCS) => default(int);
  public static int OdTvGsView_setClipRegion__SWIG_1(HandleRef self, uint numContours, HandleRef numVertices, HandleRef vertices) => default(int);
  public static int OdTvGsView_setCuttingPlaneFillPatternEnabled__SWIG_0(HandleRef self, bool bEnable, int fillStyle, uint color) => default(int);
  public static int OdTvGsView_setCuttingPlaneFillPatternEnabled__SWIG_1(HandleRef self, bool bEnable, int fillStyle) => default(int);
  public static int OdTvGsView_setDefaultLightingColor(HandleRef self, HandleRef color) { Set(self, "DefaultLightingColor", color); return default(int); }
  public static int OdTvGsView_setDefaultLightingIntensity(HandleRef self, double dIntensity) { Set(self, "DefaultLightingIntensity", dIntensity); return default(int); }
  public static int OdTvGsView_setEnableCuttingPlaneFill__SWIG_0(HandleRef self, bool bEnable, uint color) => default(int);
  public static int OdTvGsView_setEnableCuttingPlaneFill__SWIG_1(HandleRef self, bool bEnable) => default(int);
  public static int OdTvGsView_setFrontClip__SWIG_0(HandleRef self, bool bEnable, double frontClip) => default(int);
  public static int OdTvGsView_setFrontClip__SWIG_1(HandleRef self, bool bEnable) => default(int);
  public static int OdTvGsView_setLensLength(HandleRef self, double lensLength) { Set(self, "LensLength", lensLength); return default(int); }
  public static int OdTvGsView_setLineWeightEnum(HandleRef self, IntPtr butenum) => default(int);
  public static int OdTvGsView_setLineWeightMode(HandleRef self, int lwMode) { Set(self, "LineWeightMode", lwMode); return default(int); }
  public static int OdTvGsView_setLineWeightScale(HandleRef self, double dScale) { Set(self, "LineWeightScale", dScale); return default(int); }
  public static int OdTvGsView_setMode(HandleRef self, int mode) { Set(self, "Mode", mode); return default(int); }
  public static int OdTvGsView_setName(HandleRef self, string sName) { Set(self, "Name", sName); return default(int); }
  public static int OdTvGsView_setUserDefinedLightDirection(HandleRef self, HandleRef lightDirection) { Set(self, "UserDefinedLightDirection", lightDirection); return default(int); }
  public static int OdTvGsView_setView__SWIG_0(HandleRef self, IntPtr position, IntPtr target, HandleRef upVector, double fieldWidth, double fieldHeight, int projectionType) => default(int);
  public static int OdTvGsView_setView__SWIG_1(HandleRef self, IntPtr position, IntPtr target, HandleRef upVector, double fieldWidth, double fieldHeight) => default(int);
  public static int OdTvGsView_setViewport__SWIG_0(HandleRef self, HandleRef lowerLeft, HandleRef upperRight) => default(int);
  public static int OdTvGsView_setViewport__SWIG_1(HandleRef self, HandleRef screenRect) => default(int);
  public static int OdTvGsView_setVisualStyle(HandleRef self, HandleRef id) { Set(self, "VisualStyle", id); return default(int); }
  public static IntPtr OdTvGsView_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static IntPtr OdTvGsView_target__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_target__SWIG_1(HandleRef self) => default(IntPtr);
  public static int OdTvGsView_unhideAllLayers(HandleRef self) => default(int);
  public static int OdTvGsView_unhideLayer(HandleRef self, HandleRef id) => default(int);
  public static int OdTvGsView_updateCuttingPlane(HandleRef self, uint idPlane, HandleRef plane) => default(int);
  public static IntPtr OdTvGsView_upVector__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_upVector__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvGsView_userDefinedLightDirection__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "UserDefinedLightDirection");
  public static IntPtr OdTvGsView_userDefinedLightDirection__SWIG_1(HandleRef self) => Get<IntPtr>(self, "UserDefinedLightDirection");
  public static int OdTvGsView_viewDcCorners(HandleRef self, HandleRef lower_left, HandleRef upper_right) => default(int);
  public static bool OdTvGsView_viewExtents__SWIG_0<R>(HandleRef self, HandleRef extents, ref R rc) => default(bool);
  public static bool OdTvGsView_viewExtents__SWIG_1(HandleRef self, HandleRef extents) => default(bool);
  public static IntPtr OdTvGsView_viewingMatrix__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_viewingMatrix__SWIG_1(HandleRef self) => default(IntPtr);
  public static void delete_OdTvGsView_ViewportObjectInfo(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvGsView_ViewportObjectInfo() => New();
  public static IntPtr OdTvGsView_ViewportObjectInfo_m_numPtsInContours_get(HandleRef self) => Get<IntPtr>(self, "m_numPtsInContours");
  public static void OdTvGsView_ViewportObjectInfo_m_numPtsInContours_set(HandleRef self, IntPtr value) => Set(self, "m_numPtsInContours", value);
  public static IntPtr OdTvGsView_ViewportObjectInfo_m_wcsCountoursPts_get(HandleRef self) => Get<IntPtr>(self, "m_wcsCountoursPts");
  public static void OdTvGsView_ViewportObjectInfo_m_wcsCountoursPts_set(HandleRef self, HandleRef value) => Set(self, "m_wcsCountoursPts", value);
  public static IntPtr OdTvGsView_ViewportObjectInfo_m_wcsLowerLeft_get(HandleRef self) => Get<IntPtr>(self, "m_wcsLowerLeft");
  public static void OdTvGsView_ViewportObjectInfo_m_wcsLowerLeft_set(HandleRef self, HandleRef value) => Set(self, "m_wcsLowerLeft", value);
  public static IntPtr OdTvGsView_ViewportObjectInfo_m_wcsUpperRight_get(HandleRef self) => Get<IntPtr>(self, "m_wcsUpperRight");
  public static void OdTvGsView_ViewportObjectInfo_m_wcsUpperRight_set(HandleRef self, HandleRef value) => Set(self, "m_wcsUpperRight", value);
  public static IntPtr OdTvGsView_worldToDeviceMatrix__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvGsView_worldToDeviceMatrix__SWIG_1(HandleRef self) => default(IntPtr);
  public static int OdTvGsView_zoom(HandleRef self, double zoomFactor) => default(int);
  public static int OdTvGsView_zoomExtents__SWIG_0(HandleRef self, HandleRef minPt, HandleRef maxPt, bool bCacheIfNonSetup) => default(int);
  public static int OdTvGsView_zoomExtents__SWIG_1(HandleRef self, HandleRef minPt, HandleRef maxPt) => default(int);
  public static int OdTvGsView_zoomWindow(HandleRef self, HandleRef lowerLeft, HandleRef upperRight) => default(int);
  public static void delete_OdTvMaterial(HandleRef self) => Delete(self);
  public static IntPtr OdTvMaterial_getAmbient__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "Ambient");
  public static IntPtr OdTvMaterial_getAmbient__SWIG_1(HandleRef self) => Get<IntPtr>(self, "Ambient");
  public static int OdTvMaterial_getBump(HandleRef self, HandleRef bumpMap) => default(int);
  public static string OdTvMaterial_getDescription__SWIG_0<R>(HandleRef self, ref R rc) => Get<string>(self, "Description");
  public static string OdTvMaterial_getDescription__SWIG_1(HandleRef self) => Get<string>(self, "Description");
  public static int OdTvMaterial_getDiffuse(HandleRef self, HandleRef diffuseColor, HandleRef diffuseMap) => default(int);
  public static IntPtr OdTvMaterial_getEmission__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "Emission");
  public static IntPtr OdTvMaterial_getEmission__SWIG_1(HandleRef self) => Get<IntPtr>(self, "Emission");
  public static string OdTvMaterial_getName__SWIG_0<R>(HandleRef self, ref R rc) => Get<string>(self, "Name");
  public static string OdTvMaterial_getName__SWIG_1(HandleRef self) => Get<string>(self, "Name");
  public static int OdTvMaterial_getOpacity(HandleRef self, out double opacityPercent, HandleRef opacityMap) { opacityPercent = default(double); return default(int); }
  public static IntPtr OdTvMaterial_getSecondaryAmbient__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "SecondaryAmbient");
  public static IntPtr OdTvMaterial_getSecondaryAmbient__SWIG_1(HandleRef self) => Get<IntPtr>(self, "SecondaryAmbient");
  public static IntPtr OdTvMaterial_getSecondaryDiffuse__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "SecondaryDiffuse");
  public static IntPtr OdTvMaterial_getSecondaryDiffuse__SWIG_1(HandleRef self) => Get<IntPtr>(self, "SecondaryDiffuse");
  public static double OdTvMaterial_getSecondaryOpacity__SWIG_0<R>(HandleRef self, ref R rc) => Get<double>(self, "SecondaryOpacity");
  public static double OdTvMaterial_getSecondaryOpacity__SWIG_1(HandleRef self) => Get<double>(self, "SecondaryOpacity");
  public static IntPtr OdTvMaterial_getSecondarySpecular__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "SecondarySpecular");
  public static IntPtr OdTvMaterial_getSecondarySpecular__SWIG_1(HandleRef self) => Get<IntPtr>(self, "SecondarySpecular");
  public static double OdTvMaterial_getShadowsOpacityEffect__SWIG_0<R>(HandleRef self, double dNonShadowLightsMergeEffect, ref R rc) => default(double);
  public static double OdTvMaterial_getShadowsOpacityEffect__SWIG_1(HandleRef self, double dNonShadowLightsMergeEffect) => default(double);
  public static double OdTvMaterial_getShadowsOpacityEffect__SWIG_2(HandleRef self) => Get<double>(self, "ShadowsOpacityEffect");
  public static int OdTvMaterial_getSpecular(HandleRef self, HandleRef specularColor, out double dGlossFactor) { dGlossFactor = default(double); return default(int); }
  public static double OdTvMaterial_getSpecularGloss__SWIG_0<R>(HandleRef self, ref R rc) => Get<double>(self, "SpecularGloss");
  public static double OdTvMaterial_getSpecularGloss__SWIG_1(HandleRef self) => Get<double>(self, "SpecularGloss");
  public static bool OdTvMaterial_getSupportNonTextureMode__SWIG_0<R>(HandleRef self, ref R rc) => Get<bool>(self, "SupportNonTextureMode");
  public static bool OdTvMaterial_getSupportNonTextureMode__SWIG_1(HandleRef self) => Get<bool>(self, "SupportNonTextureMode");
  public static bool OdTvMaterial_getUseVisualStyleSpecular__SWIG_0<R>(HandleRef self, double dMaxSpecularFactor, ref R rc) => default(bool);
  public static bool OdTvMaterial_getUseVisualStyleSpecular__SWIG_1(HandleRef self, double dMaxSpecularFactor) => default(bool);
  public static bool OdTvMaterial_getUseVisualStyleSpecular__SWIG_2(HandleRef self) => Get<bool>(self, "UseVisualStyleSpecular");
  public static int OdTvMaterial_setAmbient(HandleRef self, HandleRef ambientColor) { Set(self, "Ambient", ambientColor); return default(int); }
  public static int OdTvMaterial_setBump(HandleRef self, HandleRef bumpMap) => default(int);
  public static int OdTvMaterial_setDescription(HandleRef self, string sDescription) { Set(self, "Description", sDescription); return default(int); }
  public static int OdTvMaterial_setDiffuse(HandleRef self, HandleRef diffuseColor, HandleRef diffuseMap) => default(int);
  public static int OdTvMaterial_setEmission(HandleRef self, HandleRef emissionColor) { Set(self, "Emission", emissionColor); return default(int); }
  public static int OdTvMaterial_setName(HandleRef self, string sName) { Set(self, "Name", sName); return default(int); }
  public static int OdTvMaterial_setOpacity__SWIG_0(HandleRef self, double dOpacityPercentage, HandleRef pOpacityMap) => default(int);
  public static int OdTvMaterial_setOpacity__SWIG_1(HandleRef self, double dOpacityPercentage) => default(int);
  public static int OdTvMaterial_setSecondaryAmbient(HandleRef self, HandleRef ambientColor) { Set(self, "SecondaryAmbient", ambientColor); return default(int); }
  public static int OdTvMaterial_setSecondaryDiffuse(HandleRef self, HandleRef diffuseColor) { Set(self, "SecondaryDiffuse", diffuseColor); return default(int); }
  public static int OdTvMaterial_setSecondaryOpacity(HandleRef self, double opacityPercentage) { Set(self, "SecondaryOpacity", opacityPercentage); return default(int); }
  public static int OdTvMaterial_setSecondarySpecular(HandleRef self, HandleRef specularColor) { Set(self, "SecondarySpecular", specularColor); return default(int); }
  public static int OdTvMaterial_setShadowsOpacityEffect__SWIG_0(HandleRef self, double dShadowsOpacityEffect, double dNonShadowLightsMergeEffect) => default(int);
  public static int OdTvMaterial_setShadowsOpacityEffect__SWIG_1(HandleRef self, double dShadowsOpacityEffect) { Set(self, "ShadowsOpacityEffect", dShadowsOpacityEffect); return default(int); }
  public static int OdTvMaterial_setSpecular(HandleRef self, HandleRef specularColor, double dGlossFactor) => default(int);
  public static int OdTvMaterial_setSpecularGloss(HandleRef self, double dSpecularGloss) { Set(self, "SpecularGloss", dSpecularGloss); return default(int); }
  public static int OdTvMaterial_setSupportNonTextureMode(HandleRef self, bool bNonTextureMode) { Set(self, "SupportNonTextureMode", bNonTextureMode); return default(int); }
  public static int OdTvMaterial_setUseVisualStyleSpecular__SWIG_0(HandleRef self, bool bUse, double dMaxSpecularFactor) => default(int);
  public static int OdTvMaterial_setUseVisualStyleSpecular__SWIG_1(HandleRef self, bool bUse) { Set(self, "UseVisualStyleSpecular", bUse); return default(int); }
  public static IntPtr OdTvMaterial_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvMaterialColor(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvMaterialColor__SWIG_0() => New();
  public static IntPtr new_OdTvMaterialColor__SWIG_1(HandleRef overrideColor) => New();
  public static IntPtr OdTvMaterialColor_getColor__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "Color");
  public static IntPtr OdTvMaterialColor_getColor__SWIG_1(HandleRef self) => Get<IntPtr>(self, "Color");
  public static double OdTvMaterialColor_getFactor__SWIG_0<R>(HandleRef self, ref R rc) => Get<double>(self, "Factor");
  public static double OdTvMaterialColor_getFactor__SWIG_1(HandleRef self) => Get<double>(self, "Factor");
  public static int OdTvMaterialColor_getMethod__SWIG_0<R>(HandleRef self, ref R rc) => Get<int>(self, "Method");
  public static int OdTvMaterialColor_getMethod__SWIG_1(HandleRef self) => Get<int>(self, "Method");
  public static bool OdTvMaterialColor_IsEqual(HandleRef self, HandleRef other) => default(bool);
  public static bool OdTvMaterialColor_IsNotEqual(HandleRef self, HandleRef other) => default(bool);
  public static int OdTvMaterialColor_setColor(HandleRef self, HandleRef color) { Set(self, "Color", color); return default(int); }
  public static int OdTvMaterialColor_setFactor(HandleRef self, double dFactor) { Set(self, "Factor", dFactor); return default(int); }
  public static int OdTvMaterialColor_setMethod(HandleRef self, int method) { Set(self, "Method", method); return default(int); }
  public static void delete_OdTvMaterialComparator(HandleRef self) => Delete(self);
  public static bool OdTvMaterialComparator_isEqual(HandleRef self, HandleRef pMaterial) => default(bool);
  public static void delete_OdTvNwImportParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvNwImportParams() => New();
  public static uint OdTvNwImportParams_getBackground(HandleRef self) => Get<uint>(self, "Background");
  public static IntPtr OdTvNwImportParams_getDCRect(HandleRef self) => Get<IntPtr>(self, "DCRect");
  public static IntPtr OdTvNwImportParams_getFeedbackForChooseCallback(HandleRef self) => Get<IntPtr>(self, "FeedbackForChooseCallback");
  public static bool OdTvNwImportParams_getImportCuttingPlanes(HandleRef self) => Get<bool>(self, "ImportCuttingPlanes");
  public static bool OdTvNwImportParams_getReplaceByNwc(HandleRef self) => Get<bool>(self, "ReplaceByNwc");
  public static bool OdTvNwImportParams_getStoreSourceObjects(HandleRef self) => Get<bool>(self, "StoreSourceObjects");
  public static void OdTvNwImportParams_setBackground(HandleRef self, uint background) => Set(self, "Background", background);
  public static void OdTvNwImportParams_setDCRect(HandleRef self, HandleRef rect) => Set(self, "DCRect", rect);
  public static void OdTvNwImportParams_setFeedbackForChooseCallback(HandleRef self, IntPtr pCallback_c_delegate) => Set(self, "FeedbackForChooseCallback", pCallback_c_delegate);
  public static void OdTvNwImportParams_setImportCuttingPlanes(HandleRef self, bool bVal) => Set(self, "ImportCuttingPlanes", bVal);
  public static void OdTvNwImportParams_setReplaceByNwc(HandleRef self, bool bVal) => Set(self, "ReplaceByNwc", bVal);
  public static void OdTvNwImportParams_setStoreSourceObjects(HandleRef self, bool bVal) => Set(self, "StoreSourceObjects", bVal);
  public static IntPtr OdTvNwImportParams_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvObjAppendParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvObjAppendParams() => New();
  public static IntPtr OdTvObjAppendParams_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvObjImportParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvObjImportParams() => New();
  public static bool OdTvObjImportParams_getBrepFlipUVCoordinates(HandleRef self) => Get<bool>(self, "BrepFlipUVCoordinates");
  public static bool OdTvObjImportParams_getCalculateNormals(HandleRef self) => Get<bool>(self, "CalculateNormals");
  public static bool OdTvObjImportParams_getImportBrepAsBrep(HandleRef self) => Get<bool>(self, "ImportBrepAsBrep");
  public static void OdTvObjImportParams_setBrepFlipUVCoordinates(HandleRef self, bool bBrepFlipUVCoordinates) => Set(self, "BrepFlipUVCoordinates", bBrepFlipUVCoordinates);
  public static void OdTvObjImportParams_setCalculateNormals(HandleRef self, bool bCalculateNormals) => Set(self, "CalculateNormals", bCalculateNormals);
  public static void OdTvObjImportParams_setImportBrepAsBrep(HandleRef self, bool bImportBrepAsBrep) => Set(self, "ImportBrepAsBrep", bImportBrepAsBrep);
  public static IntPtr OdTvObjImportParams_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvPdfExportParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvPdfExportParams() => New();
  public static uint OdTvPdfExportParams_getBackgroundColor(HandleRef self) => Get<uint>(self, "BackgroundColor");
  public static int OdTvPdfExportParams_getDeviceForBitmap(HandleRef self) => Get<int>(self, "DeviceForBitmap");
  public static IntPtr OdTvPdfExportParams_getDevices__SWIG_0(HandleRef self) => Get<IntPtr>(self, "Devices");
  public static IntPtr OdTvPdfExportParams_getPaperSizes__SWIG_0(HandleRef self) => Get<IntPtr>(self, "PaperSizes");
  public static int OdTvPdfExportParams_getPublishTemplate(HandleRef self) => Get<int>(self, "PublishTemplate");
  public static bool OdTvPdfExportParams_getZoomToExtents(HandleRef self) => Get<bool>(self, "ZoomToExtents");
  public static bool OdTvPdfExportParams_is3DPdf(HandleRef self) => Get<bool>(self, "3DPdf");
  public static void OdTvPdfExportParams_set3DPdf(HandleRef self, bool bIs3DPdf) => Set(self, "3DPdf", bIs3DPdf);
  public static void OdTvPdfExportParams_setBackgroundColor(HandleRef self, uint backgroundColor) => Set(self, "BackgroundColor", backgroundColor);
  public static void OdTvPdfExportParams_setDeviceForBitmap(HandleRef self, int device) => Set(self, "DeviceForBitmap", device);
  public static void OdTvPdfExportParams_setDevices(HandleRef self, HandleRef devices) => Set(self, "Devices", devices);
  public static void OdTvPdfExportParams_setPaperSizes(HandleRef self, HandleRef paperSizes) => Set(self, "PaperSizes", paperSizes);
  public static void OdTvPdfExportParams_setPublishTemplate(HandleRef self, int publishTemplate) => Set(self, "PublishTemplate", publishTemplate);
  public static void OdTvPdfExportParams_setZoomToExtents(HandleRef self, bool bVal) => Set(self, "ZoomToExtents", bVal);
  public static IntPtr OdTvPdfExportParams_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvSphereData(HandleRef self) => Delete(self);
  public static int OdTvSphereData_getBasis(HandleRef self, HandleRef axis, HandleRef primeMeridian) => default(int);
  public static IntPtr OdTvSphereData_getCenter__SWIG_0<R>(HandleRef self, ref R rc) => Get<IntPtr>(self, "Center");
  public static IntPtr OdTvSphereData_getCenter__SWIG_1(HandleRef self) => Get<IntPtr>(self, "Center");
  public static int OdTvSphereData_getDeviation__SWIG_0<R>(HandleRef self, out uint value, ref R rc) { value = default(uint); return default(int); }
  public static int OdTvSphereData_getDeviation__SWIG_1(HandleRef self, out uint value) { value = default(uint); return default(int); }
  public static int OdTvSphereData_getParam(HandleRef self, HandleRef center, out double radius, HandleRef axis, HandleRef primeMeridian) { radius = default(double); return default(int); }
  public static double OdTvSphereData_getRadius__SWIG_0<R>(HandleRef self, ref R rc) => Get<double>(self, "Radius");
  public static double OdTvSphereData_getRadius__SWIG_1(HandleRef self) => Get<double>(self, "Radius");
  public static int OdTvSphereData_setBasis(HandleRef self, HandleRef axis, HandleRef primeMeridian) => default(int);
  public static int OdTvSphereData_setCenter(HandleRef self, HandleRef center) { Set(self, "Center", center); return default(int); }
  public static int OdTvSphereData_setDeviation(HandleRef self, int deviationType, uint value) => default(int);
  public static int OdTvSphereData_setParam__SWIG_0(HandleRef self, HandleRef center, double radius, HandleRef axis, HandleRef primeMeridian) => default(int);
  public static int OdTvSphereData_setParam__SWIG_1(HandleRef self, HandleRef center, double radius, HandleRef axis) => default(int);
  public static int OdTvSphereData_setParam__SWIG_2(HandleRef self, HandleRef center, double radius) => default(int);
  public static int OdTvSphereData_setRadius(HandleRef self, double radius) { Set(self, "Radius", radius); return default(int); }
  public static IntPtr OdTvSphereData_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvStatistic(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvStatistic() => New();
  public static ulong OdTvStatistic_getObjectsSize(HandleRef self) => default(ulong);
  public static void delete_OdTvStlAppendParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvStlAppendParams() => New();
  public static IntPtr OdTvStlAppendParams_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvStlImportParams(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvStlImportParams() => New();
  public static bool OdTvStlImportParams_getCalcNormalsAtVertices(HandleRef self) => Get<bool>(self, "CalcNormalsAtVertices");
  public static bool OdTvStlImportParams_getFixNormals(HandleRef self) => Get<bool>(self, "FixNormals");
  public static bool OdTvStlImportParams_getUnifyDuplicatedVertices(HandleRef self) => Get<bool>(self, "UnifyDuplicatedVertices");
  public static void OdTvStlImportParams_setCalcNormalsAtVertices(HandleRef self, bool bCalc) => Set(self, "CalcNormalsAtVertices", bCalc);
  public static void OdTvStlImportParams_setFixNormals(HandleRef self, bool bFix) => Set(self, "FixNormals", bFix);
  public static void OdTvStlImportParams_setUnifyDuplicatedVertices(HandleRef self, bool bUnify) => Set(self, "UnifyDuplicatedVertices", bUnify);
  public static IntPtr OdTvStlImportParams_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvSubGeometryId(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvSubGeometryId__SWIG_0() => New();
  public static IntPtr new_OdTvSubGeometryId__SWIG_1(int type, IntPtr indexes) => New();
  public static void OdTvSubGeometryId_addIndex__SWIG_0(HandleRef self, uint index, bool bCheckDuplication) { }
  public static void OdTvSubGeometryId_addIndex__SWIG_1(HandleRef self, uint index) { }
  public static void OdTvSubGeometryId_addIndexes__SWIG_0(HandleRef self, IntPtr indexes, bool bCheckDuplication) { }
  public static void OdTvSubGeometryId_addIndexes__SWIG_1(HandleRef self, IntPtr indexes) { }
  public static void OdTvSubGeometryId_clear(HandleRef self) { }
  public static IntPtr OdTvSubGeometryId_indexes__SWIG_0(HandleRef self) => Get<IntPtr>(self, "Indexes");
  public static IntPtr OdTvSubGeometryId_indexesMap__SWIG_0(HandleRef self) => default(IntPtr);
  public static bool OdTvSubGeometryId_isEmpty(HandleRef self) => default(bool);
  public static bool OdTvSubGeometryId_IsEqual(HandleRef self, HandleRef subItemId) => default(bool);
  public static bool OdTvSubGeometryId_isMember__SWIG_0(HandleRef self, uint ind) => default(bool);
  public static void OdTvSubGeometryId_isMember__SWIG_1(HandleRef self, IntPtr indexes, IntPtr members) { }
  public static bool OdTvSubGeometryId_IsNotEqual(HandleRef self, HandleRef subItemId) => default(bool);
  public static void OdTvSubGeometryId_setIndexes(HandleRef self, IntPtr indexes) => Set(self, "Indexes", indexes);
  public static void OdTvSubGeometryId_setType(HandleRef self, int type) => Set(self, "Type", type);
  public static int OdTvSubGeometryId_type(HandleRef self) => Get<int>(self, "Type");
  public static void delete_OdTvSubItemPath(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvSubItemPath__SWIG_0() => New();
  public static IntPtr new_OdTvSubItemPath__SWIG_1(HandleRef entitiesIds, HandleRef geometryData, HandleRef subGeomId) => New();
  public static IntPtr OdTvSubItemPath_Assign(HandleRef self, HandleRef subItemPath) => default(IntPtr);
  public static IntPtr OdTvSubItemPath_entitiesIds__SWIG_0(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvSubItemPath_geometryDatasIds__SWIG_0(HandleRef self) => default(IntPtr);
  public static bool OdTvSubItemPath_IsEqual(HandleRef self, HandleRef subItemPath) => default(bool);
  public static IntPtr OdTvSubItemPath_subGeometryId__SWIG_0(HandleRef self) => default(IntPtr);
  public static void delete_OdTvVisualizeFiler(HandleRef self) => Delete(self);
  public static IntPtr OdTvVisualizeFiler_appendFrom__SWIG_0<R>(HandleRef self, HandleRef databaseId, string filePath, HandleRef pProfileRes, ref R rc) => New();
  public static IntPtr OdTvVisualizeFiler_appendFrom__SWIG_1(HandleRef self, HandleRef databaseId, string filePath, HandleRef pProfileRes) => New();
  public static IntPtr OdTvVisualizeFiler_appendFrom__SWIG_2(HandleRef self, HandleRef databaseId, string filePath) => New();
  public static IntPtr OdTvVisualizeFiler_appendFrom__SWIG_3<R>(HandleRef self, HandleRef databaseId, HandleRef pBuffer, HandleRef pProfileRes, ref R rc) => New();
  public static IntPtr OdTvVisualizeFiler_appendFrom__SWIG_4(HandleRef self, HandleRef databaseId, HandleRef pBuffer, HandleRef pProfileRes) => New();
  public static IntPtr OdTvVisualizeFiler_appendFrom__SWIG_5(HandleRef self, HandleRef databaseId, HandleRef pBuffer) => New();
  public static IntPtr OdTvVisualizeFiler_appendFrom__SWIG_6<R>(HandleRef self, HandleRef databaseId, HandleRef pDatabase, HandleRef pProfileRes, ref R rc) => New();
  public static IntPtr OdTvVisualizeFiler_appendFrom__SWIG_7(HandleRef self, HandleRef databaseId, HandleRef pDatabase, HandleRef pProfileRes) => New();
  public static IntPtr OdTvVisualizeFiler_appendFrom__SWIG_8(HandleRef self, HandleRef databaseId, HandleRef pDatabase) => New();
  public static int OdTvVisualizeFiler_endActionsWithNativeProperties(HandleRef self) => default(int);
  public static IntPtr OdTvVisualizeFiler_generate__SWIG_0(HandleRef self, HandleRef pProfileRes) => New();
  public static IntPtr OdTvVisualizeFiler_generate__SWIG_1(HandleRef self) => New();
  public static IntPtr OdTvVisualizeFiler_getNativeCollectionPropertyIterator__SWIG_0<R>(HandleRef self, ulong dbHandle, HandleRef pCollectionProperty, bool bReadOnly, ref R rc) => default(IntPtr);
  public static IntPtr OdTvVisualizeFiler_getNativeCollectionPropertyIterator__SWIG_1(HandleRef self, ulong dbHandle, HandleRef pCollectionProperty, bool bReadOnly) => default(IntPtr);
  public static IntPtr OdTvVisualizeFiler_getNativeCollectionPropertyIterator__SWIG_2(HandleRef self, ulong dbHandle, HandleRef pCollectionProperty) => default(IntPtr);
  public static IntPtr OdTvVisualizeFiler_getNativeDatabase__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvVisualizeFiler_getNativeDatabase__SWIG_1(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvVisualizeFiler_getNativePropertiesIterator__SWIG_0<R>(HandleRef self, ulong dbHandle, ref R rc) => default(IntPtr);
  public static IntPtr OdTvVisualizeFiler_getNativePropertiesIterator__SWIG_1(HandleRef self, ulong dbHandle) => default(IntPtr);
  public static IntPtr OdTvVisualizeFiler_getNativePropertyValue__SWIG_0<R>(HandleRef self, ulong dbHandle, HandleRef pProperty, bool bReadOnly, ref R rc) => default(IntPtr);
  public static IntPtr OdTvVisualizeFiler_getNativePropertyValue__SWIG_1(HandleRef self, ulong dbHandle, HandleRef pProperty, bool bReadOnly) => default(IntPtr);
  public static IntPtr OdTvVisualizeFiler_getNativePropertyValue__SWIG_2(HandleRef self, ulong dbHandle, HandleRef pProperty) => default(IntPtr);
  public static string OdTvVisualizeFiler_getRealClassName(IntPtr ptr) => default(string);
  public static bool OdTvVisualizeFiler_hasNativePropertiesSupport(HandleRef self) => default(bool);
  public static bool OdTvVisualizeFiler_isActionsWithNativePropertiesStarted(HandleRef self, string sFilePath) => default(bool);
  public static IntPtr OdTvVisualizeFiler_loadFrom__SWIG_0<R>(HandleRef self, string filePath, HandleRef pProfileRes, ref R rc) => New();
  public static IntPtr OdTvVisualizeFiler_loadFrom__SWIG_1(HandleRef self, string filePath, HandleRef pProfileRes) => New();
  public static IntPtr OdTvVisualizeFiler_loadFrom__SWIG_2(HandleRef self, string filePath) => New();
  public static IntPtr OdTvVisualizeFiler_loadFrom__SWIG_3<R>(HandleRef self, HandleRef pBuffer, HandleRef pProfileRes, ref R rc) => New();
  public static IntPtr OdTvVisualizeFiler_loadFrom__SWIG_4(HandleRef self, HandleRef pBuffer, HandleRef pProfileRes) => New();
  public static IntPtr OdTvVisualizeFiler_loadFrom__SWIG_5(HandleRef self, HandleRef pBuffer) => New();
  public static IntPtr OdTvVisualizeFiler_loadFrom__SWIG_6<R>(HandleRef self, HandleRef pDatabase, HandleRef pProfileRes, ref R rc) => New();
  public static IntPtr OdTvVisualizeFiler_loadFrom__SWIG_7(HandleRef self, HandleRef pDatabase, HandleRef pProfileRes) => New();
  public static IntPtr OdTvVisualizeFiler_loadFrom__SWIG_8(HandleRef self, HandleRef pDatabase) => New();
  public static IntPtr OdTvVisualizeFiler_properties(HandleRef self) => New();
  public static int OdTvVisualizeFiler_setNativePropertyValue(HandleRef self, ulong dbHandle, out IntPtr pProperty_pop, HandleRef value) { pProperty_pop = default(IntPtr); return default(int); }
  public static int OdTvVisualizeFiler_startActionsWithNativeProperties(HandleRef self, string sFilePath, bool bPartial) => default(int);
  public static void delete_OdTvVisualizeFilerModule(HandleRef self) => Delete(self);
  public static IntPtr OdTvVisualizeFilerModule_getPropertiesLoader(HandleRef self) => Held(self, "PropertiesLoader");
  public static string OdTvVisualizeFilerModule_getRealClassName(IntPtr ptr) => default(string);
  public static IntPtr OdTvVisualizeFilerModule_getVisualizeFiler(HandleRef self) => Held(self, "VisualizeFiler");
  public static IntPtr OdTvVisualizeFilerModule_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvVisualStyle(HandleRef self) => Delete(self);
  public static int OdTvVisualStyle_copyFrom(HandleRef self, HandleRef vsId) => default(int);
  public static bool OdTvVisualStyle_getDefault__SWIG_0<R>(HandleRef self, ref R rc) => default(bool);
  public static bool OdTvVisualStyle_getDefault__SWIG_1(HandleRef self) => default(bool);
  public static string OdTvVisualStyle_getDescription__SWIG_0<R>(HandleRef self, ref R rc) => Get<string>(self, "Description");
  public static string OdTvVisualStyle_getDescription__SWIG_1(HandleRef self) => Get<string>(self, "Description");
  public static string OdTvVisualStyle_getName__SWIG_0<R>(HandleRef self, ref R rc) => Get<string>(self, "Name");
  public static string OdTvVisualStyle_getName__SWIG_1(HandleRef self) => Get<string>(self, "Name");
  public static int OdTvVisualStyle_getOption__SWIG_0<R>(HandleRef self, int opt, out int nVal, ref R pOp) { nVal = default(int); return default(int); }
  public static int OdTvVisualStyle_getOption__SWIG_1(HandleRef self, int opt, out int nVal) { nVal = default(int); return default(int); }
  public static int OdTvVisualStyle_getOption__SWIG_2<R>(HandleRef self, int opt, out bool bVal, ref R pOp) { bVal = default(bool); return default(int); }
  public static int OdTvVisualStyle_getOption__SWIG_3(HandleRef self, int opt, out bool bVal) { bVal = default(bool); return default(int); }
  public static int OdTvVisualStyle_getOption__SWIG_4<R>(HandleRef self, int opt, out double dVal, ref R pOp) { dVal = default(double); return default(int); }
  public static int OdTvVisualStyle_getOption__SWIG_5(HandleRef self, int opt, out double dVal) { dVal = default(double); return default(int); }
  public static int OdTvVisualStyle_getOption__SWIG_6<R>(HandleRef self, int opt, HandleRef color, ref R pOp) => default(int);
  public static int OdTvVisualStyle_getOption__SWIG_7(HandleRef self, int opt, HandleRef color) => default(int);
  public static int OdTvVisualStyle_setDescription(HandleRef self, string description) { Set(self, "Description", description); return default(int); }
  public static int OdTvVisualStyle_setName(HandleRef self, string sName) { Set(self, "Name", sName); return default(int); }
  public static int OdTvVisualStyle_setOption__SWIG_0(HandleRef self, int opt, int nVal, int op) => default(int);
  public static int OdTvVisualStyle_setOption__SWIG_1(HandleRef self, int opt, int nVal) => default(int);
  public static int OdTvVisualStyle_setOption__SWIG_2(HandleRef self, int opt, bool bVal, int op) => default(int);
  public static int OdTvVisualStyle_setOption__SWIG_3(HandleRef self, int opt, bool bVal) => default(int);
  public static int OdTvVisualStyle_setOption__SWIG_4(HandleRef self, int opt, double dVal, int op) => default(int);
  public static int OdTvVisualStyle_setOption__SWIG_5(HandleRef self, int opt, double dVal) => default(int);
  public static int OdTvVisualStyle_setOption__SWIG_6(HandleRef self, int opt, HandleRef color, int op) => default(int);
  public static int OdTvVisualStyle_setOption__SWIG_7(HandleRef self, int opt, HandleRef color) => default(int);
  public static IntPtr OdTvVisualStyle_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvVisualStyleId(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvVisualStyleId() => New();
  public static IntPtr OdTvVisualStyleId_openObject__SWIG_0<R>(HandleRef self, int mode, ref R rc) => default(IntPtr);
  public static IntPtr OdTvVisualStyleId_openObject__SWIG_1(HandleRef self, int mode) => default(IntPtr);
  public static IntPtr OdTvVisualStyleId_openObject__SWIG_2(HandleRef self) => default(IntPtr);
  public static IntPtr OdTvVisualStyleId_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvVisualStylesIterator(HandleRef self) => Delete(self);
  public static IntPtr OdTvVisualStylesIterator_getVisualStyle__SWIG_0<R>(HandleRef self, ref R rc) => default(IntPtr);
  public static IntPtr OdTvVisualStylesIterator_getVisualStyle__SWIG_1(HandleRef self) => default(IntPtr);
  public static int OdTvVisualStylesIterator_seek(HandleRef self, HandleRef visualStyleId) => default(int);
  public static IntPtr OdTvVisualStylesIterator_SWIGUpcast(IntPtr cPtr) => cPtr;
  public static void delete_OdTvVSFExportOptions(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvVSFExportOptions__SWIG_0() => New();
  public static IntPtr new_OdTvVSFExportOptions__SWIG_1(int compression, int normalsCompression) => New();
  public static int OdTvVSFExportOptions_compression_get(HandleRef self) => Get<int>(self, "compression");
  public static void OdTvVSFExportOptions_compression_set(HandleRef self, int value) => Set(self, "compression", value);
  public static int OdTvVSFExportOptions_normalsCompression_get(HandleRef self) => Get<int>(self, "normalsCompression");
  public static void OdTvVSFExportOptions_normalsCompression_set(HandleRef self, int value) => Set(self, "normalsCompression", value);
  public static void delete_OdTvVSFVersion(HandleRef self) => Delete(self);
  public static IntPtr new_OdTvVSFVersion__SWIG_0() => New();
  public static IntPtr new_OdTvVSFVersion__SWIG_1(int ver) => New();
  public static IntPtr new_OdTvVSFVersion__SWIG_2(int majorVer, int minorVer) => New();
  public static IntPtr new_OdTvVSFVersion__SWIG_3(HandleRef ver) => New();
  public static bool OdTvVSFVersion_IsEqual(HandleRef self, HandleRef ver) => default(bool);
  public static bool OdTvVSFVersion_IsNotEqual(HandleRef self, HandleRef ver) => default(bool);
  public static int OdTvVSFVersion_majorVersion(HandleRef self) => default(int);
  public static int OdTvVSFVersion_minorVersion(HandleRef self) => default(int);
}
}

// Stand-in for the types of the native CAD visualisation SDK that Teigha.Visualize uses but does
// not hold: ids, iterators, arrays, values and base classes, as handle classes over objects of the
// stand-in's native side (TV_GlobalsPINVOKE). Only the members Teigha.Visualize calls.
namespace Teigha.Visualize {
using System;
using Teigha.Core;

public class OdTvIObject : NativeHandle { public OdTvIObject(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvHandledIObject : OdTvIObject { public OdTvHandledIObject(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvIObjectWithXdata : OdTvHandledIObject { public OdTvIObjectWithXdata(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvUserDataOwnedByObj : NativeHandle { public OdTvUserDataOwnedByObj(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvCustomBaseImportParams : NativeHandle { public OdTvCustomBaseImportParams(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvId : NativeHandle { public OdTvId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvIterator : NativeHandle { public OdTvIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }

public class OdTvDatabaseId : OdTvId { public OdTvDatabaseId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvModelId : OdTvId { public OdTvModelId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvBlockId : OdTvId { public OdTvBlockId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvLayerId : OdTvId { public OdTvLayerId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvLinetypeId : OdTvId { public OdTvLinetypeId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvTextStyleId : OdTvId { public OdTvTextStyleId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvMaterialId : OdTvId { public OdTvMaterialId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvRasterImageId : OdTvId { public OdTvRasterImageId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvGsDeviceId : OdTvId { public OdTvGsDeviceId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvGsViewId : OdTvId { public OdTvGsViewId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvEntityId : OdTvId { public OdTvEntityId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvRegAppId : OdTvId { public OdTvRegAppId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvCDATreeStorageId : OdTvId { public OdTvCDATreeStorageId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvGsViewBackgroundId : OdTvId {
  public OdTvGsViewBackgroundId(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { }
  public enum BackgroundTypes { }
}

public class OdTvModelsIterator : OdTvIterator { public OdTvModelsIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvBlocksIterator : OdTvIterator { public OdTvBlocksIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvLinetypesIterator : OdTvIterator { public OdTvLinetypesIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvLayersIterator : OdTvIterator { public OdTvLayersIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvTextStylesIterator : OdTvIterator { public OdTvTextStylesIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvMaterialsIterator : OdTvIterator { public OdTvMaterialsIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvRasterImagesIterator : OdTvIterator { public OdTvRasterImagesIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvDevicesIterator : OdTvIterator { public OdTvDevicesIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvGsViewBackgroundsIterator : OdTvIterator { public OdTvGsViewBackgroundsIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvCDATreeStoragesIterator : OdTvIterator { public OdTvCDATreeStoragesIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }

public class OdTvEntityIdsArray : NativeHandle { public OdTvEntityIdsArray(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvGeometryDataIdsArray : NativeHandle { public OdTvGeometryDataIdsArray(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvLayerIdsArray : NativeHandle { public OdTvLayerIdsArray(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvPoint2dArray : NativeHandle { public OdTvPoint2dArray(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvCDATreeNodePtrArray : NativeHandle { public OdTvCDATreeNodePtrArray(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvLinetypeElementArray : NativeHandle { public OdTvLinetypeElementArray(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvLinetypeElementPtr : NativeHandle { public OdTvLinetypeElementPtr(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvColorDef : NativeHandle { public OdTvColorDef(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvDCRect : NativeHandle { public OdTvDCRect(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvDCPoint : NativeHandle { public OdTvDCPoint(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvMaterialMap : NativeHandle { public OdTvMaterialMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvSelectionSet : NativeHandle { public OdTvSelectionSet(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvSelectionOptions : NativeHandle {
  public OdTvSelectionOptions(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { }
  public enum Level { }
}
public class OdTvCollisionOptions : NativeHandle { public OdTvCollisionOptions(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvCollidedResult : NativeHandle { public OdTvCollidedResult(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvCollidedPairResult : NativeHandle { public OdTvCollidedPairResult(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvExtendedView : NativeHandle { public OdTvExtendedView(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvDatabaseStatistic : NativeHandle { public OdTvDatabaseStatistic(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvGeometryStatistic : NativeHandle { public OdTvGeometryStatistic(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvLowMemoryImportAbort : NativeHandle { public OdTvLowMemoryImportAbort(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvImportPropertiesLoader : NativeHandle { public OdTvImportPropertiesLoader(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvFilerFeedbackForChooseObject : NativeHandle { public OdTvFilerFeedbackForChooseObject(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdTvFilerFeedbackForWarning : NativeHandle { public OdTvFilerFeedbackForWarning(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class SWIGTYPE_p_OdUInt32 : NativeHandle { public SWIGTYPE_p_OdUInt32(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class SWIGTYPE_p_unsigned_int : NativeHandle { public SWIGTYPE_p_unsigned_int(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class SWIGTYPE_p_std__setT_OdUInt32_t : NativeHandle { public SWIGTYPE_p_std__setT_OdUInt32_t(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }

public static class OdTvModel { public enum Type { } }
public static class OdTvGsDevice { public enum Name { } }
public static class OdTvLight { public enum LightType { } }
public static class OdTvRasterImage {
  public enum Format { }
  public enum BitPerIndex { }
}

public static class TV_Globals {
  public delegate void OdTvFeedbackForChooseCallbackDelegate(OdTvFilerFeedbackForChooseObject arg0);
  public delegate void OdTvFeedbackForChooseCallbackDelegateNative(IntPtr arg0);
  public delegate void OdTvFeedbackForWarningCallbackDelegate(OdTvFilerFeedbackForWarning arg0);
  public delegate void OdTvFeedbackForWarningCallbackDelegateNative(IntPtr arg0);
}
}

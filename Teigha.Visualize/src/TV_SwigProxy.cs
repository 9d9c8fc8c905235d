/*
 * Declares only enumerations, each with the default int underlying type, so every member is a
 * named int. Any int can be cast to one of these types, whether or not a member has that value.
 * Some enums number their members in a sequence. Others give each nonzero member a distinct power
 * of two, so members can be joined with bitwise OR and tested one at a time with AND. None carries
 * the Flags attribute, so ToString on a joined value such as DisplayStyles 1 | 4 yields "5" rather
 * than member names.
 */
namespace Teigha.Visualize {
using System;

/// <summary>
/// Nonzero members are 1, 2 and 4, one bit each. For example, kBackgrounds | kTextures is 5, which
/// matches no member, and kNoDisplayStyle (0) is the value with no bit set.
/// </summary>
public enum DisplayStyles {
  kNoDisplayStyle = 0,
  kBackgrounds = 1,
  kMaterials = 2,
  kTextures = 4
}

/// <summary>
/// No member is 0, so default(EdgeJitterAmount) or an unassigned field holds 0, a value outside
/// kLow to kHigh.
/// </summary>
public enum EdgeJitterAmount {
  kLow = 1,
  kMedium = 2,
  kHigh = 3
}

/// <summary>
/// Members run 1 to 11 with no 0, so default(EdgeLinePattern) names no pattern. The values form a
/// sequence, not bits, so OR-ing two patterns can land on another member: kSolid | kDashedLine is
/// 3, the value of kDotted.
/// </summary>
public enum EdgeLinePattern {
  kSolid = 1,
  kDashedLine = 2,
  kDotted = 3,
  kShortDash = 4,
  kMediumDash = 5,
  kLongDash = 6,
  kDoubleShortDash = 7,
  kDoubleMediumDash = 8,
  kDoubleLongDash = 9,
  kMediumLongDash = 10,
  kSparseDot = 11
}

public enum EdgeModel {
  kNoEdges = 0,
  kIsolines = 1,
  kFacetEdges = 2
}

/// <summary>
/// Each member besides kNoEdgeModifiers has a single bit. 64 follows 16, so no member has the value
/// 32. Example: kEdgeWidth | kEdgeColor is 12, and (12 &amp; kEdgeColor) != 0 tests the color bit.
/// </summary>
public enum EdgeModifiers {
  kNoEdgeModifiers = 0,
  kEdgeOverhang = 1,
  kEdgeJitter = 2,
  kEdgeWidth = 4,
  kEdgeColor = 8,
  kEdgeHaloGap = 16,
  kAlwaysOnTop = 64,
  kEdgeOpacity = 128
}

/// <summary>
/// Bits 1, 2 and 4 allow any mix of the three styles; all three together make 7.
/// </summary>
public enum EdgeStyles {
  kNoEdgeStyle = 0,
  kSilhouette = 1,
  kObscured = 2,
  kIntersection = 4
}

public enum ExtentsType {
  kPreferred = 0,
  kExternal = 1,
  kView = 2,
  kGeom = 3
}

/// <summary>
/// Members 0 to 6 form a sequence rather than bits, so one value holds one mode.
/// </summary>
public enum FaceColorMode {
  kNoColorMode = 0,
  kObjectColor = 1,
  kBackgroundColor = 2,
  kMono = 3,
  kTint = 4,
  kDesaturate = 5,
  kBackgroundTexture = 6
}

public enum FaceLightingModel {
  kInvisible = 0,
  kConstant = 1,
  kPhong = 2,
  kGooch = 3
}

public enum FaceLightingQuality {
  kNoLighting = 0,
  kPerFaceLighting = 1,
  kPerVertexLighting = 2,
  kPerPixelLighting = 3
}

public enum FaceModifiers {
  kNoFaceModifiers = 0,
  kFaceOpacityFlag = 1,
  kSpecularFlag = 2
}

/// <summary>
/// No member is 0, so default(FillingMode) matches nothing; kAs2D | kAsSolid is 3, kAs2D |
/// kEveryWhere is 5.
/// </summary>
public enum FillingMode {
  kAs2D = 1,
  kAsSolid = 2,
  kEveryWhere = 4
}

/// <summary>
/// Members run 0 to 12 without gaps, and default(HandledObjectType) is kNone.
/// </summary>
public enum HandledObjectType {
  kNone = 0,
  kModel = 1,
  kBlock = 2,
  kEntity = 3,
  kInsert = 4,
  kLight = 5,
  kGsDevice = 6,
  kGsView = 7,
  kLayer = 8,
  kLinetype = 9,
  kMaterial = 10,
  kRasterImageDef = 11,
  kTextStyle = 12
}

public enum InheritedAttribute {
  kByLayer = 0,
  kByBlock = 1
}

public enum MinorVersion {
  kv_MINOR_TV0 = 0,
  kv_MINOR_TV1 = 1,
  kv_MINOR_TV2 = 2,
  kv_MINOR_TV3 = 3,
  kv_MINOR_TV4 = 4,
  kv_MINOR_TV5 = 5,
  kv_MINOR_TV6 = 6,
  kv_MINOR_TV7 = 7,
  kv_MINOR_TV8 = 8,
  kv_MINOR_TV9 = 9,
  kv_MINOR_TV10 = 10,
  kv_MINOR_TV11 = 11,
  kv_MINOR_TV12 = 12,
  /// <summary>
  /// Takes the value of kv_MINOR_TV12, so both names stand for 12 and compare equal; ToString or
  /// Enum.GetName for 12 may return either name.
  /// </summary>
  kv_MINOR_CURRENT = kv_MINOR_TV12
}

public enum OdTvGeometryDataType {
  kUndefinied = 0,
  kPolyline = 1,
  kCircle = 2,
  kCircleWedge = 3,
  kCircularArc = 4,
  kEllipse = 5,
  kEllipticArc = 6,
  kPolygon = 7,
  kText = 8,
  kShell = 9,
  kSphere = 10,
  kCylinder = 11,
  kSubInsert = 12,
  kSubEntity = 13,
  kNurbs = 14,
  kRasterImage = 15,
  kInfiniteLine = 16,
  kMesh = 17,
  kPointCloud = 18,
  kGrid = 19,
  kColoredShape = 20,
  kBox = 21,
  kBrep = 22,
  kRcsPointCloud = 23,
  kProgressiveMesh = 24
}

/// <summary>
/// tvOk is 0 and every other member is nonzero, so default(OdTvResult) equals tvOk.
/// </summary>
public enum OdTvResult {
  tvOk = 0,
  tvInternal = 1,
  tvNotImplementedYet = 2,
  tvNotSupported = 3,
  tvInvalidInput = 4,
  tvFactoryDoesntExist = 5,
  tvMissingObject = 6,
  tvObjectLeftOnDisk = 7,
  tvErasedObject = 8,
  tvIdHasNoData = 9,
  tvIdWrongData = 10,
  tvIdWrongDataType = 11,
  tvNullObjectPtr = 12,
  tvAlreadyExistSameName = 13,
  tvGeometryDataDoesntExistOrBeenDeleted = 14,
  tvGeometryDataHasAnotherType = 15,
  tvWrongDevicePathData = 16,
  tvDeviceLoadingFailed = 17,
  tvDeviceCreatingFailed = 18,
  tvDeviceWrongType = 19,
  tvDeviceWrongBitmapState = 20,
  tvInvalidDeviceOption = 21,
  tvDeviceOptionHasErrorType = 22,
  tvDeviceOptionDoesntSupport = 23,
  tvDevicesIsEmpty = 24,
  tvViewHasDifferentDevice = 25,
  tvViewIndexTooBig = 26,
  tvViewIndexTooSmall = 27,
  tvModelHasErrorDatabase = 28,
  tvMethodNotImplemented = 29,
  tvGeoDataHasNoParent = 30,
  tvCannotCreateInternalDatabase = 31,
  tvInternalDeviceDoesntCreated = 32,
  tvMissedTextTraits = 33,
  tvInternalDatabaseDoesntCreated = 34,
  tvPolygonNotPlanar = 35,
  tvPolygonHasLessThanThreePoints = 36,
  tvInternalDatabaseHasNoModelsContainer = 37,
  tvInternalDatabaseHasNoImagesContainer = 38,
  tvInternalDatabaseHasNoVisualStylesContainer = 39,
  tvInternalIteratorMissing = 40,
  tvLinearlyDependentCircleArg = 41,
  tvEmptyName = 42,
  tvInvalidName = 43,
  tvForbiddenName = 44,
  tvSelfReferencedBlock = 45,
  tvInvalidColorType = 46,
  tvInvalidLinetypeType = 47,
  tvNonPositiveNurbsDegree = 48,
  tvInvalidNurbsControlPoints = 49,
  tvInvalidNurbsWeights = 50,
  tvInvalidNurbsKnots = 51,
  tvInvalidNurbsStartEndParams = 52,
  tvNotOpenForWrite = 53,
  tvInvalidLineWeightType = 54,
  tvImageFileAccessErr = 55,
  tvImageNotLoaded = 56,
  tvInvalidLayerType = 57,
  tvRasterImageObjectDoesntExistOrBeenDeleted = 58,
  tvInvalidVerticesInput = 59,
  tvInvalidFacesInput = 60,
  tvInvalidShellVerticesInput = 61,
  tvInvalidShellFacesInput = 62,
  tvInvalidMeshVerticesInput = 63,
  tvInvalidTransparencyType = 64,
  tvNonSetupDevice = 65,
  tvEmptyFilePath = 66,
  tvMissingFilerModule = 67,
  tvMissingFiler = 68,
  tvInvalidFilePath = 69,
  tvCannotOpenFile = 70,
  tvErrorDuringOpenFile = 71,
  tvFilerEmptyInternalDatabase = 72,
  tvMissingVisualizeDeviceModule = 73,
  tvWrongRasterImageType = 74,
  tvInvalidFileType = 75,
  tvViewportObjectCanHaveOnlyOneParent = 76,
  tvThereIsNoActiveView = 77,
  tvInvalidClippingPointInput = 78,
  tvWrongHandledObjectClass = 79,
  tvWrongHandledObjectParent = 80,
  tvWrongHandledObjectType = 81,
  tvDuplicateHandle = 82,
  tvWrongSubItemPath = 83,
  tvInvalidExtents = 84,
  tvNoRequestedExtents = 85,
  tvOperationIsNotAllowedBy2dView = 86,
  tvInvalidVisualStyleOption = 87,
  tvVisualStyleOptionHasErrorType = 88,
  tvForbiddenOperationDefVisualStyle = 89,
  tvInvalidBoxVectors = 90,
  tvErrorDuringExport = 91,
  tvMissingExportModule = 92,
  tvMissingExporter = 93,
  tvNonRevisionControlInternalDatabase = 94,
  /// <summary>
  /// Value 95 differs from tvOk, so a comparison against tvOk alone does not match it.
  /// </summary>
  tvOkOldFormatRead = 95,
  tvMissingModelerGeometryCreatorService = 96,
  tvBrepBuilderInitializationFailed = 97,
  tvMissingBrepFilerModule = 98,
  tvBrepBuilderConversionFailed = 99,
  tvBrepBuilderFinishFailed = 100,
  tvBrepHasNoCache = 101,
  tvCollideWarnInputHasInvalidData = 102,
  tvCollideErrorInputHasNoValidData = 103,
  tvCollideWarnInputWithHasInvalidData = 104,
  tvCollideWarnInputWithHasNoValidData = 105,
  tvCollideSelectionLevelWasChanged = 106,
  tvPolylineHasNoPoints = 107,
  tvZeroNormal = 108,
  tvEllipseInvalidPoints = 109,
  tvSphereZeroBasis = 110,
  tvCylinderMatchingPoints = 111,
  tvCylinderPointsNumber = 112,
  tvCylinderRadiiNumber = 113,
  tvInfiniteLineMatchingPoints = 114,
  tvRasterImageZeroVector = 115,
  tvCollisionResultsHaveNotEqualLenth = 116,
  tvCuttingPlaneZeroNormal = 117,
  tvRcsModuleIsMissed = 118,
  tvNativePropMissedDatabase = 119,
  tvNativePropMissedObject = 120,
  tvWarning = 121,
  tvCommonDataAccessTreeMissed = 122,
  /// <summary>
  /// Members from here on have no explicit value, so each takes the previous value plus one.
  /// tvProgressiveMeshWasNotObtained is 123, the next four are 124 to 127, and tvDummyLastError is
  /// 128. Inserting a member above this point shifts all of these numbers.
  /// </summary>
  tvProgressiveMeshWasNotObtained,
  tvEntityIdNotFoundForOriginal,
  tvPointCloudDoesNotHaveRequestedData,
  tvFilerEmptyContext,
  tvUserAbort,
  tvDummyLastError
}

public enum OdTvVisualStyleOperations_Operation {
  kInherit = 0,
  kSet = 1
}

public enum OdTvVisualStyleOptions_Options {
  kFaceLightingModel = 0,
  kFaceLightingQuality = 1,
  kFaceColorMode = 2,
  kFaceModifiers = 3,
  kFaceOpacityAmount = 4,
  kFaceSpecularAmount = 5,
  kFaceMonoColor = 6,
  kEdgeModel = 7,
  kEdgeStyles = 8,
  kEdgeIntersectionColor = 9,
  kEdgeObscuredColor = 10,
  kEdgeObscuredLinePattern = 11,
  kEdgeIntersectionLinePattern = 12,
  kEdgeCreaseAngle = 13,
  kEdgeModifiers = 14,
  kEdgeColorValue = 15,
  kEdgeOpacityAmount = 16,
  kEdgeWidthAmount = 17,
  kEdgeOverhangAmount = 18,
  kEdgeJitterAmount = 19,
  kEdgeSilhouetteWidth = 20,
  kEdgeHaloGapAmount = 21,
  kDisplayStyles = 22,
  kUseDrawOrder = 23,
  kDisplayShadow = 24,
  /// <summary>
  /// Value 25 equals the count of members before it, which run 0 to 24 without gaps.
  /// </summary>
  kPropertyCount = 25
}

/// <summary>
/// kNotOpen is -1 and kForRead is 0, so default(OpenMode) and an unassigned OpenMode field read as
/// kForRead, not kNotOpen.
/// </summary>
public enum OpenMode {
  kNotOpen = -1,
  kForRead = 0,
  kForWrite = 1
}

public enum OrientationType {
  kNoOrientation = 0,
  kCounterClockwise = 1,
  kClockwise = 2
}

/// <summary>
/// default(SubGeometryType) is kNullSubGeometryType, since it alone is 0.
/// </summary>
public enum SubGeometryType {
  kNullSubGeometryType = 0,
  kFaceSubGeometryType = 1,
  kEdgeSubGeometryType = 2,
  kVertexSubGeometryType = 3
}

public enum Version {
  kv_TV1 = 1,
  kv_TV2 = 2,
  kv_TV3 = 3,
  kv_TV4 = 4,
  kv_TV5 = 5,
  kv_TV6 = 6,
  kv_TV7 = 7,
  /// <summary>
  /// kv_CURRENT shares the value 7 with kv_TV7. No Version member is 0, so default(Version) names
  /// no member.
  /// </summary>
  kv_CURRENT = kv_TV7
}

/// <summary>
/// Values 1, 2 and 4 are separate bits and kNothingToDo is 0, so a result of 6 carries
/// kNeedUpdateView and kNeedFinishDragger together.
/// </summary>
public enum eDraggerResults {
  kNothingToDo = 0,
  kNeedUpdateCursor = 1,
  kNeedUpdateView = 2,
  kNeedFinishDragger = 4
}

/// <summary>
/// kViewChangePan is 0, so x &amp; kViewChangePan is 0 for any x, and only an equality test can
/// match it. The other members are the bits 1, 2, 4 and 8.
/// </summary>
public enum eDraggerViewChangeTypes {
  kViewChangePan = 0,
  kViewChangeZoom = 1,
  kViewChangeRotate = 2,
  kViewChangeFull = 4,
  kViewChangeSize = 8
}

}

/*
 * Integer constants for a tool database interface: version numbers, measurement and speed units,
 * tool and insert kinds, geometry point kinds, query operators, option flags for creating,
 * importing, exporting and updating databases, result codes, and event and command ids. Every
 * member is a constant, so there is no shared state and no call order. Some enums are bit flags,
 * combined with bitwise OR and tested with AND. Others are plain identifiers compared for
 * equality. Several enums also give one value two names, either as range markers or as a second
 * spelling.
 */
namespace IxdeVik
{
/// <summary>
/// Not flags: the two members are separate version numbers, 15 and 8, read one at a time.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0001 : int
{
   kMajorVersion = 15,
   kMinorVersion = 8
};

/// <summary>
/// Zero is the unknown case, so a zero-initialised field reads as an unspecified unit system rather
/// than metric.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0002 : int
{
   kMeasurementSystemUnknown = 0,
   kMeasurementSystemMetric = 1,
   kMeasurementSystemInch = 2
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0003 : int
{
   kReferencePointTip = 0,
   kReferencePointCenter = 1
};

/// <summary>
/// Plain identifiers numbered 0 to 7, one per reference point, so only one point can be chosen at a
/// time.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0004 : int
{
   kTurningToolReferenceOrthogonalGaugePoint = 0,
   kTurningToolReferencePrimaryCenter = 1,
   kTurningToolReferenceFreePoint = 2,
   kTurningToolReferenceTip = 3,
   kTurningToolReferenceContactPoint = 4,
   kTurningToolReferenceSecondaryCenter = 5,
   kTurningToolReferenceBackboringTip = 6,
   kTurningToolReferenceBackboringCuttingEdge = 7
};

/// <summary>
/// Zero means undefined, 1 to 4 name the corners, 5 to 8 the sides, and 9 the center, so a value
/// above 9 has no name.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0005 : int
{
   kCuttingEdgePositionUndefined = 0,
   kCuttingEdgePositionTopRight = 1,
   kCuttingEdgePositionTopLeft = 2,
   kCuttingEdgePositionBottomLeft = 3,
   kCuttingEdgePositionBottomRight = 4,
   kCuttingEdgePositionRight = 5,
   kCuttingEdgePositionTop = 6,
   kCuttingEdgePositionLeft = 7,
   kCuttingEdgePositionBottom = 8,
   kCuttingEdgePositionCenter = 9
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0006 : int
{
   kSpindleDirectionSpindleOff = 0,
   kSpindleDirectionClockwise = 1,
   kSpindleDirectionCounterClockwise = 2
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0007 : int
{
   kCuttingDirectionBoth = 0,
   kCuttingDirectionUpward = 1,
   kCuttingDirectionDownward = 2
};

/// <summary>
/// Each tool family takes its own numeric block, and its First and Last markers share values with
/// its first and last real members. A range test places any value in a family, for example 12
/// (boring bar) lies between kToolTypeFirstMillingTool 1 and kToolTypeLastMillingTool 20. Inside
/// the milling block, 13 and 14 have no member but still pass that range test. Enum.ToString on a
/// shared value such as 1 may return either name, so compare numbers rather than names.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0008 : int
{
   kToolTypeUnknown = 0,
   /// <summary>
   /// Same value as kToolTypeBallMill, so it marks where the milling block starts and is not a
   /// separate tool type.
   /// </summary>
   kToolTypeFirstMillingTool = 1,
   kToolTypeBallMill = 1,
   kToolTypeEndMill = 2,
   kToolTypeRadiusMill = 3,
   kToolTypeDrillTool = 4,
   kToolTypeLollipop = 5,
   kToolTypeWoodruff = 6,
   kToolTypeGeneralBarrelTool = 7,
   kToolTypeLensCutter = 8,
   kToolTypeChamferedCutter = 9,
   /// <summary>
   /// The trailing hex comments only repeat the decimal value.
   /// </summary>
   kToolTypeTSlotCutter = 10, // 0x0000000A
   kToolTypeTapTool = 11, // 0x0000000B
   kToolTypeBoringBar = 12, // 0x0000000C
   kToolTypeThreadMill = 15, // 0x0000000F
   kToolTypeReamer = 16, // 0x00000010
   kToolTypeTangentBarrelTool = 17, // 0x00000011
   kToolTypeConicalBarrelTool = 18, // 0x00000012
   kToolTypeIndexableRoundInsertCutter = 19, // 0x00000013
   kToolTypeIndexableHighFeedCutter = 20, // 0x00000014
   kToolTypeLastMillingTool = 20, // 0x00000014
   /// <summary>
   /// The turning block runs from 1000 to 1005. Both markers alias real members, general turning
   /// tool and roll turn tool.
   /// </summary>
   kToolTypeFirstTurningTool = 1000, // 0x000003E8
   kToolTypeGeneralTurningTool = 1000, // 0x000003E8
   kToolTypeRadialRecessingTool = 1001, // 0x000003E9
   kToolTypeAxialRecessingTool = 1002, // 0x000003EA
   kToolTypeThreadingTool = 1003, // 0x000003EB
   kToolTypePartingTool = 1004, // 0x000003EC
   kToolTypeRollTurnTool = 1005, // 0x000003ED
   kToolTypeLastTurningTool = 1005, // 0x000003ED
   /// <summary>
   /// The probing, grinding and additive blocks each hold a single member, so First, the member and
   /// Last all share one value: 2000, 3000 and 4000.
   /// </summary>
   kToolTypeFirstProbingTool = 2000, // 0x000007D0
   kToolTypeTouchProbeTool = 2000, // 0x000007D0
   kToolTypeLastProbingTool = 2000, // 0x000007D0
   kToolTypeFirstGrindingTool = 3000, // 0x00000BB8
   kToolTypeGrindingBit = 3000, // 0x00000BB8
   kToolTypeLastGrindingTool = 3000, // 0x00000BB8
   kToolTypeFirstAdditiveTool = 4000, // 0x00000FA0
   kToolTypeAdditiveDevice = 4000, // 0x00000FA0
   kToolTypeLastAdditiveTool = 4000 // 0x00000FA0
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0009 : int
{
   kToolTipTypeUnknown = 0,
   kToolTipTypeBall = 1,
   kToolTipTypeBullnose = 2,
   kToolTipTypeSharp = 3
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0010 : int
{
   kToolShaftTypeNone = 0,
   kToolShaftTypeParametric = 1,
   kToolShaftTypeFree = 2
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0011 : int
{
   kToolShaftChamferDefinitionLength = 0,
   kToolShaftChamferDefinitionAbs = 1,
   kToolShaftChamferDefinitionAngle = 2
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0012 : int
{
   kToolCornerTypeSharp = 0,
   kToolCornerTypeRadius = 1,
   kToolCornerTypeChamfer = 2
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0013 : int
{
   kToolChamferDefModeAngle = 0,
   kToolChamferDefModeWidth = 1
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0014 : int
{
   kToolHolderTypeUnknown = 0,
   kToolHolderTypeExternal = 1,
   kToolHolderTypeInternal = 2
};

/// <summary>
/// Regular insert shapes run from 0 to 10. Roll-turn inserts form their own block from 50 to 53,
/// with First and Last markers aliasing the X-full and T-short members, so a range test on 50 to 53
/// picks out every roll-turn kind.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0015 : int
{
   kInsertTypeUnknown = 0,
   kInsertTypeRhombic = 1,
   kInsertTypeTriangular = 2,
   kInsertTypeRound = 3,
   kInsertTypeWShape = 4,
   kInsertTypeTap = 5,
   kInsertTypeGroove = 6,
   kInsertTypeFreeForm = 7,
   kInsertTypeParting = 8,
   kInsertTypeSingleToothTap = 9,
   kInsertTypeRoundForm = 10, // 0x0000000A
   kInsertTypeFirstRollTurn = 50, // 0x00000032
   kInsertTypeXFullRollTurn = 50, // 0x00000032
   kInsertTypeXShortRollTurn = 51, // 0x00000033
   kInsertTypeTFullRollTurn = 52, // 0x00000034
   kInsertTypeTShortRollTurn = 53, // 0x00000035
   kInsertTypeLastRollTurn = 53 // 0x00000035
};

/// <summary>
/// Zero is unknown, and each other value names one machining process for a cutting profile.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0016 : int
{
   kCuttingProfileTypeUnknown = 0,
   kCuttingProfileTypeMilling = 1,
   kCuttingProfileTypeTurning = 2,
   kCuttingProfileTypeGrinding = 3
};

/// <summary>
/// Point kinds for a polyline, numbered 0 to 5. Plain identifiers, not flags, so each point carries
/// exactly one kind.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0017 : int
{
   kPolylinePointTypeUnknown = 0,
   kPolylinePointTypeMoveTo = 1,
   kPolylinePointTypeLineTo = 2,
   kPolylinePointTypeCenter = 3,
   kPolylinePointTypeArcCCW = 4,
   kPolylinePointTypeArcCW = 5
};

/// <summary>
/// Powers of two, so both can be set on one polyline: 3 means reportable and cutting area together.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0018 : int
{
   kPolylineFlagReportable = 1,
   kPolylineFlagCuttingArea = 2
};

/// <summary>
/// Scope numbers follow their own order and do not match kObjectType: ToolHolder is 4 here but 8
/// there, and Extension is 6 here but 4 there. Convert by name, not by casting the number.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0019 : int
{
   kCustomDataScopeUnknown = 0,
   kCustomDataScopeNCTool = 1,
   kCustomDataScopeTool = 2,
   kCustomDataScopeHolder = 3,
   kCustomDataScopeToolHolder = 4,
   kCustomDataScopeInsert = 5,
   kCustomDataScopeExtension = 6,
   kCustomDataScopeMaterial = 7
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0020 : int
{
   kCustomDataTypeUnknown = 0,
   kCustomDataTypeUser = 1,
   kCustomDataTypeCfg = 2
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0021 : int
{
   kCoolantTypeUnknown = 0,
   kCoolantTypeExternal = 1,
   kCoolantTypeInternal = 2,
   kCoolantTypeExternalAir = 3,
   kCoolantTypeInternalAir = 4,
   kCoolantTypeMQL = 5
};

/// <summary>
/// Zero is unknown. STL and HMC are the two named file kinds.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0022 : int
{
   kFileTypeUnknown = 0,
   kFileTypeSTL = 1,
   kFileTypeHMC = 2
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0023 : int
{
   kSideOfInsertTip = 0,
   kSideOfInsertLeft = 1,
   kSideOfInsertRight = 2
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0024 : int
{
   kInsertMountingDirectionUnknown = 0,
   kInsertMountingDirectionLeft = 1,
   kInsertMountingDirectionRight = 2,
   kInsertMountingDirectionTip = 3,
   kInsertMountingDirectionWithAngle = 4,
   kInsertMountingDirectionInverse = 5
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0025 : int
{
   kPartingPositionLeft = 0,
   kPartingPositionRight = 1,
   kPartingPositionNeutral = 2
};

/// <summary>
/// Zero is unknown. Values 1 and 2 are surface speeds per minute and 3 is revolutions per minute,
/// so reading a value means checking the unit first.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0026 : int
{
   kSpindleSpeedUnitUnknown = 0,
   kSpindleSpeedUnitMeterPerMin = 1,
   kSpindleSpeedUnitFeetPerMin = 2,
   kSpindleSpeedUnitRPM = 3
};

/// <summary>
/// Values 1 and 2 are feed per minute and 3 and 4 are feed per revolution. Turning one into the
/// other needs a spindle speed, which is not part of this value.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0027 : int
{
   kFeedrateUnitUnknown = 0,
   kFeedrateUnitMmPerMin = 1,
   kFeedrateUnitInchPerMin = 2,
   kFeedrateUnitMmPerRev = 3,
   kFeedrateUnitInchPerRev = 4
};

/// <summary>
/// Bit flags for one cutting profile value: 3 means both overwritten and limited.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0028 : int
{
   kCuttingProfileValueFlagOverwritten = 1,
   kCuttingProfileValueFlagLimited = 2
};

/// <summary>
/// Sequential ids from 0 to 21 that name a technology field. They are not flags, and zero is
/// unknown.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0029 : int
{
   kTechnologyFieldIdUnknown = 0,
   kTechnologyFieldIdFeedrate = 1,
   kTechnologyFieldIdSpindleSpeed = 2,
   kTechnologyFieldIdInfeedWidth = 3,
   kTechnologyFieldIdInfeedLength = 4,
   kTechnologyFieldIdCuttingSpeed = 5,
   kTechnologyFieldIdFeedratePerEdge = 6,
   kTechnologyFieldIdFeedratePerEdgeMax = 7,
   kTechnologyFieldIdCoolants = 8,
   kTechnologyFieldIdInfeedWidthMin = 9,
   kTechnologyFieldIdInfeedWidthMax = 10, // 0x0000000A
   kTechnologyFieldIdPlungeAngle = 11, // 0x0000000B
   kTechnologyFieldIdInfeedLengthMax = 12, // 0x0000000C
   kTechnologyFieldIdAllowanceXY = 13, // 0x0000000D
   kTechnologyFieldIdAllowanceZ = 14, // 0x0000000E
   kTechnologyFieldIdSteepSlopeFeedrateFactor = 15, // 0x0000000F
   kTechnologyFieldIdSteepSlopeAngle = 16, // 0x00000010
   kTechnologyFieldIdCuspHeight = 17, // 0x00000011
   kTechnologyFieldIdStepOver = 18, // 0x00000012
   kTechnologyFieldIdAllowance = 19, // 0x00000013
   kTechnologyFieldIdCuttingSpeedRef = 20, // 0x00000014
   kTechnologyFieldIdFeedratePerEdgeRef = 21 // 0x00000015
};

/// <summary>
/// Folder ids differ from kObjectType numbering: kRootFolderIdTool is 1 while kObjectTypeTool is 2,
/// and kRootFolderIdNCTool is 5 while kObjectTypeNCTool is 1.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0030 : int
{
   kRootFolderIdUnknown = 0,
   kRootFolderIdTool = 1,
   kRootFolderIdHolder = 2,
   kRootFolderIdInsert = 3,
   kRootFolderIdExtension = 4,
   kRootFolderIdNCTool = 5,
   kRootFolderIdHead = 6,
   kRootFolderIdToolHolder = 7
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0031 : int
{
   kPreviewElementBackground = 0,
   kPreviewElementTool = 1,
   kPreviewElementHolder = 2,
   kPreviewElementHead = 3,
   kPreviewElementExtension = 4,
   kPreviewElementDimension = 5,
   kPreviewElementCenterLine = 6,
   kPreviewElementHighlight = 7,
   kPreviewElementExactGeometry = 8,
   kPreviewElementInsert = 9,
   kPreviewElementInsertSupport = 10,
   kPreviewElementToolHolder = 11,
   kPreviewElementCuttingArea = 12,
   kPreviewElementInsertCuttingArea = 13
};

/// <summary>
/// Zero is success, so a zero-initialised result reads as a successful selection.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0032 : int
{
   kSelectionSucceeded = 0,
   kSelectionCanceled = 1
};

/// <summary>
/// Plain identifiers for the current step of a selection, 0 to 8, with zero as unknown.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0033 : int
{
   kSelectionStepUnknown = 0,
   kSelectionStepClosedContour = 1,
   kSelectionStepOpenContour = 2,
   kSelectionStepClosedContourWithCuttingArea = 3,
   kSelectionStepMountingPoint = 4,
   kSelectionStepInsertMountingPoint = 5,
   kSelectionStepReferencePoint = 6,
   kSelectionStepInsertSupportMountingPoint = 7,
   kSelectionStepOrientation = 8
};

/// <summary>
/// A single flag value of 1. A flags argument of 0 leaves it unset.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0034 : int
{
   kOpenDatabaseForSynchronization = 1
};

/// <summary>
/// Bit flags, so 3 requests read-only mode and enabled buttons together.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0035 : int
{
   kEditNCToolReadOnly = 1,
   kEditNCToolEnableButtons = 2
};

/// <summary>
/// Object types numbered 0 to 8 with zero as unknown. Insert is 7 and ToolHolder 8, after DepotItem
/// 6.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0036 : int
{
   kObjectTypeUnknown = 0,
   kObjectTypeNCTool = 1,
   kObjectTypeTool = 2,
   kObjectTypeHolder = 3,
   kObjectTypeExtension = 4,
   kObjectTypeHead = 5,
   kObjectTypeDepotItem = 6,
   kObjectTypeInsert = 7,
   kObjectTypeToolHolder = 8
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0037 : int
{
   kImageTypeBmp = 0,
   kImageTypePng = 1,
   kImageTypeEmf = 2,
   kImageTypeGif = 3,
   kImageTypeJpg = 4
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0038 : int
{
   kRenderStyle2D = 0,
   kRenderStyle3D = 1
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0039 : int
{
   kAxisOrientationVertical = 0,
   kAxisOrientationHorizontal = 1
};

/// <summary>
/// A smaller numbering than kObjectType: DepotItem is 2 here but 6 there.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0040 : int
{
   kExternalObjectTypeUnknown = 0,
   kExternalObjectTypeNCTool = 1,
   kExternalObjectTypeDepotItem = 2
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0041 : int
{
   kDocNCToolTypeUnknown = 0,
   kDocNCToolTypeLocal = 1,
   kDocNCToolTypeExternal = 2
};

/// <summary>
/// Zero is unknown. The other four values each name one link state.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0042 : int
{
   kDocNCToolStateUnknown = 0,
   kDocNCToolStateIsLocal = 1,
   kDocNCToolStateUpToDate = 2,
   kDocNCToolStateNeedsUpdate = 3,
   kDocNCToolStateBrokenLink = 4
};

/// <summary>
/// Bracket, connector and operator values are read together for each query condition. Zero in each
/// means unknown rather than a default choice.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0043 : int
{
   kQueryConditionBracketUnknown = 0,
   kQueryConditionBracketOpen = 1,
   kQueryConditionBracketClose = 2
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0044 : int
{
   kQueryConditionConnectorUnknown = 0,
   kQueryConditionConnectorAnd = 1,
   kQueryConditionConnectorOr = 2
};

/// <summary>
/// Plain identifiers 0 to 9. Exactly one operator applies per condition.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0045 : int
{
   kQueryConditionOperatorUnknown = 0,
   kQueryConditionOperatorEqual = 1,
   kQueryConditionOperatorNotEqual = 2,
   kQueryConditionOperatorLess = 3,
   kQueryConditionOperatorGreater = 4,
   kQueryConditionOperatorLessOrEqual = 5,
   kQueryConditionOperatorGreaterOrEqual = 6,
   kQueryConditionOperatorIs = 7,
   kQueryConditionOperatorIsNot = 8,
   kQueryConditionOperatorLike = 9
};

/// <summary>
/// Bit flags 1, 2 and 4: 5 asks for dimensions and hides the head without showing the free tool
/// geometry.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0046 : int
{
   kCreateImageFlagShowDimensions = 1,
   kCreateImageFlagShowFreeToolGeom = 2,
   kCreateImageFlagHideHead = 4
};

/// <summary>
/// kCreateDatabaseDefaultFlags 3 equals 1 OR 2, default formulas plus default folders. It leaves
/// the in-memory (4) and DocumentDB (8) options off, and those must be ORed in explicitly.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0047 : int
{
   kCreateDatabaseWithDefaultFormulas = 1,
   kCreateDatabaseWithDefaultFolders = 2,
   kCreateDatabaseInMemory = 4,
   kCreateDatabaseDocumentDB = 8,
   kCreateDatabaseDefaultFlags = 3
};

public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0048 : int
{
   kDatabaseSaveInsertOperation = 1,
   kDatabaseSaveUpdateOperation = 2
};

/// <summary>
/// kGetNCToolsScopeAll 3 is NC tools OR depots, and kGetNCToolsFlagsDefault holds the same 3, so
/// the default covers both scopes.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0049 : int
{
   kGetNCToolsScopeNCTools = 1,
   kGetNCToolsScopeDepots = 2,
   kGetNCToolsScopeAll = 3,
   kGetNCToolsFlagsDefault = 3
};

/// <summary>
/// Bits 1, 2 and 4 choose UI behaviour. Bits 8 and 16, selected by kImportResolveConflictMask 24,
/// hold the conflict mode, and bits from 32 upward are independent options. Read the mode by
/// masking and comparing, for example flags 25 (NoUi OR Sync): 25 AND 24 is 24, so sync resolve.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0050 : int
{
   kImportNoUi = 1,
   kImportAutoCloseUi = 2,
   kImportInitialUiDelay = 4,
   /// <summary>
   /// Zero cannot be bit-tested because flags AND 0 is always 0. No-resolve is detected when flags
   /// AND kImportResolveConflictMask equals 0.
   /// </summary>
   kImportNoResolve = 0,
   kImportAutoResolve = 8,
   kImportOverwriteResolve = 16, // 0x00000010
   /// <summary>
   /// Sync is 8 OR 16, so a bare bit test for kImportAutoResolve or kImportOverwriteResolve also
   /// matches sync. Compare the masked value instead.
   /// </summary>
   kImportSyncResolve = 24, // 0x00000018
   kImportResolveConflictMask = 24, // 0x00000018
   kImportDisableAutomatic = 32, // 0x00000020
   kImportPreventNCToolIdChange = 64, // 0x00000040
   kImportKeepGuids = 128, // 0x00000080
   kImportIgnoreHeads = 256, // 0x00000100
   kImportUrlIsData = 512, // 0x00000200
   kImportNoCoolantMapping = 1024, // 0x00000400
   kImportCreateNCToolsFrtorneTra = 2048, // 0x00000800
   kImportPreserveFolderStructure = 4096 // 0x00001000
};

/// <summary>
/// Each member is a distinct power of two from 1 to 8192, with no mask or default member, so any
/// combination is a plain OR.
/// </summary>
public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0051 : int
{
   kExportAutoCloseUi = 1,
   kExportInitialUiDelay = 2,
   kExportStructureOnly = 4,
   kExportRebaseObjects = 8,
   kExportMountingPositions = 16, // 0x00000010
   kExportCreateComponentSTL = 32, // 0x00000020
   kExportCreateNCToolSTL = 64, // 0x00000040
   kExportNoUi = 128, // 0x00000080
   kExportOmitSTLFiles = 256, // 0x00000100
   kExportOmitCADFiles = 512, // 0x00000200
   kExportDocDBCompatible = 1024, // 0x00000400
   kExportOmitFormulas = 2048, // 0x00000800
   kExportOmitAdvancedTechnologies = 4096, // 0x00001000
   kExportOmitAdvancedCuttingProfiles = 8192 // 0x00002000
};

    /// <summary>
    /// No underlying type is written, so it is int, the same as the typed enums above.
    /// kUpdateDefaultFlags 3 asks the user and shows a success message, and it leaves deleting the
    /// old database and every auto option off.
    /// </summary>
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0052
    {
        kUpdateAskUserForUpdate = 0x1,
        kUpdateShowSuccessMessage = 0x2,
        kUpdateDeleteOldDatabase = 0x4,
        kUpdateAutoCloseUi = 0x8,
        kUpdateAutoResolve = 0x10,
        kUpdateForceAutoCloseUiOnSuccess = 0x20,
        kUpdateDefaultFlags = 0x3,
    }
    /// <summary>
    /// Identifiers, not bit flags: kSupportedFeatureSelectDepot 3 equals 1 OR 2, so combining
    /// values would be ambiguous. The values fall in groups 1 to 3, 100 to 104 and 1000.
    /// </summary>
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0053
    {
        kSupportedFeatureBrowserDialog = 0x1,
        kSupportedFeatureShowMaterials = 0x2,
        kSupportedFeatureSelectDepot = 0x3,
        kSupportedFeatureMaterials = 0x64,
        kSupportedFeatureCuttingMaterials = 0x65,
        kSupportedFeatureTechnologyPurposes = 0x66,
        kSupportedFeatureDepots = 0x67,
        kSupportedFeatureFolders = 0x68,
        kSupportedFeatureTurningSetupDHRegisters = 0x3E8,
    }
    /// <summary>
    /// No values are written, so Ok is 0 and Cancel is 1.
    /// </summary>
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0054
    {
        kDialogReturnCodeOk,
        kDialogReturnCodeCancel,
    }
    /// <summary>
    /// kShowDatabaseDefaultFlags 12 is 4 OR 8, filtering by and preselecting the given material.
    /// SAP mode and return-key handling stay off.
    /// </summary>
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0055
    {
        kShowDatabaseSAPMode = 0x1,
        kShowDatabaseHandleReturnKey = 0x2,
        kShowDatabaseFilterByGivenMaterial = 0x4,
        kShowDatabasePreSelectGivenMaterial = 0x8,
        kShowDatabaseDefaultFlags = 0xc,
    }
    /// <summary>
    /// The default 3 turns on both material options, filter and preselect.
    /// </summary>
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0056
    {
        kSelectNCToolFilterByGivenMaterial = 0x1,
        kSelectNCToolPreSelectGivenMaterial = 0x2,
        kSelectNCToolDefaultFlags = 0x3,
    }
    /// <summary>
    /// The same two material options as the select-tool flags, with no default member, so callers
    /// pass 0, 1, 2 or 3 directly.
    /// </summary>
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0057
    {
        kBrowserDlgFilterByGivenMaterial = 0x1,
        kBrowserDlgPreSelectGivenMaterial = 0x2,
    }
    /// <summary>
    /// Bit flags 1, 2 and 4. Any mix, such as 3 for a read-only list with a selection column, is
    /// valid.
    /// </summary>
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0058
    {
        kShowCoolantsWithSelectionColumn = 0x1,
        kShowCoolantsReadOnly = 0x2,
        kShowCoolantsAddBasicCoolants = 0x4,
    }
    /// <summary>
    /// Bit flags: 3 prefers both the free tip and the free shaft contour.
    /// </summary>
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0059
    {
        kGetToolContourPreferFreeTip = 0x1,
        kGetToolContourPreferFreeShaft = 0x2,
    }
    /// <summary>
    /// Sequential, not flags, and without a zero member, so a default-initialised value has no
    /// name.
    /// </summary>
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0060
    {
        kMessageTypeInfo = 0x1,
        kMessageTypeWarning = 0x2,
        kMessageTypeError = 0x3,
    }
    /// <summary>
    /// Positive members are success codes and negative members are error codes, so a sign test
    /// separates the two kinds. The error values rise mostly in steps of one with gaps, such as
    /// between -2013265918 and -2013265915, so the list cannot be indexed as a dense range.
    /// </summary>
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0061
    {
        kSuccessCodeDefaultValue = 0x8000002,
        kSuccessCodeValueIgnored = 0x8000003,
        kSuccessCodeEmptyGeometry = 0x8000004,
        kErrorCodeConnectionAlreadyOpen = -2013265919,
        kErrorCodeFailedToOpenConnection = -2013265918,
        kErrorCodeInvalidConnection = -2013265915,
        kErrorCodeInvalidCondition = -2013265914,
        kErrorCodeNextNotCalled = -2013265913,
        kErrorCodeEOF = -2013265912,
        kErrorCodeInvalidConditionParam = -2013265911,
        kErrorCodeOldDatabaseVersion = -2013265910,
        kErrorCodeNewerDatabaseVersion = -2013265909,
        kErrorCodeDatabaseNeedsConversion = -2013265908,
        kErrorCodeWrongBetaModelVersion = -2013265907,
        kErrorCodeNotAToolDatabase = -2013265906,
        kErrorCodeIsTemplateDatabase = -2013265905,
        kErrorCodeInvalidDataType = -2013265904,
        kErrorCodeNotEnoughParameters = -2013265903,
        kErrorCodeUnknownColumn = -2013265902,
        kErrorCodeBracketMismatch = -2013265901,
        kErrorCodeUnexpectedChar = -2013265900,
        kErrorCodeUnsupportedRelation = -2013265899,
        kErrorCodePersistentObject = -2013265898,
        kErrorCodeDifferentDatabases = -2013265897,
        kErrorCodeDifferentSessions = -2013265896,
        kErrorCodeWrongTopFolder = -2013265895,
        kErrorCodeDuplicateTechnology = -2013265888,
        kErrorCodeImpossibleCombination = -2013265887,
        kErrorCodeUnknownUrlSelector = -2013265886,
        kErrorCodeCreationNotSupported = -2013265885,
        kErrorCodeUnsupportedFileType = -2013265884,
        kErrorCodeInMemoryDatabaseNotSupported = -2013265883,
        kErrorCodeDatabaseReadOnly = -2013265882,
        kErrorCodeCancelledByUser = -2013265881,
        /// <summary>
        /// A second spelling that shares the value of kErrorCodeCancelledByUser. Either name
        /// matches the same result.
        /// </summary>
        kErrorCodeCanceledByUser = -2013265881,
        kErrorCodeWrongDatabaseType = -2013265872,
        kErrorCodeObjectAlreadyPresent = -2013265871,
        kErrorCodeHasExternalReferences = -2013265870,
        kErrorCodeConstraintViolation = -2013265869,
        kErrorCodeInvalidIsoFitCode = -2013265868,
        kErrorCodeInvalidIsoFitTolerance = -2013265867,
        kErrorCodeNotSupportedByTMS = -2013265856,
        kErrorCodeReachNotPossible = -2013265840,
        kErrorCodeWrongObjectType = -2013265839,
    }
    /// <summary>
    /// Fixed command ids occupy values up to 18. kFirstDynamicId 30 and kFirstUserDefinedId 100 are
    /// starting points, so ids added at run time start from those values and stay clear of the
    /// fixed ones.
    /// </summary>
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0062
    {
        kOpen = 0x1,
        kNew = 0x2,
        kCopy = 0x3,
        kPaste = 0x4,
        kUpdateState = 0x6,
        kUpdateAllStates = 0x7,
        kUpdate = 0x8,
        kUpdateAll = 0x9,
        kUnlink = 0xa,
        kUnlinkAll = 0xb,
        kDiff = 0xc,
        kImportInExternalDB = 0xe,
        kDelete = 0x10,
        kRelink = 0x11,
        kRelinkAll = 0x12,
        kUpdateTechnology = 0x13,
        kFirstDynamicId = 0x1e,
        kFirstUserDefinedId = 0x64,
    }
    /// <summary>
    /// Event ids numbered from 1. The database events below restart at 1, so the same number means
    /// a different event in each enum.
    /// </summary>
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0063
    {
        kDispIdContextMenuCreating = 0x1,
        kDispIdContextMenuCmd = 0x2,
        kDispIdSelectionChanged = 0x3,
        kDispIdEditStarting = 0x4,
        kDispIdStartExternalDbBrowser = 0x5,
    }
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0064
    {
        kDispIdDatabaseTransactionStarted = 0x1,
        kDispIdDatabaseTransactionEnded = 0x2,
        kDispIdDatabasePreSave = 0x3,
        kDispIdDatabasePostSave = 0x4,
        kDispIdDatabaseSaved = 0x5,
        kDispIdDatabasePreDelete = 0x6,
        kDispIdDatabasePostDelete = 0x7,
        kDispIdDatabaseDeleted = 0x8,
    }
}

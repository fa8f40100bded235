/*
 * Defines the integer-backed enumerations of the IxdeVik namespace: image, object, tool and
 * root-folder kinds, query-condition parts, selection steps, technology fields, return codes and
 * several bit-flag sets. Every member has an explicit value, so the number a cast yields does not
 * change if members are reordered. Some enums give two names to one value, either as range markers
 * (the First and Last members of ToolType) or as spelling aliases. The flag enums define a default
 * member that is the OR of other members. None of the enums carries the Flags attribute.
 */
using System;

namespace IxdeVik {
/// <summary>
/// No Unknown member: kImageTypeBmp is 0, so default(ImageType) and an unset field read as Bmp.
/// </summary>
public enum ImageType : int
{
   kImageTypeBmp = 0,
   kImageTypePng = 1,
   kImageTypeEmf = 2,
   kImageTypeGif = 3,
   kImageTypeJpg = 4
};

/// <summary>
/// Like most enums here, 0 is the Unknown member, so default(T) and an uninitialised field read as
/// Unknown rather than as a real choice.
/// </summary>
public enum InsertMountingDirection : int
{
   kInsertMountingDirectionUnknown = 0,
   kInsertMountingDirectionLeft = 1,
   kInsertMountingDirectionRight = 2,
   kInsertMountingDirectionTip = 3,
   kInsertMountingDirectionWithAngle = 4,
   kInsertMountingDirectionInverse = 5
};

public enum MeasurementSystem : int
{
   kMeasurementSystemUnknown = 0,
   kMeasurementSystemMetric = 1,
   kMeasurementSystemInch = 2
};

public enum ObjectType : int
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

public enum PolylinePointType : int
{
   kPolylinePointTypeUnknown = 0,
   kPolylinePointTypeMoveTo = 1,
   kPolylinePointTypeLineTo = 2,
   kPolylinePointTypeCenter = 3,
   kPolylinePointTypeArcCCW = 4,
   kPolylinePointTypeArcCW = 5
};

/// <summary>
/// The bracket, connector and operator enums each keep Unknown at 0, so an unset part of a
/// condition never reads as a valid bracket, connector or operator.
/// </summary>
public enum QueryConditionBracket : int
{
   kQueryConditionBracketUnknown = 0,
   kQueryConditionBracketOpen = 1,
   kQueryConditionBracketClose = 2
};

public enum QueryConditionConnector : int
{
   kQueryConditionConnectorUnknown = 0,
   kQueryConditionConnectorAnd = 1,
   kQueryConditionConnectorOr = 2
};

public enum QueryConditionOperator : int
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
/// 0 is Tip, so an unset reference point reads as Tip.
/// </summary>
public enum ReferencePoint : int
{
   kReferencePointTip = 0,
   kReferencePointCenter = 1
};

/// <summary>
/// 0 is 2D, so an unset render style reads as 2D.
/// </summary>
public enum RenderStyle : int
{
   kRenderStyle2D = 0,
   kRenderStyle3D = 1
};

/// <summary>
/// Success codes are small positive values with bit 0x08000000 set. Error codes also set bit
/// 0x80000000, which is out of int's range as an unsigned number, so they are stored as negative
/// ints; for example, 0x88000008 is stored as -2013265912. Among the members shown, any value below
/// zero is an error and any value above zero is a success. No member is 0, so default(ReturnCode)
/// matches no name.
/// </summary>
public enum ReturnCode : int
{
   kSuccessCodeDefaultValue = 134217730, // 0x8000002
   kSuccessCodeValueIgnored = 134217731, // 0x8000003
   kSuccessCodeEmptyGeometry = 134217732, // 0x8000004
   kErrorCodeConnectionAlreadyOpen = -2013265919, // 0x88000001
   kErrorCodeFailedToOpenConnection = -2013265918, // 0x88000002
   kErrorCodeInvalidConnection = -2013265915, // 0x88000005
   kErrorCodeInvalidCondition = -2013265914, // 0x88000006
   kErrorCodeNextNotCalled = -2013265913, // 0x88000007
   kErrorCodeEOF = -2013265912, // 0x88000008
   kErrorCodeInvalidConditionParam = -2013265911, // 0x88000009
   kErrorCodeOldDatabaseVersion = -2013265910, // 0x8800000A
   kErrorCodeNewerDatabaseVersion = -2013265909, // 0x8800000B
   kErrorCodeDatabaseNeedsConversion = -2013265908, // 0x8800000C
   kErrorCodeWrongBetaModelVersion = -2013265907, // 0x8800000D
   kErrorCodeNotAToolDatabase = -2013265906, // 0x8800000E
   kErrorCodeIsTemplateDatabase = -2013265905, // 0x8800000F
   kErrorCodeInvalidDataType = -2013265904, // 0x88000010
   kErrorCodeNotEnoughParameters = -2013265903, // 0x88000011
   kErrorCodeUnknownColumn = -2013265902, // 0x88000012
   kErrorCodeBracketMismatch = -2013265901, // 0x88000013
   kErrorCodeUnexpectedChar = -2013265900, // 0x88000014
   kErrorCodeUnsupportedRelation = -2013265899, // 0x88000015
   kErrorCodePersistentObject = -2013265898, // 0x88000016
   kErrorCodeDifferentDatabases = -2013265897, // 0x88000017
   kErrorCodeDifferentSessions = -2013265896, // 0x88000018
   kErrorCodeWrongTopFolder = -2013265895, // 0x88000019
   kErrorCodeDuplicateTechnology = -2013265888, // 0x88000020
   kErrorCodeImpossibleCombination = -2013265887, // 0x88000021
   kErrorCodeUnknownUrlSelector = -2013265886, // 0x88000022
   kErrorCodeCreationNotSupported = -2013265885, // 0x88000023
   kErrorCodeUnsupportedFileType = -2013265884, // 0x88000024
   kErrorCodeInMemoryDatabaseNotSupported = -2013265883, // 0x88000025
   kErrorCodeDatabaseReadOnly = -2013265882, // 0x88000026
   kErrorCodeCancelledByUser = -2013265881, // 0x88000027
   /// <summary>
   /// Shares 0x88000027 with the member above. The two compare equal, and Enum.ToString on that
   /// value returns only one of the two names, and the runtime does not say which.
   /// </summary>
   kErrorCodeCanceledByUser = -2013265881, // 0x88000027
   kErrorCodeWrongDatabaseType = -2013265872, // 0x88000030
   kErrorCodeObjectAlreadyPresent = -2013265871, // 0x88000031
   kErrorCodeHasExternalReferences = -2013265870, // 0x88000032
   kErrorCodeConstraintViolation = -2013265869, // 0x88000033
   kErrorCodeInvalidIsoFitCode = -2013265868, // 0x88000034
   kErrorCodeInvalidIsoFitTolerance = -2013265867, // 0x88000035
   kErrorCodeNotSupportedByTMS = -2013265856, // 0x88000040
   kErrorCodeReachNotPossible = -2013265840, // 0x88000050
   kErrorCodeWrongObjectType = -2013265839 // 0x88000051
};

/// <summary>
/// These names are numbered differently from ObjectType: kRootFolderIdHolder is 2 but
/// kObjectTypeHolder is 3, and kRootFolderIdNCTool is 5 but kObjectTypeNCTool is 1. Converting
/// between the two enums therefore needs a mapping by name, not a cast.
/// </summary>
public enum RootFolderId : int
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

/// <summary>
/// kSelectNCToolDefaultFlags is 3, which equals the other two flags ORed together (1 | 2).
/// </summary>
public enum SelectNCToolFlags : int
{
   kSelectNCToolFilterByGivenMaterial = 1,
   kSelectNCToolPreSelectGivenMaterial = 2,
   kSelectNCToolDefaultFlags = 3
};

/// <summary>
/// 0 is kSelectionSucceeded, so default(SelectionResult) reads as success; only an explicit 1 is
/// canceled.
/// </summary>
public enum SelectionResult : int
{
   kSelectionSucceeded = 0,
   kSelectionCanceled = 1
};

public enum SelectionStep : int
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
/// The members are powers of two that combine with |. Because there is no Flags attribute, a mix
/// such as 3 (selection column plus read-only) formats as "3" rather than as names. 0, the default,
/// names no member.
/// </summary>
public enum ShowCoolantsFlags : int
{
   kShowCoolantsWithSelectionColumn = 1,
   kShowCoolantsReadOnly = 2,
   kShowCoolantsAddBasicCoolants = 4
};

/// <summary>
/// kShowDatabaseDefaultFlags is 12, which is 4 | 8: the two given-material flags, with SAP mode and
/// return-key handling off. Because a value can hold several bits, test a flag with (value &amp;
/// flag) != 0, not with equality.
/// </summary>
public enum ShowDatabaseFlags : int
{
   kShowDatabaseSAPMode = 1,
   kShowDatabaseHandleReturnKey = 2,
   kShowDatabaseFilterByGivenMaterial = 4,
   kShowDatabasePreSelectGivenMaterial = 8,
   kShowDatabaseDefaultFlags = 12
};

/// <summary>
/// 0 is Tip, so an unset side reads as Tip.
/// </summary>
public enum SideOfInsert : int
{
   kSideOfInsertTip = 0,
   kSideOfInsertLeft = 1,
   kSideOfInsertRight = 2
};

public enum SpindleDirection : int
{
   /// <summary>
   /// 0 is SpindleOff, so an unset direction reads as off.
   /// </summary>
   kSpindleDirectionSpindleOff = 0,
   kSpindleDirectionClockwise = 1,
   kSpindleDirectionCounterClockwise = 2
};

public enum SpindleSpeedUnit : int
{
   kSpindleSpeedUnitUnknown = 0,
   kSpindleSpeedUnitMeterPerMin = 1,
   kSpindleSpeedUnitFeetPerMin = 2,
   kSpindleSpeedUnitRPM = 3
};

/// <summary>
/// No member is 0. The values fall in separate bands (1 to 3, 100 to 104, and 1000), so they are
/// not contiguous and cannot serve as array indexes.
/// </summary>
public enum SupportedFeature : int
{
   kSupportedFeatureBrowserDialog = 1,
   kSupportedFeatureShowMaterials = 2,
   kSupportedFeatureSelectDepot = 3,
   kSupportedFeatureMaterials = 100, // 0x00000064
   kSupportedFeatureCuttingMaterials = 101, // 0x00000065
   kSupportedFeatureTechnologyPurposes = 102, // 0x00000066
   kSupportedFeatureDepots = 103, // 0x00000067
   kSupportedFeatureFolders = 104, // 0x00000068
   kSupportedFeatureTurningSetupDHRegisters = 1000 // 0x000003E8
};

/// <summary>
/// Ids run without gaps from 1 to 21, with 0 as Unknown.
/// </summary>
public enum TechnologyFieldId : int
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

public enum ToolChamferDefMode : int
{
   kToolChamferDefModeAngle = 0,
   kToolChamferDefModeWidth = 1
};

public enum ToolCornerType : int
{
   kToolCornerTypeSharp = 0,
   kToolCornerTypeRadius = 1,
   kToolCornerTypeChamfer = 2
};

public enum ToolHolderType : int
{
   kToolHolderTypeUnknown = 0,
   kToolHolderTypeExternal = 1,
   kToolHolderTypeInternal = 2
};

public enum ToolShaftChamferDefinition : int
{
   kToolShaftChamferDefinitionLength = 0,
   kToolShaftChamferDefinitionAbs = 1,
   kToolShaftChamferDefinitionAngle = 2
};

/// <summary>
/// 0 is None, so an unset shaft type reads as None rather than Parametric.
/// </summary>
public enum ToolShaftType : int
{
   kToolShaftTypeNone = 0,
   kToolShaftTypeParametric = 1,
   kToolShaftTypeFree = 2
};

public enum ToolTipType : int
{
   kToolTipTypeUnknown = 0,
   kToolTipTypeBall = 1,
   kToolTipTypeBullnose = 2,
   kToolTipTypeSharp = 3
};

/// <summary>
/// Tool kinds are grouped in numeric bands: milling is 1 to 20, turning is 1000 to 1005, and
/// probing, grinding and additive each hold a single value at 2000, 3000 and 4000. Each band's
/// First and Last members alias real tool values, so a family test is First &lt;= t &amp;&amp; t
/// &lt;= Last. For example, kToolTypeBoringBar (12) passes the milling test and fails the turning
/// test. The milling values 13 and 14 have no member.
/// </summary>
public enum ToolType : int
{
   kToolTypeUnknown = 0,
   kToolTypeFirstMillingTool = 1,
   /// <summary>
   /// Same value as kToolTypeFirstMillingTool, so Enum.ToString on 1 may return either name.
   /// </summary>
   kToolTypeBallMill = 1,
   kToolTypeEndMill = 2,
   kToolTypeRadiusMill = 3,
   kToolTypeDrillTool = 4,
   kToolTypeLollipop = 5,
   kToolTypeWoodruff = 6,
   kToolTypeGeneralBarrelTool = 7,
   kToolTypeLensCutter = 8,
   kToolTypeChamferedCutter = 9,
   kToolTypeTSlotCutter = 10, // 0x0000000A
   kToolTypeTapTool = 11, // 0x0000000B
   kToolTypeBoringBar = 12, // 0x0000000C
   kToolTypeThreadMill = 15, // 0x0000000F
   kToolTypeReamer = 16, // 0x00000010
   kToolTypeTangentBarrelTool = 17, // 0x00000011
   kToolTypeConicalBarrelTool = 18, // 0x00000012
   kToolTypeIndexableRoundInsertCutter = 19, // 0x00000013
   kToolTypeIndexableHighFeedCutter = 20, // 0x00000014
   /// <summary>
   /// Equals kToolTypeIndexableHighFeedCutter, so a milling tool added past 20 falls outside the
   /// milling range unless this marker is moved with it.
   /// </summary>
   kToolTypeLastMillingTool = 20, // 0x00000014
   kToolTypeFirstTurningTool = 1000, // 0x000003E8
   kToolTypeGeneralTurningTool = 1000, // 0x000003E8
   kToolTypeRadialRecessingTool = 1001, // 0x000003E9
   kToolTypeAxialRecessingTool = 1002, // 0x000003EA
   kToolTypeThreadingTool = 1003, // 0x000003EB
   kToolTypePartingTool = 1004, // 0x000003EC
   kToolTypeRollTurnTool = 1005, // 0x000003ED
   /// <summary>
   /// Equals kToolTypeRollTurnTool; the same rule applies to any turning tool added after 1005.
   /// </summary>
   kToolTypeLastTurningTool = 1005, // 0x000003ED
   /// <summary>
   /// In the probing, grinding and additive bands, the First, tool and Last names are three aliases
   /// of one value.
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

/// <summary>
/// 0 is the orthogonal gauge point, so an unset reference reads as that point.
/// </summary>
public enum TurningToolReference : int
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

public enum UpdateFlag : int
{
   kUpdateAskUserForUpdate = 1,
   kUpdateShowSuccessMessage = 2,
   kUpdateDeleteOldDatabase = 4,
   kUpdateAutoCloseUi = 8,
   kUpdateAutoResolve = 16, // 0x00000010
   kUpdateForceAutoCloseUiOnSuccess = 32, // 0x00000020
   /// <summary>
   /// kUpdateDefaultFlags is 3, the OR of asking the user and showing a success message. The other
   /// bits (4 to 32) stay off unless added with |.
   /// </summary>
   kUpdateDefaultFlags = 3
};

public enum Version : int
{
   kMajorVersion = 15,
   kMinorVersion = 8
};

}

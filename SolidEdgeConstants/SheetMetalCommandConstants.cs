/*
 * Gives names to the integer command identifiers of the sheet metal environment, grouped by
 * prefixes such as File, Edit, Format, Tools, View, Help, Features, ReferencePlane and
 * Construction. It holds no logic. Each member is a fixed int, and its only ties to other code are
 * the type-identity attribute and the many numbers it shares with the other command enums in this
 * namespace. Because of that sharing, one integer can appear under several names across
 * environments, and a few numbers appear twice within this enum as well.
 */
using System.Runtime.InteropServices;
namespace SolidEdgeConstants
{
    /// <summary>
    /// The scope GUID and full type name let the runtime treat this enum as the same type as any
    /// other copy that carries the identical pair. This is how embedded interop types from separate
    /// assemblies can be passed between them. Renaming the enum or its namespace without keeping
    /// this string in step would break that match.
    /// </summary>
    [TypeIdentifier("c467a6f5-27ed-11d2-be30-080036b4d502", "SolidEdgeConstants.SheetMetalCommandConstants")]
    public enum SheetMetalCommandConstants
    {
        /// <summary>
        /// Every value is explicit and the underlying type is the default int, so members can be
        /// reordered without changing any number. Only editing a literal changes what a name stands
        /// for. For example, FileSave is declared before FileClose yet keeps 57603, while FileClose
        /// keeps 57602.
        /// </summary>
        SheetMetalFileNew = 57600, // 0xE100
        SheetMetalFileOpen = 57601, // 0xE101
        SheetMetalFileSave = 57603, // 0xE103
        SheetMetalFileClose = 57602, // 0xE102
        SheetMetalFilePrint = 57607, // 0xE107
        /// <summary>
        /// The file group spans two separate ranges. New, Open, Save, Close and Print sit near
        /// 57600, while Send, RoutingSlip, SaveAll, Properties and Revert sit near 40000, so
        /// numeric closeness says nothing about grouping.
        /// </summary>
        SheetMetalFileSend = 40002, // 0x9C42
        SheetMetalFileRoutingSlip = 40003, // 0x9C43
        SheetMetalFileSaveAs = 57604, // 0xE104
        SheetMetalFileSaveAll = 40008, // 0x9C48
        SheetMetalFileSaveAsImage = 58000, // 0xE290
        SheetMetalFileProperties = 40001, // 0x9C41
        SheetMetalFileExit = 57665, // 0xE141
        SheetMetalFileCloseandReturn = 40013, // 0x9C4D
        SheetMetalFileSaveCopy = 57611, // 0xE10B
        SheetMetalFileRevert = 40011, // 0x9C4B
        /// <summary>
        /// Cut, Copy, Paste, Undo and Redo carry the same numbers as the matching members of
        /// SimplifyCommandConstants and WeldmentCommandConstants. For example, Cut is 57635 in all
        /// three, so an int cast from one of these enums lands on the same-suffixed member of the
        /// others.
        /// </summary>
        SheetMetalEditCut = 57635, // 0xE123
        SheetMetalEditCopy = 57634, // 0xE122
        SheetMetalEditPaste = 57637, // 0xE125
        SheetMetalEditUndo = 57643, // 0xE12B
        SheetMetalEditRedo = 57644, // 0xE12C
        SheetMetalEditDelete = 40212, // 0x9D14
        SheetMetalEditBinder = 33090, // 0x8142
        SheetMetalFormatFormatView = 40215, // 0x9D17
        SheetMetalFormatPartPainter = 40314, // 0x9D7A
        SheetMetalFormatStyle = 25030, // 0x61C6
        SheetMetalFormatWireFrame = 58110, // 0xE2FE
        SheetMetalFormatShaded = 58106, // 0xE2FA
        SheetMetalFormatVisibleandHiddenEdges = 58108, // 0xE2FC
        SheetMetalFormatVisibleEdges = 58109, // 0xE2FD
        SheetMetalFormatShadedwithVisibleEdges = 58107, // 0xE2FB
        /// <summary>
        /// 45000 is also the select value in every other command enum in this namespace, including
        /// the assembly-style StudioAssemblyToolsSelect and TubingAssemblyToolsSelect.
        /// </summary>
        SheetMetalToolsSelectTool = 45000, // 0xAFC8
        SheetMetalToolsUpdateRelationships = 40235, // 0x9D2B
        SheetMetalToolsToDoList = 25055, // 0x61DF
        SheetMetalToolsEdgeBar = 32899, // 0x8083
        SheetMetalToolsConstruction = 45039, // 0xAFEF
        SheetMetalToolsConstructionDisplay = 45040, // 0xAFF0
        SheetMetalToolsAutomaticUpdate = 40238, // 0x9D2E
        SheetMetalToolsUpdateAllLinks = 40236, // 0x9D2C
        SheetMetalToolsMeasureDistance = 25070, // 0x61EE
        SheetMetalToolsMeasureMinimumDistance = 40276, // 0x9D54
        SheetMetalToolsMeasureAngle = 25071, // 0x61EF
        SheetMetalToolsInquireElement = 25072, // 0x61F0
        SheetMetalToolsPhysicalProperties = 25038, // 0x61CE
        SheetMetalToolsVariables = 25036, // 0x61CC
        SheetMetalToolsAttachProperties = 40271, // 0x9D4F
        SheetMetalToolsPropertyTables = 40272, // 0x9D50
        SheetMetalToolsQueryProperties = 40273, // 0x9D51
        SheetMetalToolsShowProperties = 40274, // 0x9D52
        SheetMetalToolsMacro = 25040, // 0x61D0
        SheetMetalToolsCustomize = 40010, // 0x9C4A
        SheetMetalToolsOptions = 25042, // 0x61D2
        SheetMetalToolsAddInManager = 40016, // 0x9C50
        SheetMetalToolsInterPartManager = 40277, // 0x9D55
        SheetMetalViewZoomArea = 25049, // 0x61D9
        SheetMetalViewZoom = 32820, // 0x8034
        /// <summary>
        /// Fit is 32821 here, but in StudioCommandConstants 32821 is RotateNegativeX and Fit is
        /// 33022. An integer therefore has to be read against the enum it came from, not by value
        /// alone.
        /// </summary>
        SheetMetalViewFit = 32821, // 0x8035
        SheetMetalViewPan = 32818, // 0x8032
        SheetMetalViewNamedViews = 25053, // 0x61DD
        SheetMetalViewPerspective = 32823, // 0x8037
        SheetMetalViewShade = 32824, // 0x8038
        SheetMetalViewToolbars = 40009, // 0x9C49
        SheetMetalViewRefreshWindow = 32876, // 0x806C
        SheetMetalViewRotate = 45027, // 0xAFE3
        SheetMetalViewSpinAbout = 45028, // 0xAFE4
        SheetMetalViewCommonViews = 45029, // 0xAFE5
        SheetMetalViewLookatFace = 45030, // 0xAFE6
        SheetMetalViewAlignEdge = 45031, // 0xAFE7
        SheetMetalViewPreviousView = 25046, // 0x61D6
        SheetMetalViewSharpen = 58100, // 0xE2F4
        SheetMetalViewClipping = 58105, // 0xE2F9
        SheetMetalViewSetClippingPlanes = 58104, // 0xE2F8
        /// <summary>
        /// The standard views use two ranges. Front, top, ISO, left, right and bottom sit in 328xx
        /// and 331xx, while back, dimetric and trimetric sit in 450xx.
        /// </summary>
        SheetMetalViewBackView = 45079, // 0xB017
        SheetMetalViewBottomView = 33110, // 0x8156
        SheetMetalViewDimetricView = 45078, // 0xB016
        SheetMetalViewFrontView = 32811, // 0x802B
        SheetMetalViewISOView = 32810, // 0x802A
        SheetMetalViewLeftView = 33109, // 0x8155
        SheetMetalViewRightView = 32812, // 0x802C
        SheetMetalViewTopView = 32813, // 0x802D
        /// <summary>
        /// This member's name does not start with the SheetMetal prefix, so filtering members by
        /// name prefix, for example through reflection, will skip this 45077 entry.
        /// </summary>
        PartViewTrimetricView = 45077, // 0xB015
        /// <summary>
        /// In numeric order the positive rotations run 32814, 32815, 32816 for X, Y, Z, and the
        /// negative ones run 32825, 32826, 32827 for X, Y, Z, even though they are declared Y, X,
        /// Z.
        /// </summary>
        SheetMetalViewRotatePositiveY = 32815, // 0x802F
        SheetMetalViewRotateNegativeY = 32826, // 0x803A
        SheetMetalViewRotatePositiveX = 32814, // 0x802E
        SheetMetalViewRotateNegativeX = 32825, // 0x8039
        SheetMetalViewRotatePositiveZ = 32816, // 0x8030
        SheetMetalViewRotateNegativeZ = 32827, // 0x803B
        SheetMetalWindowNewWindow = 57648, // 0xE130
        SheetMetalWindowArrange = 40004, // 0x9C44
        SheetMetalHelpHelp = 57669, // 0xE145
        SheetMetalHelpSolidEdgeHelp = 57666, // 0xE142
        SheetMetalHelpSolidEdgeWelcome = 40017, // 0x9C51
        SheetMetalHelpWhatsNew = 40253, // 0x9D3D
        SheetMetalHelpHelpforAutoCADUsers = 40250, // 0x9D3A
        SheetMetalHelpTutorials = 40218, // 0x9D1A
        SheetMetalHelpProgrammingwithSolidEdge = 40232, // 0x9D28
        SheetMetalHelpTipoftheDay = 25062, // 0x61E6
        SheetMetalHelpSolidEdgeontheWeb = 40500, // 0x9E34
        SheetMetalHelpAboutSolidEdge = 25065, // 0x61E9
        /// <summary>
        /// Most sheet metal features sit in a 577xx block starting with Tab at 57700. Hole, Cutout,
        /// NormalCutout and Flatten use 45xxx values instead, and SaveAsFlat uses 33091.
        /// </summary>
        SheetMetalSheetMetalFeaturesTab = 57700, // 0xE164
        SheetMetalSheetMetalFeaturesFlange = 57701, // 0xE165
        SheetMetalSheetMetalFeaturesContourFlange = 57702, // 0xE166
        SheetMetalSheetMetalFeaturesHole = 45003, // 0xAFCB
        SheetMetalSheetMetalFeaturesCutout = 45001, // 0xAFC9
        SheetMetalSheetMetalFeaturesNormalCutout = 45048, // 0xAFF8
        SheetMetalSheetMetalFeaturesBreakCorner = 57710, // 0xE16E
        SheetMetalSheetMetalFeaturesUnbend = 57724, // 0xE17C
        SheetMetalSheetMetalFeaturesRebend = 57725, // 0xE17D
        SheetMetalSheetMetalFeaturesBend = 57729, // 0xE181
        SheetMetalSheetMetalFeaturesJog = 57731, // 0xE183
        SheetMetalSheetMetalFeaturesLouver = 57730, // 0xE182
        SheetMetalSheetMetalFeaturesDimple = 57706, // 0xE16A
        SheetMetalSheetMetalFeaturesCloseCorner = 57711, // 0xE16F
        SheetMetalSheetMetalFeaturesLoftedFlange = 57708, // 0xE16C
        SheetMetalSheetMetalFeaturesDrawnCutout = 57703, // 0xE167
        SheetMetalSheetMetalFeaturesBead = 57734, // 0xE186
        /// <summary>
        /// 33091 is also TubingAssemblyToolsActivate, another case where one number names different
        /// commands in different enums.
        /// </summary>
        SheetMetalSheetMetalFeaturesSaveAsFlat = 33091, // 0x8143
        SheetMetalSheetMetalFeaturesFlatten = 45063, // 0xB007
        SheetMetalPatternPattern = 45010, // 0xAFD2
        SheetMetalPatternMirrorCopyFeature = 40243, // 0x9D33
        /// <summary>
        /// 45050 is also the value of SheetMetalConstructionMirrorCopyGeometry, so the two names
        /// are aliases. Comparing a value to either one matches both, a switch with case labels for
        /// both will not compile, and converting 45050 to a string may give either name.
        /// </summary>
        SheetMetalPatternMirrorCopyPart = 45050, // 0xAFFA
        SheetMetalReferencePlaneCoincidentPlane = 58111, // 0xE2FF
        SheetMetalReferencePlaneParallelPlane = 45013, // 0xAFD5
        SheetMetalReferencePlaneAngledPlane = 45014, // 0xAFD6
        SheetMetalReferencePlanePerpendicularPlane = 45015, // 0xAFD7
        SheetMetalReferencePlanePlaneNormaltoCurve = 45020, // 0xAFDC
        SheetMetalReferencePlaneShowAllReferencePlanes = 40228, // 0x9D24
        SheetMetalReferencePlaneHideAllReferencePlanes = 40229, // 0x9D25
        SheetMetalReferencePlaneShowAllReferenceAxes = 40224, // 0x9D20
        SheetMetalReferencePlaneHideAllReferenceAxes = 40225, // 0x9D21
        SheetMetalReferencePlaneCoordinateSystem = 25061, // 0x61E5
        SheetMetalReferencePlanePlaneby3Points = 45058, // 0xB002
        SheetMetalReferencePlaneCoincidentPlanebyAxis = 45012, // 0xAFD4
        SheetMetalSwitchEnvironmentsSwitchtofromPart = 45024, // 0xAFE0
        SheetMetalSketchSketch = 45026, // 0xAFE2
        SheetMetalSketchShowAllSketches = 40251, // 0x9D3B
        SheetMetalSketchHideAllSketches = 40252, // 0x9D3C
        SheetMetalConstructionExtrudedSurface = 45036, // 0xAFEC
        SheetMetalConstructionRevolvedSurface = 45037, // 0xAFED
        SheetMetalConstructionSweptSurface = 45041, // 0xAFF1
        SheetMetalConstructionLoftedSurface = 45042, // 0xAFF2
        SheetMetalConstructionOffsetSurface = 45038, // 0xAFEE
        SheetMetalConstructionStitchSurface = 45055, // 0xAFFF
        SheetMetalConstructionIntersectionCurve = 45035, // 0xAFEB
        SheetMetalConstructionIntersectionPoint = 45043, // 0xAFF3
        SheetMetalConstructionProjectCurve = 45044, // 0xAFF4
        SheetMetalConstructionKeypointCurve = 45070, // 0xB00E
        SheetMetalConstructionContourCurve = 45049, // 0xAFF9
        /// <summary>
        /// Surfaces and curves interleave rather than pair: show surfaces is 40257, show curves
        /// 40258, hide surfaces 40259 and hide curves 40260. Reference planes and axes, by
        /// contrast, put show and hide on consecutive numbers.
        /// </summary>
        SheetMetalConstructionShowAllSurfaces = 40257, // 0x9D41
        SheetMetalConstructionHideAllSurfaces = 40259, // 0x9D43
        SheetMetalConstructionShowAllCurves = 40258, // 0x9D42
        SheetMetalConstructionHideAllCurves = 40260, // 0x9D44
        SheetMetalConstructionPartCopy = 40254, // 0x9D3E
        SheetMetalConstructionBooleanFeature = 45052, // 0xAFFC
        SheetMetalConstructionCurvebyTable = 45067, // 0xB00B
        SheetMetalConstructionDropParents = 40547, // 0x9E63
        SheetMetalConstructionMakeBaseFeature = 40549, // 0x9E65
        SheetMetalConstructionBoundedSurface = 45074, // 0xB012
        SheetMetalConstructionExtendSurface = 45072, // 0xB010
        SheetMetalConstructionTrimSurface = 45073, // 0xB011
        SheetMetalConstructionDerivedCurve = 45075, // 0xB013
        SheetMetalConstructionCopySurface = 45076, // 0xB014
        SheetMetalConstructionSplitCurve = 40301, // 0x9D6D
        SheetMetalConstructionShowNonStitchedEdges = 40302, // 0x9D6E
        SheetMetalSimplifyFeaturesDeleteFaces = 58010, // 0xE29A
        SheetMetalModelDesign = 45064, // 0xB008
        SheetMetalModelFlatPattern = 45066, // 0xB00A
        SheetMetalModelSimplify = 45065, // 0xB009
        SheetMetalConstructionInterPartCopy = 40267, // 0x9D4B
        SheetMetalConstructionMirrorCopyGeometry = 45050, // 0xAFFA
        /// <summary>
        /// MidSurface reuses 45067, the value of SheetMetalConstructionCurvebyTable, so the same
        /// aliasing rules as for the 45050 pair apply here.
        /// </summary>
        SheetMetalConstructionMidSurface = 45067, // 0xB00B
        /// <summary>
        /// The last four members fall outside the earlier groups. UnitedBody and RecoveredBody, at
        /// 10855 and 10856, are the lowest values in the enum, so no range check on this enum can
        /// assume everything is 25000 or more.
        /// </summary>
        SheetMetalRipEdge = 45177, // 0xB079
        SheetMetalConvToSM = 45178, // 0xB07A
        SheetMetalConstructionUnitedBody = 10855, // 0x2A67
        SheetMetalConstructionRecoveredBody = 10856, // 0x2A68
    }
}

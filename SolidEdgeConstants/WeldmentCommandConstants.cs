/*
 * Names the integer command identifiers of the weldment environment. The file, edit, format,
 * tools, view, window and help members largely reuse the sheet metal numbers. They are followed by
 * weld-specific features, patterning, reference planes, sketches and construction visibility
 * commands. Some numbers are declared twice under different names, which C# permits, so such
 * members are aliases of one value rather than separate commands.
 */
using System.Runtime.InteropServices;
namespace SolidEdgeConstants
{
    /// <summary>
    /// The pairing of scope GUID and full name must stay the same as in every other copy of this
    /// enum. Renaming the type or namespace without it breaks type equivalence between assemblies.
    /// </summary>
    [TypeIdentifier("c467a6f5-27ed-11d2-be30-080036b4d502", "SolidEdgeConstants.WeldmentCommandConstants")]
    public enum WeldmentCommandConstants
    {
        /// <summary>
        /// Values are explicit, so members can be reordered safely. Only changing a literal changes
        /// the int a name stands for, as in FileSave 57603 declared before FileClose 57602.
        /// </summary>
        WeldmentFileNew = 57600, // 0xE100
        WeldmentFileOpen = 57601, // 0xE101
        WeldmentFileSave = 57603, // 0xE103
        WeldmentFileClose = 57602, // 0xE102
        WeldmentFilePrint = 57607, // 0xE107
        WeldmentFileSend = 40002, // 0x9C42
        WeldmentFileRoutingSlip = 40003, // 0x9C43
        WeldmentFileSaveAs = 57604, // 0xE104
        WeldmentFileSaveAll = 40008, // 0x9C48
        WeldmentFileSaveAsImage = 58000, // 0xE290
        WeldmentFileProperties = 40001, // 0x9C41
        WeldmentEditCut = 57635, // 0xE123
        WeldmentEditCopy = 57634, // 0xE122
        WeldmentEditPaste = 57637, // 0xE125
        WeldmentEditUndo = 57643, // 0xE12B
        WeldmentEditRedo = 57644, // 0xE12C
        WeldmentEditDelete = 40212, // 0x9D14
        WeldmentEditBinder = 33090, // 0x8142
        WeldmentFormatFormatView = 40215, // 0x9D17
        WeldmentFormatPartPainter = 40314, // 0x9D7A
        WeldmentFormatStyle = 25030, // 0x61C6
        WeldmentFormatWireFrame = 58110, // 0xE2FE
        WeldmentFormatShaded = 58106, // 0xE2FA
        WeldmentFormatVisibleandHiddenEdges = 58108, // 0xE2FC
        WeldmentFormatVisibleEdges = 58109, // 0xE2FD
        WeldmentFormatShadedwithVisibleEdges = 58107, // 0xE2FB
        WeldmentToolsSelectTool = 45000, // 0xAFC8
        WeldmentToolsUpdateRelationships = 40235, // 0x9D2B
        WeldmentToolsToDoList = 25055, // 0x61DF
        WeldmentToolsEdgeBar = 32899, // 0x8083
        WeldmentToolsConstruction = 45039, // 0xAFEF
        WeldmentToolsConstructionDisplay = 45040, // 0xAFF0
        WeldmentToolsAutomaticUpdate = 40238, // 0x9D2E
        WeldmentToolsUpdateAllLinks = 40236, // 0x9D2C
        WeldmentToolsMeasureDistance = 25070, // 0x61EE
        WeldmentToolsMeasureMinimumDistance = 40276, // 0x9D54
        WeldmentToolsMeasureAngle = 25071, // 0x61EF
        WeldmentToolsInquireElement = 25072, // 0x61F0
        WeldmentToolsPhysicalProperties = 25038, // 0x61CE
        WeldmentToolsVariables = 25036, // 0x61CC
        WeldmentToolsAttachProperties = 40271, // 0x9D4F
        WeldmentToolsPropertyTables = 40272, // 0x9D50
        WeldmentToolsQueryProperties = 40273, // 0x9D51
        WeldmentToolsShowProperties = 40274, // 0x9D52
        WeldmentToolsMacro = 25040, // 0x61D0
        WeldmentToolsCustomize = 40010, // 0x9C4A
        WeldmentToolsOptions = 25042, // 0x61D2
        WeldmentToolsAddInManager = 40016, // 0x9C50
        /// <summary>
        /// InterPartManager matches the sheet metal value 40277. ColorManager,
        /// MeasureNormalDistance and PropertyManager have no sheet metal counterpart here, and
        /// PropertyManager's 50005 sits apart from every other range in the enum.
        /// </summary>
        WeldmentToolsInterPartManager = 40277, // 0x9D55
        WeldmentToolsColorManager = 40313, // 0x9D79
        WeldmentToolsMeasureNormalDistance = 32881, // 0x8071
        WeldmentToolsPropertyManager = 50005, // 0xC355
        WeldmentViewZoomArea = 25049, // 0x61D9
        WeldmentViewZoom = 32820, // 0x8034
        WeldmentViewFit = 32821, // 0x8035
        WeldmentViewPan = 32818, // 0x8032
        WeldmentViewNamedViews = 25053, // 0x61DD
        WeldmentViewPerspective = 32823, // 0x8037
        WeldmentViewShade = 32824, // 0x8038
        WeldmentViewToolbars = 40009, // 0x9C49
        WeldmentViewRefreshWindow = 32876, // 0x806C
        WeldmentViewRotate = 45027, // 0xAFE3
        WeldmentViewSpinAbout = 45028, // 0xAFE4
        WeldmentViewCommonViews = 45029, // 0xAFE5
        WeldmentViewLookatFace = 45030, // 0xAFE6
        WeldmentViewAlignEdge = 45031, // 0xAFE7
        WeldmentViewPreviousView = 25046, // 0x61D6
        WeldmentViewSharpen = 58100, // 0xE2F4
        WeldmentViewClipping = 58105, // 0xE2F9
        WeldmentViewSetClippingPlanes = 58104, // 0xE2F8
        WeldmentViewBackView = 45079, // 0xB017
        WeldmentViewBottomView = 33110, // 0x8156
        WeldmentViewDimetricView = 45078, // 0xB016
        WeldmentViewFrontView = 32811, // 0x802B
        WeldmentViewISOView = 32810, // 0x802A
        WeldmentViewLeftView = 33109, // 0x8155
        WeldmentViewRightView = 32812, // 0x802C
        WeldmentViewTopView = 32813, // 0x802D
        /// <summary>
        /// This carries 45077, the value the sheet metal enum gives its PartViewTrimetricView
        /// member.
        /// </summary>
        WeldmentViewTrimetricView = 45077, // 0xB015
        WeldmentViewRotatePositiveY = 32815, // 0x802F
        WeldmentViewRotateNegativeY = 32826, // 0x803A
        WeldmentViewRotatePositiveX = 32814, // 0x802E
        WeldmentViewRotateNegativeX = 32825, // 0x8039
        WeldmentViewRotatePositiveZ = 32816, // 0x8030
        WeldmentViewRotateNegativeZ = 32827, // 0x803B
        WeldmentWindowNewWindow = 57648, // 0xE130
        WeldmentWindowArrange = 40004, // 0x9C44
        WeldmentHelpHelp = 57669, // 0xE145
        WeldmentHelpSolidEdgeHelp = 57666, // 0xE142
        WeldmentHelpSolidEdgeWelcome = 40017, // 0x9C51
        WeldmentHelpWhatsNew = 40253, // 0x9D3D
        WeldmentHelpHelpforAutoCADUsers = 40250, // 0x9D3A
        WeldmentHelpTutorials = 40218, // 0x9D1A
        WeldmentHelpProgrammingwithSolidEdge = 40232, // 0x9D28
        WeldmentHelpTipoftheDay = 25062, // 0x61E6
        WeldmentHelpSolidEdgeontheWeb = 40500, // 0x9E34
        WeldmentHelpAboutSolidEdge = 25065, // 0x61E9
        /// <summary>
        /// FilletWeld, SaveSelectedModel, LabelWeld and StitchWeld use 57655, 57657, 57658 and
        /// 57660. These are close to, but separate from, the sheet metal feature block that starts
        /// at 57700.
        /// </summary>
        WeldmentWeldmentFeaturesFilletWeld = 57655, // 0xE137
        /// <summary>
        /// Cutout 45060, Hole 45061 and RevolvedCutout 45062 differ from the sheet metal Cutout
        /// 45001 and Hole 45003. Protrusion 45002 and RevolvedProtrusion 45018 match the simplify
        /// enum.
        /// </summary>
        WeldmentWeldmentFeaturesCutout = 45060, // 0xB004
        WeldmentWeldmentFeaturesRevolvedCutout = 45062, // 0xB006
        WeldmentWeldmentFeaturesProtrusion = 45002, // 0xAFCA
        WeldmentWeldmentFeaturesHole = 45061, // 0xB005
        WeldmentWeldmentFeaturesRevolvedProtrusion = 45018, // 0xAFDA
        WeldmentWeldmentFeaturesRound = 45008, // 0xAFD0
        WeldmentWeldmentFeaturesChamfer = 45009, // 0xAFD1
        WeldmentWeldmentFeaturesSweptProtrusion = 45019, // 0xAFDB
        WeldmentWeldmentFeaturesLabelWeld = 57658, // 0xE13A
        WeldmentWeldmentFeaturesSaveSelectedModel = 57657, // 0xE139
        WeldmentWeldmentFeaturesPattern = 45010, // 0xAFD2
        WeldmentWeldmentFeaturesMirrorCopyFeature = 40243, // 0x9D33
        WeldmentWeldmentFeaturesWeldment = 40280, // 0x9D58
        WeldmentWeldmentFeaturesStitchWeld = 57660, // 0xE13C
        /// <summary>
        /// WeldmentWeldmentFeaturesPattern and this member are both 45010, and the two
        /// MirrorCopyFeature members are both 40243. Equality tests treat each pair as one value, a
        /// switch with case labels for both names of a pair will not compile, and converting 45010
        /// or 40243 back to a name may return either.
        /// </summary>
        WeldmentPatternPattern = 45010, // 0xAFD2
        WeldmentPatternMirrorCopyFeature = 40243, // 0x9D33
        /// <summary>
        /// CoincidentPlane is 58111 here and CoincidentPlanebyAxis is 45012. The tubing enum gives
        /// its CoincidentPlane member 45012, so reference plane names do not carry their numbers
        /// between enums.
        /// </summary>
        WeldmentReferencePlaneCoincidentPlane = 58111, // 0xE2FF
        WeldmentReferencePlaneParallelPlane = 45013, // 0xAFD5
        WeldmentReferencePlaneAngledPlane = 45014, // 0xAFD6
        WeldmentReferencePlanePerpendicularPlane = 45015, // 0xAFD7
        WeldmentReferencePlanePlaneNormaltoCurve = 45020, // 0xAFDC
        WeldmentReferencePlaneShowAllReferencePlanes = 40228, // 0x9D24
        WeldmentReferencePlaneHideAllReferencePlanes = 40229, // 0x9D25
        WeldmentReferencePlaneShowAllReferenceAxes = 40224, // 0x9D20
        WeldmentReferencePlaneHideAllReferenceAxes = 40225, // 0x9D21
        WeldmentReferencePlaneCoordinateSystem = 25061, // 0x61E5
        WeldmentReferencePlanePlaneby3Points = 45058, // 0xB002
        WeldmentReferencePlaneCoincidentPlanebyAxis = 45012, // 0xAFD4
        WeldmentSketchSketch = 45026, // 0xAFE2
        WeldmentSketchShowAllSketches = 40251, // 0x9D3B
        WeldmentSketchHideAllSketches = 40252, // 0x9D3C
        /// <summary>
        /// These visibility members and InterPartCopy 40267 reuse the sheet metal numbers,
        /// including the interleaved order of show surfaces, show curves, hide surfaces, hide
        /// curves.
        /// </summary>
        WeldmentConstructionShowAllSurfaces = 40257, // 0x9D41
        WeldmentConstructionHideAllSurfaces = 40259, // 0x9D43
        WeldmentConstructionShowAllCurves = 40258, // 0x9D42
        WeldmentConstructionHideAllCurves = 40260, // 0x9D44
        WeldmentConstructionInterPartCopy = 40267, // 0x9D4B
    }
}

using System.Runtime.InteropServices;
namespace SolidEdgeConstants
{
    /// <summary>
    /// Tubing IDs follow the same assembly-style numbering as studio. The view and format members
    /// here carry the same values as studio's.
    /// </summary>
    [TypeIdentifier("c467a6f5-27ed-11d2-be30-080036b4d502", "SolidEdgeConstants.TubingCommandConstants")]
    public enum TubingCommandConstants
    {
        TubingFileSave = 57603, // 0xE103
        TubingFileClose = 57602, // 0xE102
        /// <summary>
        /// Print is 33064, as in studio.
        /// </summary>
        TubingFilePrint = 33064, // 0x8128
        TubingFileSendMail = 40002, // 0x9C42
        TubingFileAddEditRoutingSlip = 40003, // 0x9C43
        TubingFileSaveAs = 57604, // 0xE104
        TubingFileSaveAll = 40008, // 0x9C48
        TubingFileSaveAsImage = 58000, // 0xE290
        TubingFileFileProperties = 40001, // 0x9C41
        TubingFileExit = 57665, // 0xE141
        TubingAssemblyToolsSelect = 45000, // 0xAFC8
        TubingAssemblyToolsEdgeBar = 32899, // 0x8083
        TubingAssemblyToolsDisplayConfigurations = 32826, // 0x803A
        TubingAssemblyToolsToDoList = 65059, // 0xFE23
        TubingAssemblyToolsShow = 33093, // 0x8145
        TubingAssemblyToolsHide = 33094, // 0x8146
        TubingAssemblyToolsShowOnly = 33085, // 0x813D
        TubingAssemblyToolsShowAll = 33071, // 0x812F
        TubingAssemblyToolsHideAll = 33072, // 0x8130
        /// <summary>
        /// Activate (33091) and Inactivate (33092) collide numerically with sheet metal's
        /// SaveAsFlat and the next ID.
        /// </summary>
        TubingAssemblyToolsActivate = 33091, // 0x8143
        TubingAssemblyToolsInactivate = 33092, // 0x8144
        TubingAssemblyToolsUnloadHiddenParts = 33086, // 0x813E
        TubingAssemblyToolsCutawayView = 33101, // 0x814D
        /// <summary>
        /// Update, AutomaticUpdate and UpdateAllLinks use the 3306x block here. The part-style
        /// enums use 40235, 40238 and 40236 instead.
        /// </summary>
        TubingAssemblyToolsUpdateRelationships = 33067, // 0x812B
        TubingAssemblyToolsAutomaticUpdate = 33066, // 0x812A
        TubingAssemblyToolsUpdateAllLinks = 33068, // 0x812C
        TubingAssemblyToolsCheckInterference = 25039, // 0x61CF
        TubingAssemblyToolsAllPartsSameColor = 33065, // 0x8129
        TubingAssemblyToolsReports = 25043, // 0x61D3
        TubingAssemblyToolsMeasureDistance = 25070, // 0x61EE
        TubingAssemblyToolsMeasureMinimumDistance = 40276, // 0x9D54
        TubingAssemblyToolsMeasureAngle = 25071, // 0x61EF
        TubingAssemblyToolsInquireElement = 25072, // 0x61F0
        TubingAssemblyToolsPhysicalProperties = 25038, // 0x61CE
        TubingAssemblyToolsVariables = 25036, // 0x61CC
        TubingAssemblyToolsMacro = 25040, // 0x61D0
        TubingAssemblyToolsCustomize = 40010, // 0x9C4A
        TubingAssemblyToolsOptions = 25042, // 0x61D2
        TubingAssemblyToolsHideAllReferencePlanes = 40018, // 0x9C52
        TubingAssemblyToolsAddInManager = 40016, // 0x9C50
        TubingAssemblyToolsSketch = 33054, // 0x811E
        TubingViewNamedViews = 25053, // 0x61DD
        TubingViewZoomArea = 33049, // 0x8119
        TubingViewZoom = 32820, // 0x8034
        TubingViewFit = 33022, // 0x80FE
        TubingViewPan = 33003, // 0x80EB
        TubingViewPerspective = 32828, // 0x803C
        TubingViewShade = 32825, // 0x8039
        TubingViewToolbars = 40009, // 0x9C49
        TubingViewRefreshWindow = 32876, // 0x806C
        TubingViewRotate = 45027, // 0xAFE3
        TubingViewSpinAbout = 45028, // 0xAFE4
        TubingViewCommonViews = 45029, // 0xAFE5
        TubingViewLookatFace = 45030, // 0xAFE6
        TubingViewAlignEdge = 45031, // 0xAFE7
        TubingViewPreviousView = 25046, // 0x61D6
        TubingViewHidePreviousLevel = 33061, // 0x8125
        TubingViewBottomView = 33110, // 0x8156
        TubingViewFrontView = 32811, // 0x802B
        TubingViewISOView = 32810, // 0x802A
        TubingViewLeftView = 33109, // 0x8155
        TubingViewRightView = 32812, // 0x802C
        TubingViewTopView = 32813, // 0x802D
        TubingViewRotatePositiveY = 32815, // 0x802F
        TubingViewRotateNegativeY = 32822, // 0x8036
        TubingViewRotatePositiveX = 32814, // 0x802E
        TubingViewRotateNegativeX = 32821, // 0x8035
        TubingViewRotatePositiveZ = 32816, // 0x8030
        TubingViewZoomIn = 33077, // 0x8135
        TubingViewZoomOut = 33078, // 0x8136
        TubingViewRotateNegativeZ = 32823, // 0x8037
        TubingFormatView = 33056, // 0x8120
        TubingFormatFaces = 33057, // 0x8121
        TubingFormatStyles = 33058, // 0x8122
        TubingWindowNewWindow = 57648, // 0xE130
        TubingWindowArrange = 40004, // 0x9C44
        TubingHelpHelp = 57669, // 0xE145
        TubingHelpSolidEdgeHelp = 57666, // 0xE142
        TubingHelpSolidEdgeWelcome = 40017, // 0x9C51
        TubingHelpWhatsNew = 40253, // 0x9D3D
        TubingHelpHelpforAutoCADUsers = 40250, // 0x9D3A
        TubingHelpTutorials = 40218, // 0x9D1A
        TubingHelpProgrammingwithSolidEdge = 40232, // 0x9D28
        TubingHelpTipoftheDay = 25062, // 0x61E6
        TubingHelpSolidEdgeontheWeb = 40500, // 0x9E34
        TubingHelpAboutSolidEdge = 25065, // 0x61E9
        TubingXpresRoutePathXpres = 33111, // 0x8157
        /// <summary>
        /// The XpresRoute IDs are mostly in the 0xFE block. PathXpres (33111), BendTable (33107)
        /// and RelationshipHandles (10210) fall outside it.
        /// </summary>
        TubingXpresRouteLineSegment = 65074, // 0xFE32
        TubingXpresRouteArcSegment = 65087, // 0xFE3F
        TubingXpresRouteMoveSegment = 65084, // 0xFE3C
        TubingXpresRouteSplitSegment = 65088, // 0xFE40
        TubingXpresRouteSmartDimension = 65092, // 0xFE44
        TubingXpresRouteAxisDimension = 65076, // 0xFE34
        /// <summary>
        /// Angle is 65518, apart from the 650xx run of its neighbours.
        /// </summary>
        TubingXpresRouteAngle = 65518, // 0xFFEE
        TubingXpresRouteCoaxial = 65077, // 0xFE35
        TubingXpresRouteConnect = 65078, // 0xFE36
        TubingXpresRouteParallel = 65079, // 0xFE37
        TubingXpresRouteTangent = 65089, // 0xFE41
        TubingXpresRouteTube = 65080, // 0xFE38
        TubingXpresRouteShowPath = 65081, // 0xFE39
        TubingXpresRouteHidePath = 65082, // 0xFE3A
        TubingXpresRouteBendTable = 33107, // 0x8153
        TubingXpresRouteRelationshipHandles = 10210, // 0x27E2
        /// <summary>
        /// CoincidentPlane here is 45012, which the part-style enums call CoincidentPlanebyAxis.
        /// </summary>
        TubingReferencePlanesCoincidentPlane = 45012, // 0xAFD4
        TubingReferencePlanesParallelPlane = 45013, // 0xAFD5
        TubingReferencePlanesAngledPlane = 45014, // 0xAFD6
        TubingReferencePlanesCoordinateSystem = 25061, // 0x61E5
    }
}

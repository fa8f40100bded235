/*
 * Names the integer command identifiers of the simplify environment. It is a smaller set than the
 * sheet metal and weldment enums: it has print but no new, open, save or close members. Its edit,
 * format, tools, view, window, help and reference plane members carry the same numbers as the
 * members with the same suffix in SheetMetalCommandConstants. Its feature members add protrusion,
 * revolved protrusion and cutout commands, plus face and region deletion.
 */
using System.Runtime.InteropServices;
namespace SolidEdgeConstants
{
    /// <summary>
    /// The scope GUID is the same as on the other command enums here, and only the name part
    /// differs. That name must stay equal to the identifier used by every other copy of this type
    /// for type equivalence to hold.
    /// </summary>
    [TypeIdentifier("c467a6f5-27ed-11d2-be30-080036b4d502", "SolidEdgeConstants.SimplifyCommandConstants")]
    public enum SimplifyCommandConstants
    {
        /// <summary>
        /// Print is 57607 here, as in the sheet metal and weldment enums. The studio and tubing
        /// enums use 33064 for their print members.
        /// </summary>
        SimplifyFilePrint = 57607, // 0xE107
        SimplifyEditCut = 57635, // 0xE123
        SimplifyEditCopy = 57634, // 0xE122
        SimplifyEditPaste = 57637, // 0xE125
        SimplifyEditUndo = 57643, // 0xE12B
        SimplifyEditRedo = 57644, // 0xE12C
        SimplifyEditDelete = 40212, // 0x9D14
        SimplifyFormatFormatView = 40215, // 0x9D17
        SimplifyFormatStyle = 25030, // 0x61C6
        SimplifyToolsSelectTool = 45000, // 0xAFC8
        SimplifyToolsUpdateRelationships = 40235, // 0x9D2B
        SimplifyToolsToDoList = 25055, // 0x61DF
        SimplifyToolsEdgeBar = 32899, // 0x8083
        SimplifyToolsConstructionDisplay = 45040, // 0xAFF0
        SimplifyToolsAutomaticUpdate = 40238, // 0x9D2E
        SimplifyToolsUpdateAllLinks = 40236, // 0x9D2C
        SimplifyToolsMeasureDistance = 25070, // 0x61EE
        SimplifyToolsMeasureMinimumDistance = 40276, // 0x9D54
        SimplifyToolsMeasureAngle = 25071, // 0x61EF
        SimplifyToolsInquireElement = 25072, // 0x61F0
        SimplifyToolsVariables = 25036, // 0x61CC
        SimplifyToolsMacro = 25040, // 0x61D0
        SimplifyToolsCustomize = 40010, // 0x9C4A
        SimplifyToolsOptions = 25042, // 0x61D2
        SimplifyToolsAddInManager = 40016, // 0x9C50
        SimplifyViewZoomArea = 25049, // 0x61D9
        SimplifyViewZoom = 32820, // 0x8034
        SimplifyViewFit = 32821, // 0x8035
        SimplifyViewPan = 32818, // 0x8032
        SimplifyViewNamedViews = 25053, // 0x61DD
        SimplifyViewPerspective = 32823, // 0x8037
        SimplifyViewShade = 32824, // 0x8038
        SimplifyViewToolbars = 40009, // 0x9C49
        SimplifyViewRefreshWindow = 32876, // 0x806C
        SimplifyViewRotate = 45027, // 0xAFE3
        SimplifyViewSpinAbout = 45028, // 0xAFE4
        SimplifyViewCommonViews = 45029, // 0xAFE5
        SimplifyViewLookatFace = 45030, // 0xAFE6
        SimplifyViewAlignEdge = 45031, // 0xAFE7
        SimplifyViewPreviousView = 25046, // 0x61D6
        SimplifyViewBottomView = 33110, // 0x8156
        SimplifyViewFrontView = 32811, // 0x802B
        SimplifyViewISOView = 32810, // 0x802A
        SimplifyViewLeftView = 33109, // 0x8155
        SimplifyViewRightView = 32812, // 0x802C
        SimplifyViewTopView = 32813, // 0x802D
        /// <summary>
        /// The negative rotations here are 32826 for Y, 32825 for X and 32827 for Z. The studio and
        /// tubing enums use 32822, 32821 and 32823 for the same names, so rotation ids are not
        /// shared across all environments.
        /// </summary>
        SimplifyViewRotatePositiveY = 32815, // 0x802F
        SimplifyViewRotateNegativeY = 32826, // 0x803A
        SimplifyViewRotatePositiveX = 32814, // 0x802E
        SimplifyViewRotateNegativeX = 32825, // 0x8039
        SimplifyViewRotatePositiveZ = 32816, // 0x8030
        SimplifyViewRotateNegativeZ = 32827, // 0x803B
        SimplifyWindowNewWindow = 57648, // 0xE130
        SimplifyWindowArrange = 40004, // 0x9C44
        SimplifyHelpHelp = 57669, // 0xE145
        SimplifyHelpSolidEdgeHelp = 57666, // 0xE142
        SimplifyHelpSolidEdgeWelcome = 40017, // 0x9C51
        SimplifyHelpWhatsNew = 40253, // 0x9D3D
        SimplifyHelpHelpforAutoCADUsers = 40250, // 0x9D3A
        SimplifyHelpTutorials = 40218, // 0x9D1A
        SimplifyHelpProgrammingwithSolidEdge = 40232, // 0x9D28
        SimplifyHelpTipoftheDay = 25062, // 0x61E6
        SimplifyHelpSolidEdgeontheWeb = 40500, // 0x9E34
        SimplifyHelpAboutSolidEdge = 25065, // 0x61E9
        /// <summary>
        /// Protrusion 45002 and Cutout 45001 match WeldmentWeldmentFeaturesProtrusion and
        /// SheetMetalSheetMetalFeaturesCutout. The weldment cutout, however, is 45060, so a feature
        /// name alone does not fix its number across environments.
        /// </summary>
        SimplifySimplifyFeaturesProtrusion = 45002, // 0xAFCA
        SimplifySimplifyFeaturesRevolvedProtrusion = 45018, // 0xAFDA
        SimplifySimplifyFeaturesCutout = 45001, // 0xAFC9
        SimplifySimplifyFeaturesRevolvedCutout = 45017, // 0xAFD9
        /// <summary>
        /// DeleteFace and DeleteRegion sit in the 65xxx range. 65059 is also
        /// TubingAssemblyToolsToDoList, and the sheet metal face deletion member is 58010 instead,
        /// so these values must be read against this enum.
        /// </summary>
        SimplifySimplifyFeaturesDeleteFace = 65054, // 0xFE1E
        SimplifySimplifyFeaturesDeleteRegion = 65059, // 0xFE23
        SimplifyReferencePlaneCoincidentPlane = 58111, // 0xE2FF
        SimplifyReferencePlaneCoincidentPlanebyAxis = 45012, // 0xAFD4
        SimplifyReferencePlaneParallelPlane = 45013, // 0xAFD5
        SimplifyReferencePlaneAngledPlane = 45014, // 0xAFD6
        SimplifyReferencePlanePerpendicularPlane = 45015, // 0xAFD7
        SimplifyReferencePlanePlaneNormaltoCurve = 45020, // 0xAFDC
        SimplifyReferencePlaneShowAllReferencePlanes = 40228, // 0x9D24
        SimplifyReferencePlaneHideAllReferencePlanes = 40229, // 0x9D25
        SimplifyReferencePlaneShowAllReferenceAxes = 40224, // 0x9D20
        SimplifyReferencePlaneHideAllReferenceAxes = 40225, // 0x9D21
        SimplifyReferencePlaneCoordinateSystem = 25061, // 0x61E5
        SimplifyReferencePlanePlaneby3Points = 45058, // 0xB002
    }
}

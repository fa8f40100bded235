using System.Runtime.InteropServices;
namespace SolidEdgeConstants
{
    /// <summary>
    /// Studio IDs follow the assembly-style numbering, which differs from the part-style
    /// environments for Print, Fit, Pan and the rotate commands.
    /// </summary>
    [TypeIdentifier("c467a6f5-27ed-11d2-be30-080036b4d502", "SolidEdgeConstants.StudioCommandConstants")]
    public enum StudioCommandConstants
    {
        /// <summary>
        /// Print is 33064 here, not the 57607 used by sheet metal, simplify and weldment.
        /// </summary>
        StudioFilePrint = 33064, // 0x8128
        StudioFileSaveAsImage = 58000, // 0xE290
        StudioFileSaveAsMovie = 40262, // 0x9D46
        StudioAssemblyToolsSelect = 45000, // 0xAFC8
        StudioAssemblyToolsEdgeBar = 32899, // 0x8083
        StudioAssemblyToolsTimelineandPlayback = 33097, // 0x8149
        StudioAssemblyToolsAllPartsSameColor = 33065, // 0x8129
        /// <summary>
        /// 32826 means DisplayConfigurations here but RotateNegativeY in the part-style enums.
        /// </summary>
        StudioAssemblyToolsDisplayConfigurations = 32826, // 0x803A
        StudioAssemblyToolsAddInManager = 40016, // 0x9C50
        StudioAssemblyToolsMacro = 25040, // 0x61D0
        StudioAssemblyToolsCustomize = 40010, // 0x9C4A
        StudioAssemblyToolsOptions = 25042, // 0x61D2
        StudioAssemblyToolsCutawayView = 33101, // 0x814D
        StudioViewNamedViews = 25053, // 0x61DD
        StudioViewZoomArea = 33049, // 0x8119
        StudioViewZoom = 32820, // 0x8034
        StudioViewFit = 33022, // 0x80FE
        StudioViewPan = 33003, // 0x80EB
        StudioViewPerspective = 32828, // 0x803C
        StudioViewShade = 32825, // 0x8039
        StudioViewToolbars = 40009, // 0x9C49
        StudioViewRefreshWindow = 32876, // 0x806C
        StudioViewRotate = 45027, // 0xAFE3
        StudioViewSpinAbout = 45028, // 0xAFE4
        StudioViewCommonViews = 45029, // 0xAFE5
        StudioViewLookatFace = 45030, // 0xAFE6
        StudioViewAlignEdge = 45031, // 0xAFE7
        StudioViewPreviousView = 25046, // 0x61D6
        StudioViewHidePreviousLevel = 33061, // 0x8125
        StudioViewBottomView = 33110, // 0x8156
        StudioViewFrontView = 32811, // 0x802B
        StudioViewISOView = 32810, // 0x802A
        StudioViewLeftView = 33109, // 0x8155
        StudioViewRightView = 32812, // 0x802C
        StudioViewTopView = 32813, // 0x802D
        StudioViewRotatePositiveY = 32815, // 0x802F
        /// <summary>
        /// The rotate and zoom IDs here match the tubing enum exactly, for example 32822 for
        /// RotateNegativeY and 32823 for RotateNegativeZ.
        /// </summary>
        StudioViewRotateNegativeY = 32822, // 0x8036
        StudioViewRotatePositiveX = 32814, // 0x802E
        StudioViewRotateNegativeX = 32821, // 0x8035
        StudioViewRotatePositiveZ = 32816, // 0x8030
        StudioViewZoomIn = 33077, // 0x8135
        StudioViewZoomOut = 33078, // 0x8136
        StudioViewRotateNegativeZ = 32823, // 0x8037
        StudioFormatRenderSetup = 40275, // 0x9D53
        StudioFormatRenderScene = 40265, // 0x9D49
        StudioFormatRenderArea = 40264, // 0x9D48
        StudioFormatView = 33056, // 0x8120
        StudioFormatFaces = 33057, // 0x8121
        StudioFormatStyles = 33058, // 0x8122
        StudioWindowNewWindow = 57648, // 0xE130
        StudioWindowArrange = 40004, // 0x9C44
        StudioHelpHelp = 57669, // 0xE145
        StudioHelpSolidEdgeHelp = 57666, // 0xE142
        StudioHelpSolidEdgeWelcome = 40017, // 0x9C51
        StudioHelpWhatsNew = 40253, // 0x9D3D
        StudioHelpHelpforAutoCADUsers = 40250, // 0x9D3A
        StudioHelpTutorials = 40218, // 0x9D1A
        StudioHelpProgrammingwithSolidEdge = 40232, // 0x9D28
        StudioHelpTipoftheDay = 25062, // 0x61E6
        StudioHelpSolidEdgeontheWeb = 40500, // 0x9E34
        StudioHelpAboutSolidEdge = 25065, // 0x61E9
        /// <summary>
        /// 40273 also means QueryProperties in the sheet metal and weldment enums.
        /// </summary>
        StudioAnimateFlightPathWizard = 40273, // 0x9D51
        StudioAnimateAddFrames = 33098, // 0x814A
        StudioAnimateRemoveFrames = 33099, // 0x814B
    }
}

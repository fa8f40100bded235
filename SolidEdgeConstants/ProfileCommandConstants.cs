namespace SolidEdgeConstants {
	[global::System.Runtime.InteropServices.TypeIdentifierAttribute("c467a6f5-27ed-11d2-be30-080036b4d502", "SolidEdgeConstants.ProfileCommandConstants")]
	public enum ProfileCommandConstants {
		
		ProfileFileSaveAsImage = 58000,
		
		ProfileFilePrint = 57607,
		
		ProfileFileProperties = 10146,
		
		ProfileEditCut = 57635,
		
		ProfileEditCopy = 57634,
		
		ProfileEditPaste = 57637,
		
		ProfileEditUndo = 57643,
		
		ProfileEditRedo = 57644,
		
		ProfileEditProperties = 57645,
		
		ProfileEditUndoAll = 25060,
		
		ProfileEditDelete = 10100,
		
		ProfileEditSelectAll = 40023,
		
		ProfileViewZoomArea = 10201,
		
		ProfileViewZoom = 10194,
		
		ProfileViewFit = 10202,
		
		ProfileViewPan = 12041,
		
		ProfileViewNamedViews = 57894,
		
		ProfileViewPerspective = 57896,
		
		ProfileViewRotate = 45027,
		
		ProfileViewSpinAbout = 45028,
		
		ProfileViewCommonViews = 45029,
		
		ProfileViewLookatFace = 45030,
		
		ProfileViewAlignEdge = 45031,
		
		ProfileViewPreviousView = 25046,
		
		ProfileViewShade = 57895,
		
		ProfileViewToolbars = 40009,
		
		ProfileViewRefreshWindow = 32876,
		
		ProfileFormatFormatView = 40027,
		
		ProfileFormatStyle = 40038,
		
		ProfileToolsSelectTool = 45000,
		
		ProfileToolsSketchPoint = 10502,
		
		ProfileToolsPartEdgeLocate = 40051,
		
		ProfileToolsActivatePart = 10519,
		
		ProfileToolsShowLinks = 25052,
		
		ProfileToolsConstructionDisplay = 45040,
		
		ProfileToolsTextProfile = 25058,
		
		ProfileToolsVariables = 40043,
		
		ProfileToolsUpdateSketch = 25051,
		
		ProfileToolsShowOnly = 25056,
		
		ProfileToolsShowAll = 25055,
		
		ProfileToolsAttachDimension = 10950,
		
		ProfileToolsRelationshipAssistant = 25057,
		
		ProfileToolsMeasureDistance = 10921,
		
		ProfileToolsMeasureArea = 10922,
		
		ProfileToolsMeasureTotalLength = 25059,
		
		ProfileToolsAreaProperties = 10515,
		
		ProfileToolsAlignmentIndicator = 11302,
		
		ProfileToolsRelationshipHandles = 10210,
		
		ProfileToolsIntelliSketch = 10507,
		
		ProfileToolsMacro = 40049,
		
		ProfileToolsCustomize = 40010,
		
		ProfileToolsOptions = 25034,
		
		ProfileToolsAddInManager = 40016,
		
		ProfileToolsConstruction = 57900,
		
		ProfileToolsAutomaticallyRepositionTarget = 11300,
		
		ProfileToolsRepositionTarget = 11301,
		
		ProfileToolsSketchPointLockX = 11303,
		
		ProfileToolsSketchPointOnOff = 11304,
		
		ProfileToolsSketchPointLockY = 11305,
		
		ProfileWindowNewWindow = 57648,
		
		ProfileWindowArrangeAllWindows = 57651,
		
		ProfileDrawingLine = 25010,
		
		ProfileDrawingTangentArc = 25016,
		
		ProfileDrawingArcby3Points = 25017,
		
		ProfileDrawingArcbyCenter = 25018,
		
		ProfileDrawingLineArcContinuous = 11089,
		
		ProfileDrawingCirclebyCenter = 25011,
		
		ProfileDrawingCircleby3Points = 25012,
		
		ProfileDrawingTangentCircle = 25013,
		
		ProfileDrawingEllipsebyCenter = 25015,
		
		ProfileDrawingEllipseby3Points = 25014,
		
		ProfileDrawingRectangle = 25022,
		
		ProfileDrawingCurve = 25021,
		
		ProfileDrawingPoint = 10911,
		
		ProfileDrawingFreesketch = 10913,
		
		ProfileDrawingFreeform = 10912,
		
		ProfileDrawingHoleCircle = 25024,
		
		ProfileDrawingInclude = 50011,
		
		ProfileDrawingAxisofRevolution = 25003,
		
		ProfileDrawingOffset = 50012,
		
		ProfileDrawingSymmetricOffset = 45050,
		
		ProfileDimensionSmartDimension = 10914,
		
		ProfileDimensionDistanceBetween = 10917,
		
		ProfileDimensionAngleBetween = 10918,
		
		ProfileDimensionCoordinateDimension = 10915,
		
		ProfileDimensionSymmetricDiameter = 10919,
		
		ProfileDimensionDimensionAxis = 10916,
		
		ProfileTrimFillet = 10923,
		
		ProfileTrimChamfer = 10924,
		
		ProfileTrimExtendtoNext = 10959,
		
		ProfileTrimTrim = 10956,
		
		ProfileTrimTrimCorner = 10957,
		
		ProfileTrimMove = 10930,
		
		ProfileTrimRotate = 10929,
		
		ProfileTrimMirror = 10931,
		
		ProfileTrimScale = 10933,
		
		ProfileHelpHelp = 57669,
		
		ProfileHelpSolidEdgeHelp = 57666,
		
		ProfileHelpSolidEdgeWelcome = 40017,
		
		ProfileHelpWhatsNew = 40253,
		
		ProfileHelpHelpforAutoCADUsers = 40250,
		
		ProfileHelpTutorials = 40218,
		
		ProfileHelpProgrammingwithSolidEdge = 40232,
		
		ProfileHelpTipoftheDay = 25062,
		
		ProfileHelpSolidEdgeontheWeb = 40500,
		
		ProfileHelpAboutSolidEdge = 25065,
		
		ProfileReferencePlaneShowAllReferencePlanes = 40228,
		
		ProfileReferencePlaneHideAllReferencePlanes = 40229,
		
		ProfilePatternRectangularPattern = 10927,
		
		ProfilePatternCircularPattern = 10928,
		
		Profile3DAnnotationLeader = 32855,
		
		Profile3DAnnotationBalloon = 32856,
		
		Profile3DAnnotationCallout = 32854,
		
		Profile3DAnnotationSurfaceTextureSymbol = 32857,
		
		Profile3DAnnotationWeldSymbol = 32858,
		
		Profile3DAnnotationEdgeCondition = 32873,
		
		Profile3DAnnotationFeatureControlFrame = 33102,
		
		Profile3DAnnotationDatumFrame = 33103,
		
		Profile3DAnnotationDatumTarget = 33104,
		
		ProfileRelationshipsConnect = 10940,
		
		ProfileRelationshipsHorizontalVertical = 10941,
		
		ProfileRelationshipsParallelRelationship = 10939,
		
		ProfileRelationshipsPerpendicular = 10942,
		
		ProfileRelationshipsTangent = 10943,
		
		ProfileRelationshipsCollinear = 10946,
		
		ProfileRelationshipsConcentric = 10947,
		
		ProfileRelationshipsSymmetricRelationship = 10945,
		
		ProfileRelationshipsEqual = 10944,
		
		ProfileRelationshipsSetSymmetryAxis = 10949,
	}
	
	[global::System.Runtime.InteropServices.TypeIdentifierAttribute("c467a6f5-27ed-11d2-be30-080036b4d502", "SolidEdgeConstants.ProfileHoleCommandConstants")]
	public enum ProfileHoleCommandConstants {
		
		ProfileHoleFileSaveAsImage = 58000,
		
		ProfileHoleFilePrint = 57607,
		
		ProfileHoleFileProperties = 10146,
		
		ProfileHoleEditCut = 57635,
		
		ProfileHoleEditCopy = 57634,
		
		ProfileHoleEditPaste = 57637,
		
		ProfileHoleEditUndo = 57643,
		
		ProfileHoleEditRedo = 57644,
		
		ProfileHoleEditProperties = 57645,
		
		ProfileHoleEditUndoAll = 25060,
		
		ProfileHoleEditDelete = 10100,
		
		ProfileHoleEditSelectAll = 40023,
		
		ProfileHoleViewZoomArea = 10201,
		
		ProfileHoleViewZoom = 10194,
		
		ProfileHoleViewFit = 10202,
		
		ProfileHoleViewPan = 12041,
		
		ProfileHoleViewNamedViews = 57894,
		
		ProfileHoleViewPerspective = 57896,
		
		ProfileHoleViewRotate = 45027,
		
		ProfileHoleViewSpinAbout = 45028,
		
		ProfileHoleViewCommonViews = 45029,
		
		ProfileHoleViewLookatFace = 45030,
		
		ProfileHoleViewAlignEdge = 45031,
		
		ProfileHoleViewPreviousView = 25046,
		
		ProfileHoleViewShade = 57895,
		
		ProfileHoleViewToolbars = 40009,
		
		ProfileHoleViewRefreshWindow = 32876,
		
		ProfileHoleFormatFormatView = 40027,
		
		ProfileHoleFormatStyle = 40038,
		
		ProfileHoleToolsSelectTool = 45000,
		
		ProfileHoleToolsSketchPoint = 10502,
		
		ProfileHoleToolsPartEdgeLocate = 40051,
		
		ProfileHoleToolsActivatePart = 10519,
		
		ProfileHoleToolsShowLinks = 25052,
		
		ProfileHoleToolsConstructionDisplay = 45040,
		
		ProfileHoleToolsTextProfile = 25058,
		
		ProfileHoleToolsVariables = 40043,
		
		ProfileHoleToolsUpdateSketch = 25051,
		
		ProfileHoleToolsShowOnly = 25056,
		
		ProfileHoleToolsShowAll = 25055,
		
		ProfileHoleToolsAttachDimension = 10950,
		
		ProfileHoleToolsRelationshipAssistant = 25057,
		
		ProfileHoleToolsMeasureDistance = 10921,
		
		ProfileHoleToolsMeasureArea = 10922,
		
		ProfileHoleToolsMeasureTotalLength = 25059,
		
		ProfileHoleToolsAreaProperties = 10515,
		
		ProfileHoleToolsAlignmentIndicator = 11302,
		
		ProfileHoleToolsRelationshipHandles = 10210,
		
		ProfileHoleToolsIntelliSketch = 10507,
		
		ProfileHoleToolsMacro = 40049,
		
		ProfileHoleToolsCustomize = 40010,
		
		ProfileHoleToolsOptions = 25034,
		
		ProfileHoleToolsAddInManager = 40016,
		
		ProfileHoleToolsConstruction = 57900,
		
		ProfileHoleToolsAutomaticallyRepositionTarget = 11300,
		
		ProfileHoleToolsRepositionTarget = 11301,
		
		ProfileHoleToolsSketchPointLockX = 11303,
		
		ProfileHoleToolsSketchPointOnOff = 11304,
		
		ProfileHoleToolsSketchPointLockY = 11305,
		
		ProfileHoleWindowNewWindow = 57648,
		
		ProfileHoleWindowArrangeAllWindows = 57651,
		
		ProfileHoleDrawingLine = 25010,
		
		ProfileHoleDrawingTangentArc = 25016,
		
		ProfileHoleDrawingArcby3Points = 25017,
		
		ProfileHoleDrawingArcbyCenter = 25018,
		
		ProfileHoleDrawingLineArcContinuous = 11089,
		
		ProfileHoleDrawingCirclebyCenter = 25011,
		
		ProfileHoleDrawingCircleby3Points = 25012,
		
		ProfileHoleDrawingTangentCircle = 25013,
		
		ProfileHoleDrawingEllipsebyCenter = 25015,
		
		ProfileHoleDrawingEllipseby3Points = 25014,
		
		ProfileHoleDrawingRectangle = 25022,
		
		ProfileHoleDrawingCurve = 25021,
		
		ProfileHoleDrawingPoint = 10911,
		
		ProfileHoleDrawingFreesketch = 10913,
		
		ProfileHoleDrawingFreeform = 10912,
		
		ProfileHoleDrawingHoleCircle = 25024,
		
		ProfileHoleDrawingInclude = 50011,
		
		ProfileHoleDrawingAxisofRevolution = 25003,
		
		ProfileHoleDrawingOffset = 50012,
		
		ProfileHoleDrawingSymmetricOffset = 45050,
		
		ProfileHoleDimensionSmartDimension = 10914,
		
		ProfileHoleDimensionDistanceBetween = 10917,
		
		ProfileHoleDimensionAngleBetween = 10918,
		
		ProfileHoleDimensionCoordinateDimension = 10915,
		
		ProfileHoleDimensionSymmetricDiameter = 10919,
		
		ProfileHoleDimensionDimensionAxis = 10916,
		
		ProfileHoleTrimFillet = 10923,
		
		ProfileHoleTrimChamfer = 10924,
		
		ProfileHoleTrimExtendtoNext = 10959,
		
		ProfileHoleTrimTrim = 10956,
		
		ProfileHoleTrimTrimCorner = 10957,
		
		ProfileHoleTrimMove = 10930,
		
		ProfileHoleTrimRotate = 10929,
		
		ProfileHoleTrimMirror = 10931,
		
		ProfileHoleTrimScale = 10933,
		
		ProfileHoleHelpHelp = 57669,
		
		ProfileHoleHelpSolidEdgeHelp = 57666,
		
		ProfileHoleHelpSolidEdgeWelcome = 40017,
		
		ProfileHoleHelpWhatsNew = 40253,
		
		ProfileHoleHelpHelpforAutoCADUsers = 40250,
		
		ProfileHoleHelpTutorials = 40218,
		
		ProfileHoleHelpProgrammingwithSolidEdge = 40232,
		
		ProfileHoleHelpTipoftheDay = 25062,
		
		ProfileHoleHelpSolidEdgeontheWeb = 40500,
		
		ProfileHoleHelpAboutSolidEdge = 25065,
		
		ProfileHoleReferencePlaneShowAllReferencePlanes = 40228,
		
		ProfileHoleReferencePlaneHideAllReferencePlanes = 40229,
		
		ProfileHolePatternRectangularPattern = 10927,
		
		ProfileHolePatternCircularPattern = 10928,
		
		ProfileHole3DAnnotationLeader = 32855,
		
		ProfileHole3DAnnotationBalloon = 32856,
		
		ProfileHole3DAnnotationCallout = 32854,
		
		ProfileHole3DAnnotationSurfaceTextureSymbol = 32857,
		
		ProfileHole3DAnnotationWeldSymbol = 32858,
		
		ProfileHole3DAnnotationEdgeCondition = 32873,
		
		ProfileHole3DAnnotationFeatureControlFrame = 33102,
		
		ProfileHole3DAnnotationDatumFrame = 33103,
		
		ProfileHole3DAnnotationDatumTarget = 33104,
		
		ProfileHoleRelationshipsConnect = 10940,
		
		ProfileHoleRelationshipsHorizontalVertical = 10941,
		
		ProfileHoleRelationshipsParallelRelationship = 10939,
		
		ProfileHoleRelationshipsPerpendicular = 10942,
		
		ProfileHoleRelationshipsTangent = 10943,
		
		ProfileHoleRelationshipsCollinear = 10946,
		
		ProfileHoleRelationshipsConcentric = 10947,
		
		ProfileHoleRelationshipsSymmetricRelationship = 10945,
		
		ProfileHoleRelationshipsEqual = 10944,
		
		ProfileHoleRelationshipsSetSymmetryAxis = 10949,
	}
	
	[global::System.Runtime.InteropServices.TypeIdentifierAttribute("c467a6f5-27ed-11d2-be30-080036b4d502", "SolidEdgeConstants.ProfilePatternCommandConstants")]
	public enum ProfilePatternCommandConstants {
		
		ProfilePatternFileSaveAsImage = 58000,
		
		ProfilePatternFilePrint = 57607,
		
		ProfilePatternFileProperties = 10146,
		
		ProfilePatternEditCut = 57635,
		
		ProfilePatternEditCopy = 57634,
		
		ProfilePatternEditPaste = 57637,
		
		ProfilePatternEditUndo = 57643,
		
		ProfilePatternEditRedo = 57644,
		
		ProfilePatternEditProperties = 57645,
		
		ProfilePatternEditUndoAll = 25060,
		
		ProfilePatternEditDelete = 10100,
		
		ProfilePatternEditSelectAll = 40023,
		
		ProfilePatternViewZoomArea = 10201,
		
		ProfilePatternViewZoom = 10194,
		
		ProfilePatternViewFit = 10202,
		
		ProfilePatternViewPan = 12041,
		
		ProfilePatternViewNamedViews = 57894,
		
		ProfilePatternViewPerspective = 57896,
		
		ProfilePatternViewRotate = 45027,
		
		ProfilePatternViewSpinAbout = 45028,
		
		ProfilePatternViewCommonViews = 45029,
		
		ProfilePatternViewLookatFace = 45030,
		
		ProfilePatternViewAlignEdge = 45031,
		
		ProfilePatternViewPreviousView = 25046,
		
		ProfilePatternViewShade = 57895,
		
		ProfilePatternViewToolbars = 40009,
		
		ProfilePatternViewRefreshWindow = 32876,
		
		ProfilePatternFormatFormatView = 40027,
		
		ProfilePatternFormatStyle = 40038,
		
		ProfilePatternToolsSelectTool = 45000,
		
		ProfilePatternToolsSketchPoint = 10502,
		
		ProfilePatternToolsPartEdgeLocate = 40051,
		
		ProfilePatternToolsActivatePart = 10519,
		
		ProfilePatternToolsShowLinks = 25052,
		
		ProfilePatternToolsConstructionDisplay = 45040,
		
		ProfilePatternToolsTextProfile = 25058,
		
		ProfilePatternToolsVariables = 40043,
		
		ProfilePatternToolsUpdateSketch = 25051,
		
		ProfilePatternToolsShowOnly = 25056,
		
		ProfilePatternToolsShowAll = 25055,
		
		ProfilePatternToolsAttachDimension = 10950,
		
		ProfilePatternToolsRelationshipAssistant = 25057,
		
		ProfilePatternToolsMeasureDistance = 10921,
		
		ProfilePatternToolsMeasureArea = 10922,
		
		ProfilePatternToolsMeasureTotalLength = 25059,
		
		ProfilePatternToolsAreaProperties = 10515,
		
		ProfilePatternToolsAlignmentIndicator = 11302,
		
		ProfilePatternToolsRelationshipHandles = 10210,
		
		ProfilePatternToolsIntelliSketch = 10507,
		
		ProfilePatternToolsMacro = 40049,
		
		ProfilePatternToolsCustomize = 40010,
		
		ProfilePatternToolsOptions = 25034,
		
		ProfilePatternToolsAddInManager = 40016,
		
		ProfilePatternToolsConstruction = 57900,
		
		ProfilePatternToolsAutomaticallyRepositionTarget = 11300,
		
		ProfilePatternToolsRepositionTarget = 11301,
		
		ProfilePatternToolsSketchPointLockX = 11303,
		
		ProfilePatternToolsSketchPointOnOff = 11304,
		
		ProfilePatternToolsSketchPointLockY = 11305,
		
		ProfilePatternWindowNewWindow = 57648,
		
		ProfilePatternWindowArrangeAllWindows = 57651,
		
		ProfilePatternDrawingLine = 25010,
		
		ProfilePatternDrawingTangentArc = 25016,
		
		ProfilePatternDrawingArcby3Points = 25017,
		
		ProfilePatternDrawingArcbyCenter = 25018,
		
		ProfilePatternDrawingLineArcContinuous = 11089,
		
		ProfilePatternDrawingCirclebyCenter = 25011,
		
		ProfilePatternDrawingCircleby3Points = 25012,
		
		ProfilePatternDrawingTangentCircle = 25013,
		
		ProfilePatternDrawingEllipsebyCenter = 25015,
		
		ProfilePatternDrawingEllipseby3Points = 25014,
		
		ProfilePatternDrawingRectangle = 25022,
		
		ProfilePatternDrawingCurve = 25021,
		
		ProfilePatternDrawingPoint = 10911,
		
		ProfilePatternDrawingFreesketch = 10913,
		
		ProfilePatternDrawingFreeform = 10912,
		
		ProfilePatternDrawingHoleCircle = 25024,
		
		ProfilePatternDrawingInclude = 50011,
		
		ProfilePatternDrawingAxisofRevolution = 25003,
		
		ProfilePatternDrawingOffset = 50012,
		
		ProfilePatternDrawingSymmetricOffset = 45050,
		
		ProfilePatternDimensionSmartDimension = 10914,
		
		ProfilePatternDimensionDistanceBetween = 10917,
		
		ProfilePatternDimensionAngleBetween = 10918,
		
		ProfilePatternDimensionCoordinateDimension = 10915,
		
		ProfilePatternDimensionSymmetricDiameter = 10919,
		
		ProfilePatternDimensionDimensionAxis = 10916,
		
		ProfilePatternTrimFillet = 10923,
		
		ProfilePatternTrimChamfer = 10924,
		
		ProfilePatternTrimExtendtoNext = 10959,
		
		ProfilePatternTrimTrim = 10956,
		
		ProfilePatternTrimTrimCorner = 10957,
		
		ProfilePatternTrimMove = 10930,
		
		ProfilePatternTrimRotate = 10929,
		
		ProfilePatternTrimMirror = 10931,
		
		ProfilePatternTrimScale = 10933,
		
		ProfilePatternHelpHelp = 57669,
		
		ProfilePatternHelpSolidEdgeHelp = 57666,
		
		ProfilePatternHelpSolidEdgeWelcome = 40017,
		
		ProfilePatternHelpWhatsNew = 40253,
		
		ProfilePatternHelpHelpforAutoCADUsers = 40250,
		
		ProfilePatternHelpTutorials = 40218,
		
		ProfilePatternHelpProgrammingwithSolidEdge = 40232,
		
		ProfilePatternHelpTipoftheDay = 25062,
		
		ProfilePatternHelpSolidEdgeontheWeb = 40500,
		
		ProfilePatternHelpAboutSolidEdge = 25065,
		
		ProfilePatternReferencePlaneShowAllReferencePlanes = 40228,
		
		ProfilePatternReferencePlaneHideAllReferencePlanes = 40229,
		
		ProfilePatternPatternRectangularPattern = 10927,
		
		ProfilePatternPatternCircularPattern = 10928,
		
		ProfilePattern3DAnnotationLeader = 32855,
		
		ProfilePattern3DAnnotationBalloon = 32856,
		
		ProfilePattern3DAnnotationCallout = 32854,
		
		ProfilePattern3DAnnotationSurfaceTextureSymbol = 32857,
		
		ProfilePattern3DAnnotationWeldSymbol = 32858,
		
		ProfilePattern3DAnnotationEdgeCondition = 32873,
		
		ProfilePattern3DAnnotationFeatureControlFrame = 33102,
		
		ProfilePattern3DAnnotationDatumFrame = 33103,
		
		ProfilePattern3DAnnotationDatumTarget = 33104,
		
		ProfilePatternRelationshipsConnect = 10940,
		
		ProfilePatternRelationshipsHorizontalVertical = 10941,
		
		ProfilePatternRelationshipsParallelRelationship = 10939,
		
		ProfilePatternRelationshipsPerpendicular = 10942,
		
		ProfilePatternRelationshipsTangent = 10943,
		
		ProfilePatternRelationshipsCollinear = 10946,
		
		ProfilePatternRelationshipsConcentric = 10947,
		
		ProfilePatternRelationshipsSymmetricRelationship = 10945,
		
		ProfilePatternRelationshipsEqual = 10944,
		
		ProfilePatternRelationshipsSetSymmetryAxis = 10949,
	}
	
	[global::System.Runtime.InteropServices.TypeIdentifierAttribute("c467a6f5-27ed-11d2-be30-080036b4d502", "SolidEdgeConstants.ProfileRevolvedCommandConstants")]
	public enum ProfileRevolvedCommandConstants {
		
		ProfileRevolvedFileSaveAsImage = 58000,
		
		ProfileRevolvedFilePrint = 57607,
		
		ProfileRevolvedFileProperties = 10146,
		
		ProfileRevolvedEditCut = 57635,
		
		ProfileRevolvedEditCopy = 57634,
		
		ProfileRevolvedEditPaste = 57637,
		
		ProfileRevolvedEditUndo = 57643,
		
		ProfileRevolvedEditRedo = 57644,
		
		ProfileRevolvedEditProperties = 57645,
		
		ProfileRevolvedEditUndoAll = 25060,
		
		ProfileRevolvedEditDelete = 10100,
		
		ProfileRevolvedEditSelectAll = 40023,
		
		ProfileRevolvedViewZoomArea = 10201,
		
		ProfileRevolvedViewZoom = 10194,
		
		ProfileRevolvedViewFit = 10202,
		
		ProfileRevolvedViewPan = 12041,
		
		ProfileRevolvedViewNamedViews = 57894,
		
		ProfileRevolvedViewPerspective = 57896,
		
		ProfileRevolvedViewRotate = 45027,
		
		ProfileRevolvedViewSpinAbout = 45028,
		
		ProfileRevolvedViewCommonViews = 45029,
		
		ProfileRevolvedViewLookatFace = 45030,
		
		ProfileRevolvedViewAlignEdge = 45031,
		
		ProfileRevolvedViewPreviousView = 25046,
		
		ProfileRevolvedViewShade = 57895,
		
		ProfileRevolvedViewToolbars = 40009,
		
		ProfileRevolvedViewRefreshWindow = 32876,
		
		ProfileRevolvedFormatFormatView = 40027,
		
		ProfileRevolvedFormatStyle = 40038,
		
		ProfileRevolvedToolsSelectTool = 45000,
		
		ProfileRevolvedToolsSketchPoint = 10502,
		
		ProfileRevolvedToolsPartEdgeLocate = 40051,
		
		ProfileRevolvedToolsActivatePart = 10519,
		
		ProfileRevolvedToolsShowLinks = 25052,
		
		ProfileRevolvedToolsConstructionDisplay = 45040,
		
		ProfileRevolvedToolsTextProfile = 25058,
		
		ProfileRevolvedToolsVariables = 40043,
		
		ProfileRevolvedToolsUpdateSketch = 25051,
		
		ProfileRevolvedToolsShowOnly = 25056,
		
		ProfileRevolvedToolsShowAll = 25055,
		
		ProfileRevolvedToolsAttachDimension = 10950,
		
		ProfileRevolvedToolsRelationshipAssistant = 25057,
		
		ProfileRevolvedToolsMeasureDistance = 10921,
		
		ProfileRevolvedToolsMeasureArea = 10922,
		
		ProfileRevolvedToolsMeasureTotalLength = 25059,
		
		ProfileRevolvedToolsAreaProperties = 10515,
		
		ProfileRevolvedToolsAlignmentIndicator = 11302,
		
		ProfileRevolvedToolsRelationshipHandles = 10210,
		
		ProfileRevolvedToolsIntelliSketch = 10507,
		
		ProfileRevolvedToolsMacro = 40049,
		
		ProfileRevolvedToolsCustomize = 40010,
		
		ProfileRevolvedToolsOptions = 25034,
		
		ProfileRevolvedToolsAddInManager = 40016,
		
		ProfileRevolvedToolsConstruction = 57900,
		
		ProfileRevolvedToolsAutomaticallyRepositionTarget = 11300,
		
		ProfileRevolvedToolsRepositionTarget = 11301,
		
		ProfileRevolvedToolsSketchPointLockX = 11303,
		
		ProfileRevolvedToolsSketchPointOnOff = 11304,
		
		ProfileRevolvedToolsSketchPointLockY = 11305,
		
		LayoutInPartToolsColorManager = 40313,
		
		ProfileRevolvedWindowNewWindow = 57648,
		
		ProfileRevolvedWindowArrangeAllWindows = 57651,
		
		ProfileRevolvedDrawingLine = 25010,
		
		ProfileRevolvedDrawingTangentArc = 25016,
		
		ProfileRevolvedDrawingArcby3Points = 25017,
		
		ProfileRevolvedDrawingArcbyCenter = 25018,
		
		ProfileRevolvedDrawingLineArcContinuous = 11089,
		
		ProfileRevolvedDrawingCirclebyCenter = 25011,
		
		ProfileRevolvedDrawingCircleby3Points = 25012,
		
		ProfileRevolvedDrawingTangentCircle = 25013,
		
		ProfileRevolvedDrawingEllipsebyCenter = 25015,
		
		ProfileRevolvedDrawingEllipseby3Points = 25014,
		
		ProfileRevolvedDrawingRectangle = 25022,
		
		ProfileRevolvedDrawingCurve = 25021,
		
		ProfileRevolvedDrawingPoint = 10911,
		
		ProfileRevolvedDrawingFreesketch = 10913,
		
		ProfileRevolvedDrawingFreeform = 10912,
		
		ProfileRevolvedDrawingHoleCircle = 25024,
		
		ProfileRevolvedDrawingInclude = 50011,
		
		ProfileRevolvedDrawingAxisofRevolution = 25003,
		
		ProfileRevolvedDrawingOffset = 50012,
		
		ProfileRevolvedDrawingSymmetricOffset = 45050,
		
		ProfileRevolvedDimensionSmartDimension = 10914,
		
		ProfileRevolvedDimensionDistanceBetween = 10917,
		
		ProfileRevolvedDimensionAngleBetween = 10918,
		
		ProfileRevolvedDimensionCoordinateDimension = 10915,
		
		ProfileRevolvedDimensionSymmetricDiameter = 10919,
		
		ProfileRevolvedDimensionDimensionAxis = 10916,
		
		ProfileRevolvedTrimFillet = 10923,
		
		ProfileRevolvedTrimChamfer = 10924,
		
		ProfileRevolvedTrimExtendtoNext = 10959,
		
		ProfileRevolvedTrimTrim = 10956,
		
		ProfileRevolvedTrimTrimCorner = 10957,
		
		ProfileRevolvedTrimMove = 10930,
		
		ProfileRevolvedTrimRotate = 10929,
		
		ProfileRevolvedTrimMirror = 10931,
		
		ProfileRevolvedTrimScale = 10933,
		
		ProfileRevolvedHelpHelp = 57669,
		
		ProfileRevolvedHelpSolidEdgeHelp = 57666,
		
		ProfileRevolvedHelpSolidEdgeWelcome = 40017,
		
		ProfileRevolvedHelpWhatsNew = 40253,
		
		ProfileRevolvedHelpHelpforAutoCADUsers = 40250,
		
		ProfileRevolvedHelpTutorials = 40218,
		
		ProfileRevolvedHelpProgrammingwithSolidEdge = 40232,
		
		ProfileRevolvedHelpTipoftheDay = 25062,
		
		ProfileRevolvedHelpSolidEdgeontheWeb = 40500,
		
		ProfileRevolvedHelpAboutSolidEdge = 25065,
		
		ProfileRevolvedReferencePlaneShowAllReferencePlanes = 40228,
		
		ProfileRevolvedReferencePlaneHideAllReferencePlanes = 40229,
		
		ProfileRevolvedPatternRectangularPattern = 10927,
		
		ProfileRevolvedPatternCircularPattern = 10928,
		
		ProfileRevolved3DAnnotationLeader = 32855,
		
		ProfileRevolved3DAnnotationBalloon = 32856,
		
		ProfileRevolved3DAnnotationCallout = 32854,
		
		ProfileRevolved3DAnnotationSurfaceTextureSymbol = 32857,
		
		ProfileRevolved3DAnnotationWeldSymbol = 32858,
		
		ProfileRevolved3DAnnotationEdgeCondition = 32873,
		
		ProfileRevolved3DAnnotationFeatureControlFrame = 33102,
		
		ProfileRevolved3DAnnotationDatumFrame = 33103,
		
		ProfileRevolved3DAnnotationDatumTarget = 33104,
		
		ProfileRevolvedRelationshipsConnect = 10940,
		
		ProfileRevolvedRelationshipsHorizontalVertical = 10941,
		
		ProfileRevolvedRelationshipsParallelRelationship = 10939,
		
		ProfileRevolvedRelationshipsPerpendicular = 10942,
		
		ProfileRevolvedRelationshipsTangent = 10943,
		
		ProfileRevolvedRelationshipsCollinear = 10946,
		
		ProfileRevolvedRelationshipsConcentric = 10947,
		
		ProfileRevolvedRelationshipsSymmetricRelationship = 10945,
		
		ProfileRevolvedRelationshipsEqual = 10944,
		
		LayoutInPartRelationshipsLock = 10948,
		
		ProfileRevolvedRelationshipsSetSymmetryAxis = 10949,
	}
	
	[global::System.Runtime.InteropServices.TypeIdentifierAttribute("c467a6f5-27ed-11d2-be30-080036b4d502", "SolidEdgeConstants.SECommandActivation")]
	public enum SECommandActivation {
		
		seCmdActive_Enabled = 1,
		
		seCmdActive_Checked = 2,
		
		seCmdActive_ChangeText = 4,
		
		seCmdActive_UseDotMark = 8,
		
		seCmdActive_UseBitmap = 16,
		
		seCmdActive_Remove = 64,
		
		seCmdActive_ChangeTooltip = 512,
		
		seCmdActive_ChangeUI = 1024,
	}
}

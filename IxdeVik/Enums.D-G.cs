/*
 * Declares integer enumerations for database event identifiers, save operations, dialog results,
 * tool states and types, preview elements, feedrate units, file types and option flags, and turns
 * off warning CS1591 about missing XML documentation for these public members. Several sets put an
 * Unknown member at zero, so an unassigned field of that type reads as unknown. The flag sets use
 * separate power-of-two bits that combine with bitwise OR.
 */
#pragma warning disable CS1591

namespace IxdeVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    
    
    
    /// <summary>
    /// IxdeVik.DatabaseEventDispId
    /// </summary>
    public enum DatabaseEventDispId
    {
        /// <summary>
        /// Values run from 1 to 8 with no zero member, so default(DatabaseEventDispId) matches none
        /// of the named events.
        /// </summary>
        kDispIdDatabaseTransactionStarted = 1,
        kDispIdDatabaseTransactionEnded = 2,
        kDispIdDatabasePreSave = 3,
        kDispIdDatabasePostSave = 4,
        kDispIdDatabaseSaved = 5,
        kDispIdDatabasePreDelete = 6,
        kDispIdDatabasePostDelete = 7,
        kDispIdDatabaseDeleted = 8,
    }
    
    /// <summary>
    /// IxdeVik.DatabaseSaveOperation
    /// </summary>
    public enum DatabaseSaveOperation
    {
        /// <summary>
        /// No member is zero, so an unassigned DatabaseSaveOperation holds 0 and equals neither
        /// insert nor update.
        /// </summary>
        kDatabaseSaveInsertOperation = 1,
        kDatabaseSaveUpdateOperation = 2,
    }
    
    /// <summary>
    /// IxdeVik.DialogReturnCode
    /// </summary>
    public enum DialogReturnCode
    {
        /// <summary>
        /// Ok is zero, so default(DialogReturnCode) compares equal to Ok rather than Cancel.
        /// </summary>
        kDialogReturnCodeOk = 0,
        kDialogReturnCodeCancel = 1,
    }
    
    /// <summary>
    /// IxdeVik.DocNCToolState
    /// </summary>
    public enum DocNCToolState
    {
        kDocNCToolStateUnknown = 0,
        kDocNCToolStateIsLocal = 1,
        kDocNCToolStateUpToDate = 2,
        kDocNCToolStateNeedsUpdate = 3,
        kDocNCToolStateBrokenLink = 4,
    }
    
    /// <summary>
    /// IxdeVik.DocNCToolType
    /// </summary>
    public enum DocNCToolType
    {
        kDocNCToolTypeUnknown = 0,
        kDocNCToolTypeLocal = 1,
        kDocNCToolTypeExternal = 2,
    }
    
    /// <summary>
    /// IxdeVik.EditNCToolFlags
    /// </summary>
    public enum EditNCToolFlags
    {
        /// <summary>
        /// The two members are separate bits, so both can be set at once as 1 | 2 = 3.
        /// </summary>
        kEditNCToolReadOnly = 1,
        kEditNCToolEnableButtons = 2,
    }
    
    /// <summary>
    /// IxdeVik.EnvironmentElement
    /// </summary>
    public enum EnvironmentElement
    {
        /// <summary>
        /// Values are contiguous from 0 to 13, so a member cast to int can index a 14-element
        /// array.
        /// </summary>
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
        kPreviewElementInsertCuttingArea = 13,
    }
    
    /// <summary>
    /// IxdeVik.ExportFlags
    /// </summary>
    public enum ExportFlags
    {
        /// <summary>
        /// Each member is a distinct power of two, so options combine with bitwise OR, e.g.
        /// kExportNoUi | kExportOmitSTLFiles = 128 + 256 = 384. The enum has no [Flags] attribute,
        /// so ToString on such a combination returns the number, not the member names.
        /// </summary>
        kExportAutoCloseUi = 1,
        kExportInitialUiDelay = 2,
        kExportStructureOnly = 4,
        kExportRebaseObjects = 8,
        kExportMountingPositions = 16,
        kExportCreateComponentSTL = 32,
        kExportCreateNCToolSTL = 64,
        kExportNoUi = 128,
        kExportOmitSTLFiles = 256,
        kExportOmitCADFiles = 512,
        kExportDocDBCompatible = 1024,
        kExportOmitFormulas = 2048,
        kExportOmitAdvancedTechnologies = 4096,
        kExportOmitAdvancedCuttingProfiles = 8192,
    }
    
    /// <summary>
    /// IxdeVik.ExternalObjectType
    /// </summary>
    public enum ExternalObjectType
    {
        kExternalObjectTypeUnknown = 0,
        kExternalObjectTypeNCTool = 1,
        kExternalObjectTypeDepotItem = 2,
    }
    
    /// <summary>
    /// IxdeVik.FeedrateUnit
    /// </summary>
    public enum FeedrateUnit
    {
        kFeedrateUnitUnknown = 0,
        kFeedrateUnitMmPerMin = 1,
        kFeedrateUnitInchPerMin = 2,
        kFeedrateUnitMmPerRev = 3,
        kFeedrateUnitInchPerRev = 4,
    }
    
    /// <summary>
    /// IxdeVik.FileType
    /// </summary>
    public enum FileType
    {
        kFileTypeUnknown = 0,
        kFileTypeSTL = 1,
        kFileTypeHMC = 2,
    }
    
    /// <summary>
    /// IxdeVik.GetNCToolsFlags
    /// </summary>
    public enum GetNCToolsFlags
    {
        kGetNCToolsScopeNCTools = 1,
        kGetNCToolsScopeDepots = 2,
        /// <summary>
        /// kGetNCToolsScopeAll is the OR of the two scope bits, 1 | 2 = 3.
        /// </summary>
        kGetNCToolsScopeAll = 3,
        /// <summary>
        /// Shares the value 3 with kGetNCToolsScopeAll, so the two compare equal and ToString on 3
        /// may return either name.
        /// </summary>
        kGetNCToolsFlagsDefault = 3,
    }
    
    /// <summary>
    /// IxdeVik.GetToolContourFlags
    /// </summary>
    public enum GetToolContourFlags
    {
        /// <summary>
        /// Values 1 and 2 are separate bits, so both preferences can be passed together as 3.
        /// </summary>
        kGetToolContourPreferFreeTip = 1,
        kGetToolContourPreferFreeShaft = 2,
    }
}

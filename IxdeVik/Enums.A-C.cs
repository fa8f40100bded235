/*
 * Declares the value sets used across IxdeVik: plain enums numbered from zero, and flag enums
 * whose members are distinct powers of two, so callers can combine them with bitwise OR.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;
using IxdeVik;
namespace IxdeVik
{
    public enum AxisOrientation
    {
        kAxisOrientationVertical,
        kAxisOrientationHorizontal,
    }
    /// <summary>
    /// The two options use separate bits, so passing 3 filters by the given material and preselects
    /// it.
    /// </summary>
    public enum BrowserDlgFlags
    {
        kBrowserDlgFilterByGivenMaterial = 1,
        kBrowserDlgPreSelectGivenMaterial = 2,
    }
    public enum CoolantType
    {
        kCoolantTypeUnknown,
        kCoolantTypeExternal,
        kCoolantTypeInternal,
        kCoolantTypeExternalAir,
        kCoolantTypeInternalAir,
        kCoolantTypeMQL,
    }
    public enum CreateDatabaseFlag
    {
        kCreateDatabaseWithDefaultFormulas = 1,
        kCreateDatabaseWithDefaultFolders = 2,
        kCreateDatabaseInMemory = 4,
        kCreateDatabaseDocumentDB = 8,
        /// <summary>
        /// The default is 1 | 2 = 3; to also create in memory, OR in 4, giving 7.
        /// </summary>
        kCreateDatabaseDefaultFlags = kCreateDatabaseWithDefaultFormulas | kCreateDatabaseWithDefaultFolders,
    }
    public enum CreateImageFlag
    {
        kCreateImageFlagShowDimensions = 1,
        kCreateImageFlagShowFreeToolGeom = 2,
        kCreateImageFlagHideHead = 4,
    }
    public enum CustomDataScope
    {
        kCustomDataScopeUnknown,
        kCustomDataScopeNCTool,
        kCustomDataScopeTool,
        kCustomDataScopeHolder,
        kCustomDataScopeToolHolder,
        kCustomDataScopeInsert,
        kCustomDataScopeExtension,
        kCustomDataScopeMaterial,
    }
    public enum CustomDataType
    {
        kCustomDataTypeUnknown,
        kCustomDataTypeUser,
        kCustomDataTypeCfg,
    }
    public enum CuttingDirection
    {
        /// <summary>
        /// Both is member zero, so an unset CuttingDirection means both directions.
        /// </summary>
        kCuttingDirectionBoth,
        kCuttingDirectionUpward,
        kCuttingDirectionDownward,
    }
    public enum CuttingEdgePosition
    {
        /// <summary>
        /// Undefined is zero, so a default value carries no position; the corners run 1–4, the
        /// sides 5–8 and Center is 9.
        /// </summary>
        kCuttingEdgePositionUndefined,
        kCuttingEdgePositionTopRight,
        kCuttingEdgePositionTopLeft,
        kCuttingEdgePositionBottomLeft,
        kCuttingEdgePositionBottomRight,
        kCuttingEdgePositionRight,
        kCuttingEdgePositionTop,
        kCuttingEdgePositionLeft,
        kCuttingEdgePositionBottom,
        kCuttingEdgePositionCenter,
    }
    public enum CuttingProfileType
    {
        kCuttingProfileTypeUnknown,
        kCuttingProfileTypeMilling,
        kCuttingProfileTypeTurning,
        kCuttingProfileTypeGrinding,
    }
    public enum CuttingProfileValueFlags
    {
        /// <summary>
        /// The flags can be set together, so 3 marks a value that is both overwritten and limited.
        /// </summary>
        kCuttingProfileValueFlagOverwritten = 1,
        kCuttingProfileValueFlagLimited = 2,
    }
}

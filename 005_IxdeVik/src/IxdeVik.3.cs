namespace IxdeVik
{
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0052
    {
        kUpdateAskUserForUpdate = 0x1,
        kUpdateShowSuccessMessage = 0x2,
        kUpdateDeleteOldDatabase = 0x4,
        kUpdateAutoCloseUi = 0x8,
        kUpdateAutoResolve = 0x10,
        kUpdateForceAutoCloseUiOnSuccess = 0x20,
        /// <summary>
        /// The default equals kUpdateAskUserForUpdate | kUpdateShowSuccessMessage (0x1 | 0x2). If
        /// either bit is renumbered, this value has to be updated too.
        /// </summary>
        kUpdateDefaultFlags = 0x3,
    }
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0053
    {
        /// <summary>
        /// These are plain ids, not bit flags. kSupportedFeatureSelectDepot (0x3) overlaps 0x1 |
        /// 0x2, so never combine or mask these values.
        /// </summary>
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
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0054
    {
        /// <summary>
        /// Ok is implicitly 0 and Cancel is 1, so the member order here is the wire value.
        /// </summary>
        kDialogReturnCodeOk,
        kDialogReturnCodeCancel,
    }
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0055
    {
        kShowDatabaseSAPMode = 0x1,
        kShowDatabaseHandleReturnKey = 0x2,
        kShowDatabaseFilterByGivenMaterial = 0x4,
        kShowDatabasePreSelectGivenMaterial = 0x8,
        /// <summary>
        /// The default equals FilterByGivenMaterial | PreSelectGivenMaterial (0x4 | 0x8), so the
        /// SAP mode and return-key handling bits are off by default.
        /// </summary>
        kShowDatabaseDefaultFlags = 0xc,
    }
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0056
    {
        kSelectNCToolFilterByGivenMaterial = 0x1,
        kSelectNCToolPreSelectGivenMaterial = 0x2,
        /// <summary>
        /// The default equals both material flags combined (0x1 | 0x2).
        /// </summary>
        kSelectNCToolDefaultFlags = 0x3,
    }
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0057
    {
        kBrowserDlgFilterByGivenMaterial = 0x1,
        kBrowserDlgPreSelectGivenMaterial = 0x2,
    }
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0058
    {
        kShowCoolantsWithSelectionColumn = 0x1,
        kShowCoolantsReadOnly = 0x2,
        kShowCoolantsAddBasicCoolants = 0x4,
    }
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0059
    {
        kGetToolContourPreferFreeTip = 0x1,
        kGetToolContourPreferFreeShaft = 0x2,
    }
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0060
    {
        kMessageTypeInfo = 0x1,
        kMessageTypeWarning = 0x2,
        kMessageTypeError = 0x3,
    }
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0061
    {
        /// <summary>
        /// Success codes have the same 0x08000000 base but with the high bit clear, so they are
        /// non-negative and count as success.
        /// </summary>
        kSuccessCodeDefaultValue = 0x8000002,
        kSuccessCodeValueIgnored = 0x8000003,
        kSuccessCodeEmptyGeometry = 0x8000004,
        /// <summary>
        /// Error codes are negative 32-bit HRESULT-style values with the high bit set. For example,
        /// -2013265919 is 0x88000001, and each following code counts up from there with some gaps.
        /// Code that checks for failure should test value &lt; 0, not match against this list.
        /// </summary>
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
        /// This alias has the same value as kErrorCodeCancelledByUser, so converting that value
        /// back to a name cannot tell the two apart. Compare by value, not by name.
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
        /// <summary>
        /// Ids from 30 up are dynamic commands and ids from 100 up are user-defined. Fixed commands
        /// have to stay below 30.
        /// </summary>
        kFirstDynamicId = 0x1e,
        kFirstUserDefinedId = 0x64,
    }
    public enum __MIDL___MIDL_itf_evleRelToolDB_0000_0000_0063
    {
        /// <summary>
        /// These dispatch ids reuse 1 to 5, which are also taken by the database event ids below.
        /// They are only unique within their own event interface.
        /// </summary>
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

namespace VXelementsRobotizationApi.VXscan
{
    using System.Reflection;

	/// <summary>
	/// Result of VXpanel.StartScan
	/// </summary>
	[Obfuscation(Exclude = true)]
    public enum StartScanResult
    {
        /// <summary>
        /// Scan has been succesfully started
        /// </summary>
        OK,
        
        /// <summary>
        /// Scanner is not ready yet. Wait for VXlink.AcquisitionPanelReady event before
        /// calling StartScan.
        /// </summary>
        NotReady,

        /// <summary>
        /// No (valid) license found for VXscan for the panel specified by deviceAddress
        /// </summary>
        NoLicenseFound,
 
        /// <summary>
        /// The mode (e.g. HDR, HighResolution etc.) is not supported by the attached panel.
        /// </summary>
        ScanModeNotSupported,

        /// <summary>
        /// Scan was cancelled by the user
        /// </summary>
        CanceledByUser
	}
}

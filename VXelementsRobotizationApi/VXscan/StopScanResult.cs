namespace VXelementsRobotizationApi.VXscan
{
    using System.Reflection;

	/// <summary>
	/// Result of VXpanel.StopScan
	/// </summary>
	[Obfuscation(Exclude = true)]
    public enum StopScanResult
    {
		/// <summary>
		/// The scan was stopped succesfully
		/// </summary>
		OK, 
		
		/// <summary>
		/// The acquired data is not valid and the scan has been discarded.
		/// Check status events for more details.
		/// </summary>
		NotReady,
		
		/// <summary>
		/// Scan was cancelled by the user
		/// </summary>
		CanceledByUser
	}
}

namespace VXelementsRobotizationApi.VXscan
{
    using System.Reflection;

	/// <summary>
	/// Statuses for VXscan.Scan
	/// </summary>
	[Obfuscation(Exclude = true)]
    public enum ScanStatus
    {
        /// <summary>
        /// The scan is currently in progress with new data being acquired.
        /// </summary>
        InProgress,

        /// <summary>
        /// Scan acquisition is done, but the reconstruction is not yet finished.
        /// </summary>
        Reconstructing,

        /// <summary>
        /// The scan results are ready, I.e. the reconstruction has been run, and the results are available.
        /// </summary>
        Available,

        /// <summary>
        /// The scan results are lost due to an error.
        /// </summary>
        Lost,

        /// <summary>
        /// Scan acquisition and reconstruction are complete.
        /// </summary>
        Done,

        /// <summary>
        /// The scan is new, and no previous instances exist.
        /// </summary>
        New
    }
}

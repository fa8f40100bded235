namespace VXelementsRobotizationApi.VXscan
{
    using System.Reflection;

    /// <summary>
    /// Acquisition trigger mode for <see cref="VXscanMPA"/>.<see cref="VXscanMPA.SetAcquisitionParameters"/>.<br/>
    /// The two modes require specific hardware/cabling to be present, which is typically the case in robotized systems.<br/>
    /// Please see the VXscan Hardware Integration Guide for further details.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public enum TriggerMode
    {
        /// <summary>
        /// Hardware trigger mode.<br/>
        /// The software is suspended in waiting for the hardware trigger to come through.<br/>
        /// Mostly relevant in robotic mode.
        /// </summary>
        Hardware,

        /// <summary>
        /// Software trigger mode.<br/>
        /// Mostly relevant in manual mode.
        /// </summary>
        Software
    }
}

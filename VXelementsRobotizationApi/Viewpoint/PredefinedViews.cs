namespace VXelementsRobotizationApi.Viewpoint
{
    using System.Reflection;

    /// <summary>
    /// View of an object.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public enum PredefinedViews
    {
        /// <summary>
        /// View along +x.
        /// </summary>
        XPlus,

        /// <summary>
        /// View along -x.
        /// </summary>
        XMinus,

        /// <summary>
        /// View along +y.
        /// </summary>
        YPlus,

        /// <summary>
        /// View along -y.
        /// </summary>
        YMinus,

        /// <summary>
        /// View along +z.
        /// </summary>
        ZPlus,

        /// <summary>
        /// View along -z.
        /// </summary>
        ZMinus,

        /// <summary>
        /// Isometric view.
        /// </summary>
        Isometric
    }
}

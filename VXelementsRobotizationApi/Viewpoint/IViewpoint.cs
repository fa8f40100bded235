namespace VXelementsRobotizationApi.Viewpoint
{
    using System.Reflection;
    using VXelementsApi.Types;

    /// <summary>
    /// Interface with functionality to change viewpoint, i.e. the way the objects are seen.
    /// This interface is also utilized in PointPainter through <see cref="VXelementsRobotizationApi.PointPainter.IPainter.Viewpoint"/>
    /// if you want to change how you look at your Evaluation.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public interface IViewpoint
    {
        /// <summary>
        /// Sets the Pose of the viewpoint.<br/>
        /// This allows you to look at the scanned object(s) from
        /// a given direction, and the optional distance.<br/>
        /// Note that the Pose supplied here,
        /// may be normalized to fit within the constraints of the scene board, 
        /// and therefore is not guaranteed to reflect the true value.
        /// </summary>
        IPose3d View { get; set; }

        /// <summary>
        /// Gets or sets the distance that the viewpoint has from the scene objects.
        /// The isometric view of the VXelements visualization software uses a value of 500.
        /// </summary>
        double Distance { get; set; }

        /// <summary>
        /// Locks the zoom to the current zoomfactor of the viewpoint, meaning that some actions
        /// will not make any visual effect because they are dependent on the current viewpoint, e.g.
        /// <see cref="VXelementsRobotizationApi.PointPainter.IPainter.AddPointCloud(IPointCloud, IPose3d, IPointCloudTransformation)"/>.
        /// </summary>
        bool IsZoomLocked { get; set; }

        /// <summary>
        /// Locks the View of the viewpoint, meaning that some actions
        /// will not make any visual effect because they are dependent on the current viewpoint, e.g.
        /// <see cref="VXelementsRobotizationApi.PointPainter.IPainter.AddPointCloud(IPointCloud, IPose3d, IPointCloudTransformation)"/>.<br/>
        /// Setting <see cref="SetPredefinedView(PredefinedViews)"/> will also have no effect.
        /// </summary>
        bool IsViewpointLocked { get; set; }

        /// <summary>
        /// Sets view of the to one of the predefined viewpoints.
        /// </summary>
        /// <param name="View">One of the predefined views.</param>
        void SetPredefinedView(PredefinedViews View);

        /// <summary>
        /// Method to fit all objects in a scene to the screen.
        /// </summary>
        void FitViewToScreen();
    }
}

// Stand-in for the scanner application's base client library (VXelementsApi): the types the two
// scanner parts (006, 010) use, as far as they use them.
using System;

namespace VXelementsApi
{
    /// <summary>The scanner application's object; clients compare the versions before use.</summary>
    public interface IVXelements
    {
        /// <summary>The API version this client library was built for.</summary>
        const int ApiVersion = 3;

        /// <summary>The API version of the server the client is connected to.</summary>
        int ExecutingApiVersion { get; }
    }

    [Serializable]
    public class VXelementsException : Exception
    {
        public enum Cause
        {
            NoConnection,
            NotInstalled,
            FailedToStart,
            IncompatibleApiVersion,
            BadConnection,
            VXELEMENTS_API_MANAGER_NOT_CONNECTED,
            VXELEMENTS_API_MANAGER_NOT_INSTALLED,
            VXELEMENTS_API_MANAGER_START_SERVER_TIMEOUT,
            VXELEMENTS_API_MANAGER_WRONG_VERSION,
            VXELEMENTS_API_MANAGER_CONNECT_FAILLED
        }

        public VXelementsException(Cause cause) : base(cause.ToString())
        {
        }
    }

    /// <summary>A server-side event: clients add their invokers, the server calls them.</summary>
    public class VXevent : MarshalByRefObject
    {
        public override object InitializeLifetimeService() => null;
    }
}

namespace VXelementsApi.VXscan
{
    public interface IVXscan { }
}

namespace VXelementsApi.Tracker
{
    public interface ITracker { }
}

namespace VXelementsApi.Types
{
    public interface IPose3d { }

    public enum ScanMode { }

    public enum FileFormat { }

    public interface ITriangleModel { }

    public interface IPointsModel { }

    public interface IPositioningTargets { }
}

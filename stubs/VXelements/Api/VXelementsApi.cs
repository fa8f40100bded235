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

    public delegate void VXeventHandler();

    /// <summary>A server-side event: clients add their invokers, the server calls them.</summary>
    public class VXevent : MarshalByRefObject
    {
        private readonly System.Collections.Generic.List<VXeventInvoker> mInvokers = new System.Collections.Generic.List<VXeventInvoker>();

        public void Add(VXeventInvoker Invoker) { lock (mInvokers) mInvokers.Add(Invoker); }

        public void Remove(VXeventInvoker Invoker) { lock (mInvokers) mInvokers.Remove(Invoker); }

        public void Raise()
        {
            VXeventInvoker[] invokers;
            lock (mInvokers) invokers = mInvokers.ToArray();
            foreach (VXeventInvoker invoker in invokers)
                invoker.op_FunctionCall();
        }

        public override object InitializeLifetimeService() => null;
    }

    /// <summary>The client's side of a VXevent: the server calls it back over the client's channel.</summary>
    public class VXeventInvoker : MarshalByRefObject
    {
        private readonly VXeventHandler mHandler;

        public VXeventInvoker(VXeventHandler EventHandler) => mHandler = EventHandler;

        public void op_FunctionCall() => mHandler();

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
    /// <summary>A position (mm) and orientation (degrees about X, Y, Z).</summary>
    public interface IPose3d
    {
        double X { get; }
        double Y { get; }
        double Z { get; }
        double Rx { get; }
        double Ry { get; }
        double Rz { get; }
    }

    [Serializable]
    public class Pose3d : IPose3d
    {
        public Pose3d(double x, double y, double z, double rx, double ry, double rz)
        {
            X = x; Y = y; Z = z; Rx = rx; Ry = ry; Rz = rz;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double Rx { get; }
        public double Ry { get; }
        public double Rz { get; }

        public override string ToString() => $"({X:0.###}, {Y:0.###}, {Z:0.###}; {Rx:0.###}, {Ry:0.###}, {Rz:0.###})";
    }

    public enum ScanMode { Surface, Points }

    public enum FileFormat { Stl }

    public interface ITriangleModel { }

    public interface IPointsModel { }

    public interface IPositioningTargets { }
}

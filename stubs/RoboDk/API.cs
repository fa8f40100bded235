// Stand-in for the robot simulator's interface-based C# client API (namespace RoboDk.API); it
// works on the same in-process station as RoboDk.RoboDK.
namespace RoboDk.API
{
    public interface IItem
    {
    }

    public interface IRoboDK
    {
        bool Connect();
        IItem AddFile(string filename, IItem parent = null);
    }

    public class RoboDK : IRoboDK
    {
        RoboDk.RoboDK _link;

        public bool Connect()
        {
            _link = new RoboDk.RoboDK();
            return _link.Connected();
        }

        public IItem AddFile(string filename, IItem parent = null)
        {
            return _link.AddFile(filename, parent as RoboDk.RoboDK.Item);
        }
    }
}

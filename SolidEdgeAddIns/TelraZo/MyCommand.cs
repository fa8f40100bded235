using SolidEdgeFramework;

namespace TelraZo
{
    /// <summary>The add-in's ribbon commands; the values are the command ids given to Solid Edge.</summary>
    public enum MyCommandIds
    {
        AutoSetup,
        LoadPart,
        LoadPoints,
        LoadCurves,
        Settings,
        Finish,
        Cancel
    }

    /// <summary>
    /// A ribbon command: its id, ribbon tab (category) and group, its "Caption\nScreentip\nSupertip"
    /// string, image and style, and its state, which OnCommandUpdateUI reports to Solid Edge.
    /// </summary>
    public class MyCommand
    {
        public MyCommand(MyCommandIds commandId, string category, string group, string commandString, int imageId, SeButtonStyle buttonStyle)
        {
            CommandId = commandId;
            Category = category;
            Group = group;
            CommandString = commandString;
            ImageId = imageId;
            ButtonStyle = buttonStyle;
        }

        public MyCommandIds CommandId { get; }
        public string Category { get; }
        public string Group { get; }
        public string CommandString { get; }
        public int ImageId { get; }
        public SeButtonStyle ButtonStyle { get; }
        public bool Enabled { get; set; } = true;
        public bool Checked { get; set; }
        public string RuntimeCategoryName { get; set; }
        public string RuntimeCommandName { get; set; }
        public int SolidEdgeCommandId { get; set; }
    }
}

namespace ToolsRoboDKSW
{
    /// <summary>
    /// How far the tools go after the geometry is sent; the order is the settings combo's.
    /// </summary>
    public enum StatusUpdate
    {
        NO_UPDATE,
        UPDATE,
        UPDATE_SIMULATE,
        UPDATE_GENERATE,
        UPDATE_SEND
    }

    /// <summary>
    /// The settings the SolidWorks add-in hands to the tools. Strings are never null: an empty
    /// name means "not given".
    /// </summary>
    public class Options
    {
        public string NameRDK = "";
        public string NameRobot = "";
        public string NameRef = "";
        public string NameTool = "";
        public string NameObject = "Part SW";
        public string NameProgram = "";
        public string RDK_ARGS = "";
        public int RDK_COM = -1;
        public bool RDK_SWDefaults = true;
        public bool ObjectOverride = true;
        public bool CreatePoints = false;
        public bool CurveZigZag = false;
        public bool InvertNormals = false;
        public bool MapTopAsZ = false;
        public bool CheckCollisions = false;
        public int ShowObjectCurves = 0;
        public double Scale = 1;
        public double NormalCalcToleranceMM = 1;
        public StatusUpdate UpdateLevel = StatusUpdate.UPDATE;
    }
}

/*
 * Holds the string constants that identify the add-in: a GUID and a ProgID.
 */
namespace TelraZo
{
    internal static class MyConstants
    {
        public const string AddInGuid = "2b31ad16-918e-4cdb-81cc-4aa4ad947c4f";
        public const string AddInProgId = "SolidEdgeCommunity.TelraZo";
    }
}

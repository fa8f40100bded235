/*
 * Gives names to numeric application command identifiers, declared as an embedded interop enum
 * that matches equivalent types by scope GUID and identifier.
 */
namespace SolidEdgeConstants
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("c467a6f5-27ed-11d2-be30-080036b4d502", "SolidEdgeConstants.ApplicationCommandConstants")]
    public enum ApplicationCommandConstants
    {
        /// <summary>
        /// The values are not contiguous or ordered, so identifiers must be taken from these
        /// members rather than computed from one another.
        /// </summary>
        Application3DPrint = 0x2e7d,
        ApplicationCadenasComponents = 0x2e19,
        ApplicationHelpAbout = 0x61e9,
        ApplicationSoldEdgeCommunityBlog = 0x2e12,
        ApplicationSoldEdgeFacebook = 0x2e11,
        ApplicationSolidEdgeUserCommunity = 0x2e15,
        ApplicationSoldEdgeHomePage = 0x2e17,
        ApplicationSoldEdgePortal = 0x2d9b,
        ApplicationTeamcenterHomePage = 0x2e18,
        ApplicationTeamcenterUserCommunity = 0x2e16,
        ApplicationTracePartsComponents = 0x2e1a,
    }
}

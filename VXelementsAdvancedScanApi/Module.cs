/// <summary>
/// Holds a single assembly-internal static integer, ApiVersion, which defaults to zero.
/// </summary>
internal class Module
{
   static internal int ApiVersion;
}

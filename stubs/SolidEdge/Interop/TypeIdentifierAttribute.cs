// The interop declarations carry [TypeIdentifier], which marks them as types embedded in a caller
// (no-PIA); the compiler then hides them from every other assembly. Here they form the one shared
// interop assembly, so the attribute binds to this local copy instead of the runtime's, and being
// conditional on a symbol that is never defined it is left out of the build.
namespace System.Runtime.InteropServices
{
    [Diagnostics.Conditional("EMBEDDED_INTEROP_TYPES")]
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Delegate)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }
}
